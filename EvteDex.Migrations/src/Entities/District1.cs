/*
 * Maps the Districts table: an int-keyed district with a required Name, an optional Location, and
 * a link to Province1 through the indexed ProvinceId column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Table("Districts")]
[Index("ProvinceId", Name = "IX_Districts_ProvinceId")]
public partial class District1
{
    [Key]
    public int Id { get; set; }

    [StringLength(150)]
    public string? Location { get; set; }

    [Required]
    [StringLength(150)]
    public string Name { get; set; } = null!;

    public int ProvinceId { get; set; }

    /// <summary>
    /// Paired with Province1.District1s; the non-nullable int ProvinceId makes the link required.
    /// </summary>
    [ForeignKey("ProvinceId")]
    [InverseProperty("District1s")]
    public virtual Province1 Province { get; set; } = null!;
}
