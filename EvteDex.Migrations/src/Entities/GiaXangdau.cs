/*
 * Maps the GiaXangdau table: a named row with three money columns, the third nullable, and an
 * optional creation time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Table("GiaXangdau")]
public partial class GiaXangdau
{
    [Key]
    public int Id { get; set; }

    [StringLength(150)]
    public string? Name { get; set; }

    /// <summary>
    /// money keeps four decimal places, so 23.45678 is stored as 23.4568.
    /// </summary>
    [Column(TypeName = "money")]
    public decimal Vung1 { get; set; }

    [Column(TypeName = "money")]
    public decimal Vung2 { get; set; }

    [Column(TypeName = "money")]
    public decimal? Vung3 { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? DateCreate { get; set; }
}
