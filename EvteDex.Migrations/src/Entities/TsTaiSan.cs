/*
 * Central entity mapped to TS_TaiSan. Each row must reference one TsLoaiTaiSan through
 * IdLoaiTaisan and one TsDonviPhongxuong through IdDonvi, since both keys are non-nullable ints;
 * the matching navigations carry ForeignKey and InverseProperty so EF pairs each with the
 * collection on the other class. Dependent rows hang off it: TsSuachuaTaisan through IdTaisan and
 * TsTaisanFile through TaisanId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("TS_TaiSan")]
public class TsTaiSan
{
    [Key]
    public int Id { get; set; }

    /// <summary>
    /// Required and capped at 60 characters; ViewTaisanDetail caps the same field at 50.
    /// </summary>
    [Required]
    [StringLength(60)]
    public string MaTaisan { get; set; } = null!;

    public int IdLoaiTaisan { get; set; }

    public int IdDonvi { get; set; }

    [Required]
    [StringLength(500)]
    public string TenTaisan { get; set; } = null!;

    [StringLength(50)]
    public string? DonviTinh { get; set; }

    public int? NamSudung { get; set; }

    [StringLength(150)]
    public string? NuocSanxuat { get; set; }

    /// <summary>
    /// numeric(18, 0) keeps no fractional digits.
    /// </summary>
    [Column(TypeName = "numeric(18, 0)")]
    public decimal? NguyenGia { get; set; }

    public string? Thongtin { get; set; }

    public string? Ghichu { get; set; }

    [StringLength(250)]
    public string? Kyhieumahieu { get; set; }

    [StringLength(250)]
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

    /// <summary>
    /// The date column type drops the time of day, and NgaySudung does the same.
    /// </summary>
    [Column(TypeName = "date")]
    public DateTime? Ngaymoso { get; set; }

    [Column(TypeName = "date")]
    public DateTime? NgaySudung { get; set; }

    public int Status { get; set; }

    /// <summary>
    /// DateCreate is non-nullable, while DateModified may be null.
    /// </summary>
    public DateTime DateCreate { get; set; }

    [Required]
    [StringLength(150)]
    public string CreatedBy { get; set; } = null!;

    public DateTime? DateModified { get; set; }

    [ForeignKey("IdDonvi")]
    [InverseProperty("TsTaiSans")]
    public virtual TsDonviPhongxuong IdDonviNavigation { get; set; } = null!;

    [ForeignKey("IdLoaiTaisan")]
    [InverseProperty("TsTaiSans")]
    public virtual TsLoaiTaiSan IdLoaiTaisanNavigation { get; set; } = null!;

    /// <summary>
    /// Both lists start empty, so dependents can be added without a null check.
    /// </summary>
    [InverseProperty("IdTaisanNavigation")]
    public virtual ICollection<TsSuachuaTaisan> TsSuachuaTaisans { get; set; } = new List<TsSuachuaTaisan>();

    [InverseProperty("Taisan")]
    public virtual ICollection<TsTaisanFile> TsTaisanFiles { get; set; } = new List<TsTaisanFile>();
}
