/*
 * Maps an attribute definition with an optional name and description; products take it on only
 * through ProductProductAttributeMapping rows, which are gathered in the collection below.
 */
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("ProductAttribute")]
public class ProductAttribute
{
    [Key]
    public int Id { get; set; }

    [StringLength(150)]
    public string? Name { get; set; }

    [StringLength(500)]
    public string? Description { get; set; }

    /// <summary>
    /// Starts empty, so a new attribute can take mappings at once.
    /// </summary>
    [InverseProperty("ProductAttribute")]
    public virtual ICollection<ProductProductAttributeMapping> ProductProductAttributeMappings { get; set; } = new List<ProductProductAttributeMapping>();
}
