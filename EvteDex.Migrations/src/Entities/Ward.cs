/*
 * Entity mapped to table Ward with a 20 character string key in column WardID and a required
 * DistrictId that links each ward to one District; the District navigation is paired with
 * District.Wards.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("Ward")]
public class Ward
{
    [Key]
    [Column("WardID")]
    [StringLength(20)]
    public string WardId { get; set; } = null!;

    [Required]
    [StringLength(200)]
    public string WardName { get; set; } = null!;

    [Required]
    [Column("DistrictID")]
    [StringLength(20)]
    public string DistrictId { get; set; } = null!;

    [StringLength(2000)]
    public string? Description { get; set; }

    public bool IsDefault { get; set; }

    public bool IsActived { get; set; }

    /// <summary>
    /// long rather than int.
    /// </summary>
    public long OrderIndex { get; set; }

    /// <summary>
    /// smalldatetime keeps only minutes, so seconds are lost, and it covers a narrower range than
    /// DateTime.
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

    /// <summary>
    /// ForeignKey ties this navigation to DistrictId, which maps to column DistrictID.
    /// </summary>
    [ForeignKey("DistrictId")]
    [InverseProperty("Wards")]
    public virtual District District { get; set; } = null!;
}
