/*
 * Maps a join row between a News item and a Tag, with both key columns indexed so lookups from
 * either side can use an index.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Index("NewstId", Name = "IX_NewsTags_NewstId")]
[Index("TagId", Name = "IX_NewsTags_TagId")]
public class NewsTag
{
    [Key]
    public int Id { get; set; }

    public int NewstId { get; set; }

    /// <summary>
    /// Holds the key of the referenced Tag as non-Unicode text of at most 50 characters.
    /// </summary>
    [StringLength(50)]
    [Unicode(false)]
    public string TagId { get; set; } = null!;

    [ForeignKey("NewstId")]
    [InverseProperty("NewsTags")]
    public virtual News Newst { get; set; } = null!;

    [ForeignKey("TagId")]
    [InverseProperty("NewsTags")]
    public virtual Tag Tag { get; set; } = null!;
}
