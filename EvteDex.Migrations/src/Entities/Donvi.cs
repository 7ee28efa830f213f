/*
 * Maps the Donvi table: an int key and three optional columns, two text fields of up to 250
 * characters and a nullable int Thutu.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Table("Donvi")]
public partial class Donvi
{
    [Key]
    public int Id { get; set; }

    [StringLength(250)]
    public string? TenDonvi { get; set; }

    [StringLength(250)]
    public string? NguoiQuanly { get; set; }

    public int? Thutu { get; set; }
}
