/*
 * Maps a row of the District table for EF Core: a district keyed by a 20-character string code,
 * linked to one Province through ProvinceId and holding the Ward rows that point back to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Table("District")]
public partial class District
{
    [Key]
    [Column("DistrictID")]
    [StringLength(20)]
    public string DistrictId { get; set; } = null!;

    [Required]
    [StringLength(200)]
    public string DistrictName { get; set; } = null!;

    [Required]
    [Column("ProvinceID")]
    [StringLength(20)]
    public string ProvinceId { get; set; } = null!;

    [StringLength(2000)]
    public string? Description { get; set; }

    public bool IsDefault { get; set; }

    public bool IsActived { get; set; }

    public long OrderIndex { get; set; }

    /// <summary>
    /// smalldatetime keeps only minutes, so a time of 10:15:31 is stored as 10:16, because seconds
    /// of 30 or more round up.
    /// </summary>
    [Column(TypeName = "smalldatetime")]
    public DateTime CreatedDate { get; set; }

    [Required]
    [StringLength(20)]
    public string CreatedUser { get; set; } = null!;

    [Column(TypeName = "smalldatetime")]
    public DateTime? UpdatedDate { get; set; }

    [StringLength(20)]
    public string? UpdatedUser { get; set; }

    public byte Type { get; set; }

    /// <summary>
    /// The required ProvinceId means each district must reference an existing Province;
    /// [InverseProperty] pairs this navigation with Province.Districts so EF builds one
    /// relationship, not two.
    /// </summary>
    [ForeignKey("ProvinceId")]
    [InverseProperty("Districts")]
    public virtual Province Province { get; set; } = null!;

    [InverseProperty("District")]
    public virtual ICollection<Ward> Wards { get; set; } = new List<Ward>();
}
