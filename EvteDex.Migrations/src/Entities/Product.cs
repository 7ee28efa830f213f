/*
 * Maps a catalog product with pricing, SEO text, audit fields and status flags. It reaches
 * categories, manufacturers and attributes only through the mapping entities in its collections,
 * each of which points back here through its own Product navigation. Its images are held the same
 * way in ProductImages.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Index("CategoryId", Name = "IX_Products_CategoryId")]
public class Product
{
    [Key]
    public int Id { get; set; }

    [StringLength(100)]
    public string? Code { get; set; }

    [Required]
    [StringLength(255)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// Indexed, but this class declares no navigation for it; category membership is also held in
    /// ProductCategoryMappings.
    /// </summary>
    public int CategoryId { get; set; }

    [StringLength(255)]
    public string? Image { get; set; }

    /// <summary>
    /// Stored with 18 digits of precision, 2 of them after the point, so at most 16 whole digits;
    /// for example 1234.5 is stored as 1234.50. PromotionPrice below uses the same type but may be
    /// null.
    /// </summary>
    [Column(TypeName = "decimal(18, 2)")]
    public decimal Price { get; set; }

    [Column(TypeName = "decimal(18, 2)")]
    public decimal? PromotionPrice { get; set; }

    [StringLength(400)]
    public string? Description { get; set; }

    public string? Content { get; set; }

    public bool HotFlag { get; set; }

    public int? ViewCount { get; set; }

    [StringLength(400)]
    public string? Tags { get; set; }

    [StringLength(255)]
    public string? Unit { get; set; }

    [StringLength(255)]
    public string? SeoPageTitle { get; set; }

    [StringLength(255)]
    public string? SeoAlias { get; set; }

    [StringLength(255)]
    public string? SeoKeywords { get; set; }

    [StringLength(500)]
    public string? SeoDescription { get; set; }

    /// <summary>
    /// Required text of at most 150 characters; ModifiedBy and DateModified below are nullable.
    /// </summary>
    [Required]
    [StringLength(150)]
    public string CreatedBy { get; set; } = null!;

    public DateTime DateCreated { get; set; }

    [StringLength(150)]
    public string? ModifiedBy { get; set; }

    public DateTime? DateModified { get; set; }

    public int Status { get; set; }

    /// <summary>
    /// NOT NULL column on a bool? property, so leaving it null fails on save.
    /// </summary>
    [Required]
    public bool? ShowOnHomepage { get; set; }

    public bool IsDeleted { get; set; }

    /// <summary>
    /// Starts as an empty list, so mappings can be added to a new product without a null check; the
    /// three collections below start the same way.
    /// </summary>
    [InverseProperty("Product")]
    public virtual ICollection<ProductCategoryMapping> ProductCategoryMappings { get; set; } = new List<ProductCategoryMapping>();

    [InverseProperty("Product")]
    public virtual ICollection<ProductImage> ProductImages { get; set; } = new List<ProductImage>();

    [InverseProperty("Product")]
    public virtual ICollection<ProductManufacturerMapping> ProductManufacturerMappings { get; set; } = new List<ProductManufacturerMapping>();

    [InverseProperty("Product")]
    public virtual ICollection<ProductProductAttributeMapping> ProductProductAttributeMappings { get; set; } = new List<ProductProductAttributeMapping>();
}
