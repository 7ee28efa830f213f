/*
 * Maps a language entry keyed by a string Id with no length cap, holding a name, default flag,
 * status and optional Resources text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public partial class Language
{
    [Key]
    public string Id { get; set; } = null!;

    [Required]
    [StringLength(128)]
    public string Name { get; set; } = null!;

    public bool IsDefault { get; set; }

    public string? Resources { get; set; }

    public int Status { get; set; }
}
