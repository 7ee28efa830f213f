/*
 * Maps one file attached to a Document, holding its URL, preview image, name, type, sort position,
 * status and view count. DocumentId is indexed and non-nullable, so each file row belongs to
 * exactly one document.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Index("DocumentId", Name = "IX_DocumentFiles_DocumentId")]
public partial class DocumentFile
{
    [Key]
    public long Id { get; set; }

    public int DocumentId { get; set; }

    [StringLength(250)]
    public string? Url { get; set; }

    [StringLength(250)]
    public string? Image { get; set; }

    [StringLength(50)]
    public string? CreatedBy { get; set; }

    public DateTime DateCreated { get; set; }

    [StringLength(250)]
    public string? Description { get; set; }

    [StringLength(10)]
    public string? FileType { get; set; }

    [StringLength(150)]
    public string? Name { get; set; }

    public int? SortOrder { get; set; }

    public int Status { get; set; }

    public int ViewCount { get; set; }

    /// <summary>
    /// Paired with Document.DocumentFiles, so a file added to that collection gets its DocumentId
    /// filled in on save.
    /// </summary>
    [ForeignKey("DocumentId")]
    [InverseProperty("DocumentFiles")]
    public virtual Document Document { get; set; } = null!;
}
