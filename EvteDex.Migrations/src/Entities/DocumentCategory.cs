/*
 * Maps a document category with name, image, SEO text, ordering, home flag and status. The
 * Document rows filed under it and the DocumentOwner rows that name it point back through their
 * Category navigations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public partial class DocumentCategory
{
    [Key]
    public int Id { get; set; }

    [Required]
    [StringLength(200)]
    public string Name { get; set; } = null!;

    [StringLength(50)]
    public string? CreatedBy { get; set; }

    public DateTime DateCreated { get; set; }

    [StringLength(250)]
    public string? Description { get; set; }

    [StringLength(250)]
    public string? Image { get; set; }

    /// <summary>
    /// Nullable int with no navigation in this class; null leaves the category without a parent.
    /// </summary>
    public int? ParentId { get; set; }

    [StringLength(250)]
    public string? SeoAlias { get; set; }

    [StringLength(250)]
    public string? SeoDescription { get; set; }

    [StringLength(250)]
    public string? SeoKeywords { get; set; }

    [StringLength(250)]
    public string? SeoPageTitle { get; set; }

    /// <summary>
    /// CountDocument is stored as its own column, separate from the size of the Documents
    /// collection.
    /// </summary>
    public int CountDocument { get; set; }

    public int SortOrder { get; set; }

    public bool HomeFlag { get; set; }

    public int Status { get; set; }

    /// <summary>
    /// Level is nullable, so a category can be saved without one.
    /// </summary>
    public int? Level { get; set; }

    [InverseProperty("Category")]
    public virtual ICollection<DocumentOwner> DocumentOwners { get; set; } = new List<DocumentOwner>();

    [InverseProperty("Category")]
    public virtual ICollection<Document> Documents { get; set; } = new List<Document>();
}
