/*
 * Maps a file attached to a News article, keyed by Guid, recording its name, extension, size, URL,
 * path, description and view count.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Index("NewsId", Name = "IX_NewsFiles_NewsId")]
public partial class NewsFile
{
    [Key]
    public Guid Id { get; set; }

    [StringLength(255)]
    public string Name { get; set; } = null!;

    [StringLength(10)]
    public string FileExtension { get; set; } = null!;

    /// <summary>
    /// FileSize is a long, so values above 2,147,483,647 still fit.
    /// </summary>
    public long FileSize { get; set; }

    [StringLength(250)]
    public string Url { get; set; } = null!;

    [StringLength(50)]
    public string CreatedBy { get; set; }

    public DateTime DateCreated { get; set; }

    [StringLength(255)]
    public string Description { get; set; }

    public int ViewCount { get; set; }

    public int NewsId { get; set; }

    [StringLength(250)]
    public string FilePath { get; set; }

    /// <summary>
    /// NewsId is indexed and non-nullable, so each file must belong to an existing article; paired
    /// with News.NewsFiles.
    /// </summary>
    [ForeignKey("NewsId")]
    [InverseProperty("NewsFiles")]
    public virtual News News { get; set; } = null!;
}
