/*
 * Maps a stock count for a product, optionally narrowed by attribute, category and manufacturer
 * ids, with a reorder flag; BillDetail rows reach it through their ProductQuantities navigation.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Index("ProductId", Name = "IX_ProductQuantities_ProductId")]
[Index("CategoryId", Name = "IX_ProductQuantities_ColorId")]
[Index("ProductAttributeId", Name = "IX_ProductQuantities_SizeId")]
public class ProductQuantity
{
    [Key]
    public int Id { get; set; }

    public int ProductId { get; set; }

    /// <summary>
    /// These ids are plain nullable ints with no navigation in this class; ManufacturerId is the
    /// only id without an index.
    /// </summary>
    public int? ProductAttributeId { get; set; }

    public int? CategoryId { get; set; }

    public int? ManufacturerId { get; set; }

    public int Quantity { get; set; }

    public bool IsReOrder { get; set; }

    [InverseProperty("ProductQuantities")]
    public virtual ICollection<BillDetail> BillDetails { get; set; } = new List<BillDetail>();
}
