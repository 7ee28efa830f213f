/*
 * Maps the join row placing one Product under one Manufacturer, with a featured flag and display
 * order for that pairing.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("Product_Manufacturer_Mapping")]
public class ProductManufacturerMapping
{
    [Key]
    public int Id { get; set; }

    public int ManufacturerId { get; set; }

    public int ProductId { get; set; }

    public bool IsFeaturedProduct { get; set; }

    public int DisplayOrder { get; set; }

    /// <summary>
    /// Required link through ManufacturerId; Manufacturer exposes these rows in its
    /// ProductManufacturerMappings collection.
    /// </summary>
    [ForeignKey("ManufacturerId")]
    [InverseProperty("ProductManufacturerMappings")]
    public virtual Manufacturer Manufacturer { get; set; } = null!;

    [ForeignKey("ProductId")]
    [InverseProperty("ProductManufacturerMappings")]
    public virtual Product Product { get; set; } = null!;
}
