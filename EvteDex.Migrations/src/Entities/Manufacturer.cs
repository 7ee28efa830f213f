/*
 * Maps a manufacturer with its name, description, picture, display order, SEO text, status,
 * deletion flag and audit fields, and the ProductManufacturerMapping rows that tie it to products.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Table("Manufacturer")]
public partial class Manufacturer
{
    [Key]
    public int Id { get; set; }

    [Required]
    [StringLength(400)]
    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    [StringLength(250)]
    public string? Picture { get; set; }

    public int DisplayOrder { get; set; }

    [StringLength(255)]
    public string? SeoPageTitle { get; set; }

    [StringLength(255)]
    public string? SeoAlias { get; set; }

    /// <summary>
    /// SeoKeywords and SeoDescription are non-nullable strings without [Required], each capped at
    /// 400 characters.
    /// </summary>
    [StringLength(400)]
    public string SeoKeywords { get; set; } = null!;

    [StringLength(400)]
    public string SeoDescription { get; set; } = null!;

    public bool Status { get; set; }

    public bool IsDeleted { get; set; }

    /// <summary>
    /// CreatedBy is required and up to 150 characters, while ModifiedBy and DateModified stay null
    /// until set.
    /// </summary>
    [Required]
    [StringLength(150)]
    public string CreatedBy { get; set; } = null!;

    public DateTime DateCreated { get; set; }

    [StringLength(150)]
    public string? ModifiedBy { get; set; }

    public DateTime? DateModified { get; set; }

    /// <summary>
    /// Paired with ProductManufacturerMapping.Manufacturer; a new instance starts with an empty
    /// list.
    /// </summary>
    [InverseProperty("Manufacturer")]
    public virtual ICollection<ProductManufacturerMapping> ProductManufacturerMappings { get; set; } = new List<ProductManufacturerMapping>();
}
