/*
 * Flat entity mapped to table Vieclam with no relationships: an int key, many optional text fields
 * capped at 150 or 250 characters, two fields capped at 15, optional counts and flags, unbounded
 * Mota and NoiDung, non-nullable CreatedDate and ModifiedDate, and four Seo fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using EvteDex.Migrations.Entities;

namespace EvteDex.Migrations.Entities;

[Table("Vieclam")]
public class Vieclam
{
    [Key]
    public int Id { get; set; }

    [StringLength(150)]
    public string? Tieude { get; set; }

    /// <summary>
    /// Capped at 15 characters, as is Dienthoai.
    /// </summary>
    [StringLength(15)]
    public string? Mucluong { get; set; }

    [StringLength(150)]
    public string? Kinhnghiem { get; set; }

    [StringLength(150)]
    public string? Trinhdo { get; set; }

    [StringLength(150)]
    public string? TinhThanhPho { get; set; }

    [StringLength(150)]
    public string? Quanhuyen { get; set; }

    [StringLength(150)]
    public string? Nganhnghe { get; set; }

    /// <summary>
    /// Nullable int, so the value may be absent rather than zero.
    /// </summary>
    public int? Soluong { get; set; }

    [StringLength(150)]
    public string? Gioitinh { get; set; }

    [StringLength(250)]
    public string? Tinhchatcongviec { get; set; }

    [StringLength(150)]
    public string? Hinhthuclamviec { get; set; }

    /// <summary>
    /// Mota and NoiDung set no length, so they are the only unbounded text fields here.
    /// </summary>
    public string? Mota { get; set; }

    [StringLength(250)]
    public string? Yeucau { get; set; }

    [StringLength(250)]
    public string? Quyenloi { get; set; }

    public DateTime? Hannophoso { get; set; }

    [StringLength(150)]
    public string? Hinhthucnophoso { get; set; }

    [StringLength(150)]
    public string? Nguoilienhe { get; set; }

    [StringLength(15)]
    public string? Dienthoai { get; set; }

    [StringLength(250)]
    public string? Diachi { get; set; }

    [StringLength(250)]
    public string? Email { get; set; }

    /// <summary>
    /// Both dates are non-nullable, so a new row holds DateTime's default value unless the caller
    /// sets them.
    /// </summary>
    public DateTime CreatedDate { get; set; }

    public DateTime ModifiedDate { get; set; }

    public int? ViewCount { get; set; }

    /// <summary>
    /// Status and IsStick are nullable bools, so each has three states: true, false and null.
    /// </summary>
    public bool? Status { get; set; }

    public bool? IsStick { get; set; }

    /// <summary>
    /// Same names as in ISeoEntity, but this class does not implement it and these properties are
    /// nullable.
    /// </summary>
    [StringLength(250)]
    public string? SeoAlias { get; set; }

    [StringLength(250)]
    public string? SeoDescription { get; set; }

    [StringLength(250)]
    public string? SeoKeywords { get; set; }

    [StringLength(250)]
    public string? SeoPageTitle { get; set; }

    [StringLength(250)]
    public string? Hinhanh { get; set; }

    public string? NoiDung { get; set; }
}
