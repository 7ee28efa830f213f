/*
 * Maps one image of a product with a path, caption and sort position, indexed by ProductId for
 * per-product lookups.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Index("ProductId", Name = "IX_ProductImages_ProductId")]
public class ProductImage
{
    [Key]
    public int Id { get; set; }

    public int ProductId { get; set; }

    [StringLength(250)]
    public string? Path { get; set; }

    [StringLength(250)]
    public string? Caption { get; set; }

    /// <summary>
    /// Ordering among a product's images rests on this value; no uniqueness is declared for it.
    /// </summary>
    public int SortOrder { get; set; }

    [ForeignKey("ProductId")]
    [InverseProperty("ProductImages")]
    public virtual Product Product { get; set; } = null!;
}
