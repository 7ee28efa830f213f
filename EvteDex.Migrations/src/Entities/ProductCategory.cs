/*
 * Maps a product category with SEO text, audit fields and home-page flags. Products join it
 * through ProductCategoryMapping rows, whose Category navigation fills the collection here.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

public class ProductCategory
{
    [Key]
    public int Id { get; set; }

    [StringLength(100)]
    public string? Code { get; set; }

    [Required]
    [StringLength(150)]
    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    /// <summary>
    /// ParentId and Level hold the hierarchy as plain nullable ints; no navigation or foreign key
    /// attribute links a category to its parent.
    /// </summary>
    public int? ParentId { get; set; }

    public int? Level { get; set; }

    [StringLength(255)]
    public string? Image { get; set; }

    public int SortOrder { get; set; }

    public int Status { get; set; }

    [StringLength(255)]
    public string? SeoPageTitle { get; set; }

    [StringLength(255)]
    public string? SeoAlias { get; set; }

    [StringLength(400)]
    public string? SeoKeywords { get; set; }

    [StringLength(500)]
    public string? SeoDescription { get; set; }

    [Required]
    [StringLength(150)]
    public string CreatedBy { get; set; } = null!;

    public DateTime DateCreated { get; set; }

    [StringLength(150)]
    public string? ModifiedBy { get; set; }

    public DateTime? DateModified { get; set; }

    /// <summary>
    /// NOT NULL in the database though typed bool?, so a null fails on save.
    /// </summary>
    [Required]
    public bool? ShowOnHomepage { get; set; }

    /// <summary>
    /// HomeFlag and HomeOrder are kept apart from ShowOnHomepage; nothing in this class ties their
    /// values together.
    /// </summary>
    public bool HomeFlag { get; set; }

    public int HomeOrder { get; set; }

    public bool IsDeleted { get; set; }

    [InverseProperty("Category")]
    public virtual ICollection<ProductCategoryMapping> ProductCategoryMappings { get; set; } = new List<ProductCategoryMapping>();
}
