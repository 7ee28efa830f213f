/*
 * File record mapped to TS_SuachuaFiles that belongs to one TsSuachuaTaisan through the
 * non-nullable Guid SuachuaId, storing name, extension, path, size, creator, creation time and a
 * view count.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("TS_SuachuaFiles")]
public class TsSuachuaFile
{
    /// <summary>
    /// By EF Core convention a Guid key is generated on add when left unset.
    /// </summary>
    [Key]
    public Guid Id { get; set; }

    [StringLength(255)]
    public string? Name { get; set; }

    [StringLength(250)]
    public string? FileName { get; set; }

    /// <summary>
    /// Extension is capped at 10 characters.
    /// </summary>
    [StringLength(10)]
    public string? FileExtension { get; set; }

    [StringLength(250)]
    public string? FilePath { get; set; }

    public long FileSize { get; set; }

    [StringLength(150)]
    public string? CreatedBy { get; set; }

    public DateTime DateCreated { get; set; }

    public int ViewCount { get; set; }

    public Guid SuachuaId { get; set; }

    /// <summary>
    /// Paired with TsSuachuaTaisan.TsSuachuaFiles.
    /// </summary>
    [ForeignKey("SuachuaId")]
    [InverseProperty("TsSuachuaFiles")]
    public virtual TsSuachuaTaisan Suachua { get; set; } = null!;
}
