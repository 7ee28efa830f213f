/*
 * Maps one file attached to a Sach record, keyed by a Guid, with a name, URL, type, size, order
 * and status. It links to its Sach through SachId and, optionally, to a SachFileLoai through
 * SachFileLoaiId1.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Index("SachId", Name = "IX_SachFile_SachId")]
[Index("SachFileLoaiId1", Name = "IX_SachFile_SachFileLoaiId1")]
[Table("SachFile")]
public class SachFile
{
    [Key]
    public Guid Id { get; set; }

    public int SachId { get; set; }

    /// <summary>
    /// Plain int with no foreign key attribute; the SachFileLoai relationship runs through the
    /// nullable long SachFileLoaiId1, whose type matches SachFileLoai.Id.
    /// </summary>
    public int SachFileLoaiId { get; set; }

    [StringLength(150)]
    public string Name { get; set; } = null!;

    [StringLength(250)]
    public string Url { get; set; } = null!;

    [StringLength(10)]
    public string FileType { get; set; } = null!;

    public int FileSize { get; set; }

    public int SortOrder { get; set; }

    [StringLength(100)]
    public string? Description { get; set; }

    public int? ViewCount { get; set; }

    public bool Status { get; set; }

    public DateTime DateCreated { get; set; }

    public long? SachFileLoaiId1 { get; set; }

    [ForeignKey("SachId")]
    [InverseProperty("SachFiles")]
    public virtual Sach Sach { get; set; } = null!;

    [ForeignKey("SachFileLoaiId1")]
    [InverseProperty("SachFiles")]
    public virtual SachFileLoai? SachFileLoaiId1Navigation { get; set; }
}
