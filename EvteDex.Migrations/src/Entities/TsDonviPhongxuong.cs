/*
 * Entity mapped to TS_DonviPhongxuong whose rows are the principal that TsTaiSan rows reference
 * through IdDonvi; TsTaiSans collects those dependents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using EvteDex.Migrations.Entities;

namespace EvteDex.Migrations.Entities;

[Table("TS_DonviPhongxuong")]
public class TsDonviPhongxuong
{
    [Key]
    public int Id { get; set; }

    [StringLength(250)]
    public string? TenDonvi { get; set; }

    [StringLength(250)]
    public string? NguoiQuanly { get; set; }

    /// <summary>
    /// Optional Guid with no ForeignKey or navigation declared for it here.
    /// </summary>
    public Guid? UserId { get; set; }

    public int? Thutu { get; set; }

    public int Status { get; set; }

    /// <summary>
    /// Paired with TsTaiSan.IdDonviNavigation; starts as an empty list.
    /// </summary>
    [InverseProperty("IdDonviNavigation")]
    public virtual ICollection<TsTaiSan> TsTaiSans { get; set; } = new List<TsTaiSan>();
}
