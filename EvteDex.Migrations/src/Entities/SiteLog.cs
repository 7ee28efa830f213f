/*
 * Log row with a database key, optional Name, Description and Username text capped at 50, 500 and
 * 50 characters, a non-nullable creation time and an integer status.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

public class SiteLog
{
    [Key]
    public int Id { get; set; }

    [StringLength(50)]
    public string? Name { get; set; }

    [StringLength(500)]
    public string? Description { get; set; }

    [StringLength(50)]
    public string? Username { get; set; }
    public DateTime DateCreated { get; set; }
    /// <summary>
    /// Plain int, so any integer is accepted.
    /// </summary>
    public int Status { get; set; }


}
