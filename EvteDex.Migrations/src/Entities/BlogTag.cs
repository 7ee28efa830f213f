/*
 * Maps a tag-use row that points at one Tag by its 50-character non-Unicode string key. The key
 * column is indexed as IX_BlogTags_TagId and pairs with Tag's BlogTags collection.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Index("TagId", Name = "IX_BlogTags_TagId")]
public class BlogTag
{
    [Key]
    public int Id { get; set; }

    [StringLength(50)]
    [Unicode(false)]
    public string TagId { get; set; } = null!;

    [ForeignKey("TagId")]
    [InverseProperty("BlogTags")]
    public virtual Tag Tag { get; set; } = null!;
}
