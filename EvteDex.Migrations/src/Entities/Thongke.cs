/*
 * Row of table Thongke: an integer key, a DateTime value and an int value, none of them nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using EvteDex.Migrations.Entities;

namespace EvteDex.Migrations.Entities;

[Table("Thongke")]
public class Thongke
{
    [Key]
    public int Id { get; set; }

    public DateTime ThoiGian { get; set; }

    public int SoTruyCap { get; set; }
}
