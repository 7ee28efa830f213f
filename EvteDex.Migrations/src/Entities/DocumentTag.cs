/*
 * Maps a link row between a Document and a Tag, with separate indexes on DocumentId, DocumentId1
 * and TagId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Table("DocumentTag")]
[Index("DocumentId", Name = "IX_DocumentTag_DocumentId")]
[Index("DocumentId1", Name = "IX_DocumentTag_DocumentId1")]
[Index("TagId", Name = "IX_DocumentTag_TagId")]
public partial class DocumentTag
{
    [Key]
    public int Id { get; set; }

    /// <summary>
    /// Non-Unicode (varchar) up to 50 characters; as a nullable foreign key to Tag, a null leaves
    /// the row without a tag.
    /// </summary>
    [StringLength(50)]
    [Unicode(false)]
    public string? TagId { get; set; }

    public int DocumentId { get; set; }

    /// <summary>
    /// Nullable foreign key used by DocumentId1Navigation; DocumentId has no navigation in this
    /// class.
    /// </summary>
    public int? DocumentId1 { get; set; }

    [ForeignKey("DocumentId1")]
    [InverseProperty("DocumentTags")]
    public virtual Document? DocumentId1Navigation { get; set; }

    [ForeignKey("TagId")]
    [InverseProperty("DocumentTags")]
    public virtual Tag? Tag { get; set; }
}
