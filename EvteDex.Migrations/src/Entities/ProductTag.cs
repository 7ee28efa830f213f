/*
 * Maps a join row between a product id and a Tag, with both key columns indexed.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Index("ProductId", Name = "IX_ProductTags_ProductId")]
[Index("TagId", Name = "IX_ProductTags_TagId")]
public class ProductTag
{
    [Key]
    public int Id { get; set; }

    /// <summary>
    /// Indexed, but this class declares no Product navigation, so only the Tag side forms a
    /// relationship here.
    /// </summary>
    public int ProductId { get; set; }

    [Required]
    [StringLength(50)]
    [Unicode(false)]
    public string TagId { get; set; } = null!;

    [ForeignKey("TagId")]
    [InverseProperty("ProductTags")]
    public virtual Tag Tag { get; set; } = null!;
}
