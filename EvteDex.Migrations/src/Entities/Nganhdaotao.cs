/*
 * Maps one Nganhdaotao row with display text, a required grouping alias, a parent id, a view count
 * and flags; no navigation properties link it to other rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("Nganhdaotao")]
public class Nganhdaotao
{
    [Key]
    public int Id { get; set; }

    [StringLength(50)]
    public string? Manganh { get; set; }

    [StringLength(150)]
    public string? Name { get; set; }

    /// <summary>
    /// Nullable, and no foreign key attribute ties it to another Nganhdaotao row.
    /// </summary>
    public int? ParentId { get; set; }

    [StringLength(150)]
    public string? Alias { get; set; }

    [Required]
    [StringLength(50)]
    public string GroupAlias { get; set; } = null!;

    [StringLength(500)]
    public string? Description { get; set; }

    [StringLength(250)]
    public string? Image { get; set; }

    public int? SortOrder { get; set; }

    /// <summary>
    /// Not nullable, so a row saved without setting it stores DateTime's default value rather than
    /// null.
    /// </summary>
    public DateTime DateCreated { get; set; }

    public bool Status { get; set; }

    [StringLength(250)]
    public string? Url { get; set; }

    public int ViewCount { get; set; }

    [StringLength(250)]
    public string? VideoLink { get; set; }

    /// <summary>
    /// NOT NULL in the database although typed bool?, so a null fails on save.
    /// </summary>
    [Required]
    public bool? Nguyenvong1 { get; set; }

    public bool Nguyenvong2 { get; set; }
}
