/*
 * Keyless entity whose columns repeat those of TsTaiSan and add TenDonvi, NguoiQuanly and Thutu,
 * which also appear on TsDonviPhongxuong. Rows can be queried but not tracked or saved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using EvteDex.Migrations.Entities;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

/// <summary>
/// Keyless means EF does not track, insert or update these rows.
/// </summary>
[Keyless]
public class ViewTaisanDetail
{
    /// <summary>
    /// Id is not a key in this mapping, so two rows with the same Id come back as separate objects.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Maps to the lowercase column name idDonvi.
    /// </summary>
    [Column("idDonvi")]
    public int IdDonvi { get; set; }

    /// <summary>
    /// Capped at 50 here, and TenTaisan at 250, shorter than the 60 and 500 on TsTaiSan.
    /// </summary>
    [Required]
    [StringLength(50)]
    public string MaTaisan { get; set; } = null!;

    [Required]
    [StringLength(250)]
    public string TenTaisan { get; set; } = null!;

    [StringLength(50)]
    public string? DonviTinh { get; set; }

    public int? NamSudung { get; set; }

    [StringLength(50)]
    public string? NuocSanxuat { get; set; }

    [Column(TypeName = "numeric(18, 0)")]
    public decimal? NguyenGia { get; set; }

    public string? Thongtin { get; set; }

    public string? Ghichu { get; set; }

    public int Status { get; set; }

    /// <summary>
    /// Typed datetime here; DateModified is also non-nullable here, unlike on TsTaiSan.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime DateCreate { get; set; }

    [Required]
    [StringLength(50)]
    public string CreatedBy { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime DateModified { get; set; }

    [StringLength(150)]
    public string? Kyhieumahieu { get; set; }

    [StringLength(150)]
    public string? Somay { get; set; }

    [StringLength(50)]
    public string? Congxuat { get; set; }

    public int? NamSanxuat { get; set; }

    [StringLength(50)]
    public string? Sokiemke { get; set; }

    [StringLength(150)]
    public string? Dattaixuong { get; set; }

    [StringLength(250)]
    public string? Diachi { get; set; }

    [Column(TypeName = "date")]
    public DateTime? Ngaymoso { get; set; }

    [Column(TypeName = "date")]
    public DateTime? NgaySudung { get; set; }

    /// <summary>
    /// TenDonvi, NguoiQuanly and Thutu match fields of TsDonviPhongxuong.
    /// </summary>
    [StringLength(250)]
    public string? TenDonvi { get; set; }

    [StringLength(250)]
    public string? NguoiQuanly { get; set; }

    public int? Thutu { get; set; }
}
