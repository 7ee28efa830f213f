/*
 * Maps one permission entry for a Function, reached through FunctionId, naming a role or user,
 * with allow and deny flags and menu display data.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

public class Permission
{
    [Key]
    public int Id { get; set; }

    [StringLength(150)]
    public string? RoleName { get; set; }

    public Guid? RoleId { get; set; }

    /// <summary>
    /// Required non-Unicode key of the referenced Function, at most 128 characters.
    /// </summary>
    [Required]
    [StringLength(128)]
    [Unicode(false)]
    public string FunctionId { get; set; } = null!;

    [StringLength(150)]
    public string? UserName { get; set; }

    /// <summary>
    /// NOT NULL in the database despite bool?, so a null fails on save; IsDeny is a separate flag
    /// and Status below follows the same NOT NULL rule.
    /// </summary>
    [Required]
    public bool? IsAllow { get; set; }

    public bool IsDeny { get; set; }

    [StringLength(150)]
    public string? ControllerName { get; set; }

    [StringLength(150)]
    public string? ActionName { get; set; }

    [StringLength(250)]
    public string? Icon { get; set; }

    public string? IconCss { get; set; }

    [Required]
    public bool? Status { get; set; }

    [ForeignKey("FunctionId")]
    [InverseProperty("Permissions")]
    public virtual Function Function { get; set; } = null!;
}
