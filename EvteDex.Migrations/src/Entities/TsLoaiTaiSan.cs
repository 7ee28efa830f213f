/*
 * Entity mapped to TS_LoaiTaiSan with an optional Tenloai; TsTaiSans is the inverse of
 * TsTaiSan.IdLoaiTaisanNavigation and links through IdLoaiTaisan.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using EvteDex.Migrations.Entities;

namespace EvteDex.Migrations.Entities;

[Table("TS_LoaiTaiSan")]
public class TsLoaiTaiSan
{
    [Key]
    public int Id { get; set; }

    [StringLength(250)]
    public string? Tenloai { get; set; }

    [InverseProperty("IdLoaiTaisanNavigation")]
    public virtual ICollection<TsTaiSan> TsTaiSans { get; set; } = new List<TsTaiSan>();
}
