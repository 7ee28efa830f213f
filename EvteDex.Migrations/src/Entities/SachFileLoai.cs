/*
 * Maps a file category with a long key, a name and a sort order; SachFile rows join it through
 * their nullable SachFileLoaiId1, so files may exist without one.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("SachFileLoai")]
public class SachFileLoai
{
    [Key]
    public long Id { get; set; }

    [StringLength(200)]
    public string? Name { get; set; }

    public int SortOrder { get; set; }

    [InverseProperty("SachFileLoaiId1Navigation")]
    public virtual ICollection<SachFile> SachFiles { get; set; } = new List<SachFile>();
}
