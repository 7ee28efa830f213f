/*
 * Configuration row keyed by a string Id of up to 255 characters, holding one optional value per
 * type (text, int, bool, DateTime, decimal) plus an integer status.
 */
using System;
using System.ComponentModel.DataAnnotations;

using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public class SystemConfig
{
    [Key]
    [StringLength(255)]
    public string Id { get; set; } = null!;

    [Required]
    [StringLength(128)]
    public string Name { get; set; } = null!;

    public string? Value1 { get; set; }

    public int? Value2 { get; set; }

    public bool? Value3 { get; set; }

    public DateTime? Value4 { get; set; }

    /// <summary>
    /// Stored with two decimal places, so a value such as 12.345 cannot be kept exactly.
    /// </summary>
    [Column(TypeName = "decimal(18, 2)")]
    public decimal? Value5 { get; set; }

    public int Status { get; set; }
}
