/*
 * Supplier entity with a required Name of up to 250 characters and optional code, logo, email,
 * phone, address and website fields, each with its own length cap.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

public class Supplier
{
    [Key]
    public int Id { get; set; }

    [Required]
    [StringLength(250)]
    public string Name { get; set; } = null!;

    [StringLength(150)]
    public string? Code { get; set; }

    [StringLength(250)]
    public string? ImageLogo { get; set; }

    [StringLength(150)]
    public string? Email { get; set; }

    /// <summary>
    /// Phone gets the shortest cap here, 50 characters.
    /// </summary>
    [StringLength(50)]
    public string? Phone { get; set; }

    [StringLength(250)]
    public string? Address { get; set; }

    [StringLength(250)]
    public string? Website { get; set; }

}
