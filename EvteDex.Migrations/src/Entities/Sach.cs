/*
 * Maps one Sach record with descriptive text fields, a price, page count, SEO text, display flags
 * and a view counter. Each record belongs to one MonLoai through IdMonloai and owns its SachFile
 * rows, which point back through their Sach navigation.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Index("IdMonloai", Name = "IX_Sachs_IdMonloai")]
public class Sach
{
    [Key]
    public int Id { get; set; }

    public int MaSo { get; set; }

    /// <summary>
    /// The property ChisoDdc is stored in the column ChisoDDC.
    /// </summary>
    [Column("ChisoDDC")]
    [StringLength(100)]
    public string? ChisoDdc { get; set; }

    [StringLength(250)]
    public string? LoaiTaiLieu { get; set; }

    [StringLength(200)]
    public string? Tensach { get; set; }

    /// <summary>
    /// decimal(18, 2) allows up to 16 whole digits and 2 after the point, so 45000.5 is stored as
    /// 45000.50.
    /// </summary>
    [Column(TypeName = "decimal(18, 2)")]
    public decimal Giatien { get; set; }

    [StringLength(250)]
    public string? QuocGia { get; set; }

    [StringLength(250)]
    public string? TacGia { get; set; }

    [StringLength(250)]
    public string? Noixuatban { get; set; }

    [StringLength(250)]
    public string? NhaXuatBan { get; set; }

    public int Sotrang { get; set; }

    public bool Status { get; set; }

    [StringLength(250)]
    public string? Photo { get; set; }

    [StringLength(200)]
    public string? DemucChude { get; set; }

    [StringLength(1000)]
    public string? Gioithieu { get; set; }

    [StringLength(250)]
    public string? Description { get; set; }

    [StringLength(500)]
    public string? Phuchu { get; set; }

    /// <summary>
    /// Both dates are non-nullable, so a row saved without setting them stores DateTime's default
    /// value rather than null.
    /// </summary>
    public DateTime DateCreated { get; set; }

    public DateTime DateModified { get; set; }

    [StringLength(250)]
    public string? SeoPageTitle { get; set; }

    [StringLength(250)]
    public string? SeoAlias { get; set; }

    [StringLength(250)]
    public string? SeoKeywords { get; set; }

    [StringLength(250)]
    public string? SeoDescription { get; set; }

    public bool HomeFlag { get; set; }

    public bool HotFlag { get; set; }

    public bool StickFlag { get; set; }

    [StringLength(250)]
    public string? Tags { get; set; }

    public int ViewCount { get; set; }

    /// <summary>
    /// Required, indexed foreign key to MonLoai; the navigation to it is named IdMonloaiNavigation.
    /// </summary>
    public int IdMonloai { get; set; }

    [ForeignKey("IdMonloai")]
    [InverseProperty("Saches")]
    public virtual MonLoai IdMonloaiNavigation { get; set; } = null!;

    /// <summary>
    /// Starts empty, so files can be added to a new record before it is saved.
    /// </summary>
    [InverseProperty("Sach")]
    public virtual ICollection<SachFile> SachFiles { get; set; } = new List<SachFile>();
}
