/*
 * Lookup entity with an integer key and an optional name of up to 250 characters.
 */
using System.ComponentModel.DataAnnotations;

using EvteDex.Migrations.Entities;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public class Size
{
    [Key]
    public int Id { get; set; }

    [StringLength(250)]
    public string? Name { get; set; }
}
