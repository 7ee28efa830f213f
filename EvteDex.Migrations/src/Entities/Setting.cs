/*
 * Maps a name and value row; Name is at most 200 characters, Value has no length limit, and both
 * may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("Setting")]
public class Setting
{
    [Key]
    public int Id { get; set; }

    [StringLength(200)]
    public string? Name { get; set; }

    public string? Value { get; set; }
}
