/*
 * File record mapped to TS_TaisanFiles attached to one TsTaiSan through the int TaisanId, with the
 * same columns as TsSuachuaFile apart from that link.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("TS_TaisanFiles")]
public class TsTaisanFile
{
    [Key]
    public Guid Id { get; set; }

    [StringLength(255)]
    public string? Name { get; set; }

    [StringLength(250)]
    public string? FileName { get; set; }

    [StringLength(10)]
    public string? FileExtension { get; set; }

    [StringLength(250)]
    public string? FilePath { get; set; }

    public long FileSize { get; set; }

    [StringLength(150)]
    public string? CreatedBy { get; set; }

    public DateTime DateCreated { get; set; }

    public int ViewCount { get; set; }

    /// <summary>
    /// Non-nullable int, so each file needs an existing TsTaiSan; the inverse list is
    /// TsTaiSan.TsTaisanFiles.
    /// </summary>
    public int TaisanId { get; set; }

    [ForeignKey("TaisanId")]
    [InverseProperty("TsTaisanFiles")]
    public virtual TsTaiSan Taisan { get; set; } = null!;
}
