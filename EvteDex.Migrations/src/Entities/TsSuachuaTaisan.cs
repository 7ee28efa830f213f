/*
 * Record mapped to TS_SuachuaTaisan for one TsTaiSan, linked by the non-nullable IdTaisan, so
 * every row needs an existing TsTaiSan. It owns a list of TsSuachuaFile rows that point back
 * through SuachuaId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("TS_SuachuaTaisan")]
public class TsSuachuaTaisan
{
    [Key]
    public Guid Id { get; set; }

    public int IdTaisan { get; set; }

    /// <summary>
    /// Uses the datetime column type, while DateCreated and DateModified keep the default mapping.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime? NgaySuachua { get; set; }

    [StringLength(1000)]
    public string? Nguyennhan { get; set; }

    [StringLength(1000)]
    public string? TinhtrangHuhong { get; set; }

    [StringLength(150)]
    public string? DangSuachua { get; set; }

    [StringLength(1000)]
    public string? NoidungSuachua { get; set; }

    [StringLength(1000)]
    public string? Vattu { get; set; }

    [StringLength(250)]
    public string? ChatluongSauSuachua { get; set; }

    [StringLength(250)]
    public string? NguoiSua { get; set; }

    /// <summary>
    /// Scale 0 keeps no fractional digits, so a value such as 1500.75 is not stored as given.
    /// </summary>
    [Column(TypeName = "decimal(18, 0)")]
    public decimal ChiphiSuachua { get; set; }

    public int Status { get; set; }

    /// <summary>
    /// Required and capped at 150 characters.
    /// </summary>
    [Required]
    [StringLength(150)]
    public string CreatedBy { get; set; } = null!;

    public DateTime DateModified { get; set; }

    public DateTime DateCreated { get; set; }

    /// <summary>
    /// No length is set, so unlike the other text fields this one is unbounded.
    /// </summary>
    public string? Ghichu { get; set; }

    /// <summary>
    /// ForeignKey ties this navigation to IdTaisan; InverseProperty pairs it with
    /// TsTaiSan.TsSuachuaTaisans.
    /// </summary>
    [ForeignKey("IdTaisan")]
    [InverseProperty("TsSuachuaTaisans")]
    public virtual TsTaiSan IdTaisanNavigation { get; set; } = null!;

    [InverseProperty("Suachua")]
    public virtual ICollection<TsSuachuaFile> TsSuachuaFiles { get; set; } = new List<TsSuachuaFile>();
}
