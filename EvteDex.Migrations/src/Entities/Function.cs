/*
 * Maps a function entry: a varchar string Id, display name, required URL, optional parent, icon,
 * controller and action names, ordering and status. FunctionOwner and Permission rows refer back
 * to it through their own navigations.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public partial class Function
{
    [Key]
    [StringLength(128)]
    [Unicode(false)]
    public string Id { get; set; } = null!;

    [Required]
    [StringLength(128)]
    public string Name { get; set; } = null!;

    [Required]
    [Column("URL")]
    [StringLength(250)]
    public string Url { get; set; } = null!;

    /// <summary>
    /// ParentId holds text of up to 128 characters, and no navigation or foreign key is declared
    /// for it here.
    /// </summary>
    [StringLength(128)]
    public string? ParentId { get; set; }

    public string? IconCss { get; set; }

    public int SortOrder { get; set; }

    public int Status { get; set; }

    [StringLength(128)]
    public string? ControllerName { get; set; }

    [StringLength(128)]
    public string? ActionName { get; set; }

    [StringLength(50)]
    public string? IdValue { get; set; }

    [InverseProperty("Fuction")]
    public virtual ICollection<FunctionOwner> FunctionOwners { get; set; } = new List<FunctionOwner>();

    [InverseProperty("Function")]
    public virtual ICollection<Permission> Permissions { get; set; } = new List<Permission>();
}
