/*
 * Maps a row pairing a SachFileLoaiId with a role name; no foreign key attribute ties either of
 * them to other entities.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("SachFilePermison")]
public class SachFilePermison
{
    [Key]
    public int Id { get; set; }

    public int SachFileLoaiId { get; set; }

    [StringLength(200)]
    public string RoleName { get; set; } = null!;
}
