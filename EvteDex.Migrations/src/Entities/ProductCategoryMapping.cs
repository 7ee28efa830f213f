/*
 * Maps the join row that places one Product in one ProductCategory, with a featured flag and
 * display order for that pairing.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("Product_Category_Mapping")]
public class ProductCategoryMapping
{
    [Key]
    public int Id { get; set; }

    /// <summary>
    /// Foreign keys to both sides; nothing here stops the same category and product pair from
    /// appearing in two rows.
    /// </summary>
    public int CategoryId { get; set; }

    public int ProductId { get; set; }

    public bool IsFeaturedProduct { get; set; }

    public int DisplayOrder { get; set; }

    [ForeignKey("CategoryId")]
    [InverseProperty("ProductCategoryMappings")]
    public virtual ProductCategory Category { get; set; } = null!;

    [ForeignKey("ProductId")]
    [InverseProperty("ProductCategoryMappings")]
    public virtual Product Product { get; set; } = null!;
}
