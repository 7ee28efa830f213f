/*
 * Maps a document record with issuing details, signer, SEO text, display flags, status and view
 * count. Each document belongs to one DocumentCategory through the indexed CategoryId, holds its
 * DocumentFile rows and is linked to tags through DocumentTag rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Index("CategoryId", Name = "IX_Documents_CategoryId")]
public partial class Document
{
    [Key]
    public int Id { get; set; }

    [Required]
    [StringLength(200)]
    public string Name { get; set; } = null!;

    [StringLength(100)]
    public string? Number { get; set; }

    public DateTime DateIssued { get; set; }

    public DateTime? DateEffective { get; set; }

    [StringLength(120)]
    public string? Signer { get; set; }

    [StringLength(250)]
    public string? Description { get; set; }

    /// <summary>
    /// Content has no length limit, so on SQL Server it maps to nvarchar(max), unlike the capped
    /// text fields around it.
    /// </summary>
    public string? Content { get; set; }

    [StringLength(50)]
    public string? CreatedBy { get; set; }

    public DateTime? DateCreated { get; set; }

    public DateTime? DateModified { get; set; }

    [StringLength(50)]
    public string? ModifiedBy { get; set; }

    [StringLength(250)]
    public string? SeoAlias { get; set; }

    [StringLength(250)]
    public string? SeoDescription { get; set; }

    [StringLength(250)]
    public string? SeoKeywords { get; set; }

    [StringLength(250)]
    public string? SeoPageTitle { get; set; }

    public bool HomeFlag { get; set; }

    public bool HotFlag { get; set; }

    public int Status { get; set; }

    public int ViewCount { get; set; }

    public int CategoryId { get; set; }

    /// <summary>
    /// The non-nullable CategoryId makes this a required relationship; the navigation itself stays
    /// null until the category is loaded.
    /// </summary>
    [ForeignKey("CategoryId")]
    [InverseProperty("Documents")]
    public virtual DocumentCategory? Category { get; set; } = null!;

    [InverseProperty("Document")]
    public virtual ICollection<DocumentFile> DocumentFiles { get; set; } = new List<DocumentFile>();

    /// <summary>
    /// DocumentTag rows point back here through their DocumentId1 column, matched by the
    /// DocumentId1Navigation property, not through DocumentTag.DocumentId.
    /// </summary>
    [InverseProperty("DocumentId1Navigation")]
    public virtual ICollection<DocumentTag> DocumentTags { get; set; } = new List<DocumentTag>();
}
