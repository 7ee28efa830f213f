/*
 * Maps a row with an int key and an optional name of at most 250 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("SachLoai")]
public class SachLoai
{
    [Key]
    public int Id { get; set; }

    [StringLength(250)]
    public string? Name { get; set; }
}
