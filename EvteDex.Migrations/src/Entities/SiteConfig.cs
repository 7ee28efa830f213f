/*
 * Entity for a configuration row keyed by a short string Id, with a required Name and six optional
 * value fields whose length caps grow from none on Value, through 150 on Value1, up to 1000 on
 * Value5.
 */
using System.ComponentModel.DataAnnotations;

using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public class SiteConfig
{
    /// <summary>
    /// Unicode(false) stores the key as non-Unicode text of at most 50 characters.
    /// </summary>
    [Key]
    [Unicode(false)]
    [StringLength(50)]
    public string Id { get; set; } = null!;

    [Required]
    [StringLength(150)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// No StringLength is set, so unlike Value1 to Value5 this field has no length cap.
    /// </summary>
    public string? Value { get; set; }

    [StringLength(150)]
    public string? Value1 { get; set; }

    [StringLength(250)]
    public string? Value2 { get; set; }

    [StringLength(250)]
    public string? Value3 { get; set; }

    [StringLength(500)]
    public string? Value4 { get; set; }

    [StringLength(1000)]
    public string? Value5 { get; set; }
}
