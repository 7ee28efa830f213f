/*
 * Maps to the Countries table; each row holds an int key and the Province1 rows whose Country
 * navigation points back to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("Countries")]
public class Country1
{
    [Key]
    public int Id { get; set; }

    [InverseProperty("Country")]
    public virtual ICollection<Province1> Province1s { get; set; } = new List<Province1>();
}
