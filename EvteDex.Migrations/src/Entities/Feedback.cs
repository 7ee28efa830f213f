/*
 * Maps a feedback message with sender name and email, a required title, message text, status,
 * timestamps and reply text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public partial class Feedback
{
    [Key]
    public int Id { get; set; }

    [Required]
    [StringLength(50)]
    public string Name { get; set; } = null!;

    [StringLength(250)]
    public string? Email { get; set; }

    [StringLength(1000)]
    public string? Message { get; set; }

    public int Status { get; set; }

    public DateTime DateCreated { get; set; }

    /// <summary>
    /// DateModified is non-nullable, so a new row saves DateTime.MinValue here unless it is set.
    /// </summary>
    public DateTime DateModified { get; set; }

    [StringLength(1000)]
    public string? Reply { get; set; }

    [Required]
    [StringLength(250)]
    public string Title { get; set; } = null!;
}
