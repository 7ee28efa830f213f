/*
 * Maps a province row keyed by a string id that belongs to one Country and owns its District rows.
 * It also holds ordering, active and default flags, and created and updated audit fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("Province")]
public class Province
{
    /// <summary>
    /// String primary key of at most 20 characters, stored in the column ProvinceID.
    /// </summary>
    [Key]
    [Column("ProvinceID")]
    [StringLength(20)]
    public string ProvinceId { get; set; } = null!;

    [Required]
    [StringLength(200)]
    public string ProvinceName { get; set; } = null!;

    /// <summary>
    /// Required key of the owning Country, stored in the column CountryID.
    /// </summary>
    [Required]
    [Column("CountryID")]
    [StringLength(20)]
    public string CountryId { get; set; } = null!;

    [StringLength(2000)]
    public string? Description { get; set; }

    public bool IsDefault { get; set; }

    public bool IsActived { get; set; }

    public long OrderIndex { get; set; }

    /// <summary>
    /// smalldatetime keeps minute precision, so seconds are rounded to the nearest minute on save;
    /// UpdatedDate uses the same type.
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

    [ForeignKey("CountryId")]
    [InverseProperty("Provinces")]
    public virtual Country Country { get; set; } = null!;

    [InverseProperty("Province")]
    public virtual ICollection<District> Districts { get; set; } = new List<District>();
}
