/*
 * Maps a comment on a News article, with title, text, approval flag and optional creation time;
 * the non-nullable NewsId ties it to exactly one article.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Table("NewsComment")]
public partial class NewsComment
{
    [Key]
    public int Id { get; set; }

    public int NewsId { get; set; }

    [StringLength(150)]
    public string CommentTitle { get; set; }

    public string? CommentText { get; set; }

    /// <summary>
    /// IsApproved is false on a new instance until set.
    /// </summary>
    public bool IsApproved { get; set; }

    public DateTime? CreatedDate { get; set; }

    [ForeignKey("NewsId")]
    [InverseProperty("NewsComments")]
    public virtual News News { get; set; } = null!;
}
