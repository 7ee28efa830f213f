/*
 * Maps one NewsOwner row linking a news category to a user id and a role id, with the names stored
 * beside them as plain text.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Index("CategoryId", Name = "IX_NewsOwner_CategoryId")]
[Table("NewsOwner")]
public class NewsOwner
{
    [Key]
    public int Id { get; set; }

    public int CategoryId { get; set; }

    /// <summary>
    /// Nullable, and no foreign key attribute ties it to a user or role row, so a row can carry a
    /// role, a user, or neither.
    /// </summary>
    public Guid? UserId { get; set; }

    public Guid? RoleId { get; set; }

    public string? CategoryName { get; set; }

    public string? RoleName { get; set; }

    public string? Username { get; set; }

    [ForeignKey("CategoryId")]
    [InverseProperty("NewsOwners")]
    public virtual NewsCategory Category { get; set; } = null!;
}
