/*
 * Maps a content page with a name, alias, optional photo and route, text body and integer status.
 */
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Migrations.Entities;

public class Page
{
    [Key]
    public int Id { get; set; }

    [Required]
    [StringLength(256)]
    public string Name { get; set; } = null!;

    [StringLength(256)]
    public string? Photo { get; set; }

    [Required]
    [StringLength(256)]
    public string Alias { get; set; } = null!;

    /// <summary>
    /// Not marked Required, but the non-nullable string type makes Description and Content required
    /// columns with no length limit.
    /// </summary>
    public string Description { get; set; } = null!;

    public string Content { get; set; } = null!;

    [StringLength(150)]
    public string? RouterUrl { get; set; }

    public int Status { get; set; }
}
