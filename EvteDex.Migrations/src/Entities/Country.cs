using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

/// <summary>
/// Keyed by a string code up to 20 characters, separate from the int-keyed Countries table.
/// </summary>
[Table("Country")]
public class Country
{
    [Key]
    [Column("CountryID")]
    [StringLength(20)]
    public string CountryId { get; set; } = null!;

    [InverseProperty("Country")]
    public virtual ICollection<Province> Provinces { get; set; } = new List<Province>();
}
