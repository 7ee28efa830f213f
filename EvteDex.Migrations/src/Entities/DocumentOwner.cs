/*
 * Maps a row linking a DocumentCategory, through the indexed CategoryId, to an optional UserId and
 * RoleId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Table("DocumentOwner")]
[Index("CategoryId", Name = "IX_DocumentOwner_CategoryId")]
public partial class DocumentOwner
{
    [Key]
    public int Id { get; set; }

    public int CategoryId { get; set; }

    public Guid? UserId { get; set; }

    public Guid? RoleId { get; set; }

    /// <summary>
    /// These three are text columns with no length limit; no navigation backs them, so the mapping
    /// does not tie them to the Guid ids.
    /// </summary>
    public string? CategoryName { get; set; }
    public string? RoleName { get; set; }
    public string? Username { get; set; }
    [ForeignKey("CategoryId")]
    [InverseProperty("DocumentOwners")]
    public virtual DocumentCategory? Category { get; set; } = null!;
}
