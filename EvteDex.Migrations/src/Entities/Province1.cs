/*
 * Maps a row of the Provinces table with an int key, an optional Country1 parent and its District1
 * rows, kept apart from Province, which maps the Province table.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Index("CountryId", Name = "IX_Provinces_CountryId")]
[Table("Provinces")]
public class Province1
{
    [Key]
    public int Id { get; set; }

    [Required]
    [StringLength(250)]
    public string Name { get; set; } = null!;

    [StringLength(150)]
    public string? Type { get; set; }

    /// <summary>
    /// Nullable, so the relationship to Country1 is optional and Country stays null whenever this
    /// is null.
    /// </summary>
    public int? CountryId { get; set; }

    [ForeignKey("CountryId")]
    [InverseProperty("Province1s")]
    public virtual Country1? Country { get; set; }

    [InverseProperty("Province")]
    public virtual ICollection<District1> District1s { get; set; } = new List<District1>();
}
