/*
 * Maps a footer content block keyed by a varchar string Id of up to 255 characters, with required
 * text of unlimited length.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public partial class Footer
{
    [Key]
    [StringLength(255)]
    [Unicode(false)]
    public string Id { get; set; } = null!;

    [Required]
    public string Content { get; set; } = null!;
}
