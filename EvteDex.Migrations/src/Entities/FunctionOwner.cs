/*
 * Maps a row that carries a function's name, URL, parent, icon and sort order together with
 * optional Username, UserId and RoleId, and points to its Function through the required FuctionId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public partial class FunctionOwner
{
    [Key]
    public Guid Id { get; set; }

    [Required]
    [StringLength(128)]
    public string Name { get; set; } = null!;

    public string? Username { get; set; }

    public Guid? UserId { get; set; }

    public Guid? RoleId { get; set; }

    [Column("URL")]
    [StringLength(250)]
    public string Url { get; set; } = null!;

    [StringLength(128)]
    public string? ParentId { get; set; }

    public string? IconCss { get; set; }

    public int SortOrder { get; set; }

    /// <summary>
    /// Non-Unicode up to 128 characters, matching the varchar Id of the Function it refers to.
    /// </summary>
    [Required]
    [StringLength(128)]
    [Unicode(false)]
    public string FuctionId { get; set; } = null!;

    [ForeignKey("FuctionId")]
    [InverseProperty("FunctionOwners")]
    public virtual Function Fuction { get; set; } = null!;
}
