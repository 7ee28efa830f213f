/*
 * Maps the join row that attaches one ProductAttribute to one Product, recording whether the
 * attribute is required, its display order and an optional default value.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("Product_ProductAttribute_Mapping")]
public class ProductProductAttributeMapping
{
    [Key]
    public int Id { get; set; }

    public int ProductAttributeId { get; set; }

    public int ProductId { get; set; }

    public bool IsRequired { get; set; }

    public int DisplayOrder { get; set; }

    /// <summary>
    /// Unbounded text whose format is not constrained here.
    /// </summary>
    public string? DefaultValue { get; set; }

    [ForeignKey("ProductId")]
    [InverseProperty("ProductProductAttributeMappings")]
    public virtual Product Product { get; set; } = null!;

    [ForeignKey("ProductAttributeId")]
    [InverseProperty("ProductProductAttributeMappings")]
    public virtual ProductAttribute ProductAttribute { get; set; } = null!;
}
