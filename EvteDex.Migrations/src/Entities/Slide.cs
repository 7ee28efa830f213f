/*
 * Slide entity with required Name, Image and GroupAlias, optional text fields each capped at 250
 * characters, a creator, an optional creation time and a boolean status.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public class Slide
{
    [Key]
    public int Id { get; set; }

    [Required]
    [StringLength(250)]
    public string Name { get; set; } = null!;

    [StringLength(250)]
    public string? Description { get; set; }

    [Required]
    [StringLength(250)]
    public string Image { get; set; } = null!;

    [StringLength(250)]
    public string? Url { get; set; }

    /// <summary>
    /// Nullable, so a slide may have no order value at all.
    /// </summary>
    public int? DisplayOrder { get; set; }

    public bool Status { get; set; }

    [StringLength(250)]
    public string? Content { get; set; }

    [StringLength(250)]
    public string? IconCss { get; set; }


    /// <summary>
    /// GroupAlias is required and capped at 25 characters, the tightest limit in this class.
    /// </summary>
    [Required]
    [StringLength(25)]
    public string GroupAlias { get; set; } = null!;

    [StringLength(150)]
    public string? CreatedBy { get; set; }

    public DateTime? DateCreated { get; set; }
}
