/*
 * Maps a menu item with name, URL, icon, image, nullable parent, order and level, grouped by a
 * required GroupAlias of up to 25 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public partial class Menu
{
    [Key]
    public int Id { get; set; }

    [StringLength(250)]
    public string? Image { get; set; }

    [Required]
    [StringLength(120)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// ParentId has no navigation here; null means the item has no parent.
    /// </summary>
    public int? ParentId { get; set; }

    public int? SortOrder { get; set; }

    public bool Status { get; set; }

    [StringLength(250)]
    public string? Url { get; set; }

    [StringLength(250)]
    public string? IconCss { get; set; }

    [Required]
    [StringLength(25)]
    public string GroupAlias { get; set; } = null!;

    public int? Level { get; set; }

    public Guid IdUser { get; set; }
}
