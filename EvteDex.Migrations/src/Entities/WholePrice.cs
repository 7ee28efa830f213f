/*
 * Row with ProductId, FromQuantity and ToQuantity ints and a decimal(18, 2) Price; the Index
 * attribute creates IX_WholePrices_ProductId so lookups by ProductId avoid a full scan.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using EvteDex.Migrations.Entities;

namespace EvteDex.Migrations.Entities;

[Index("ProductId", Name = "IX_WholePrices_ProductId")]
public class WholePrice
{
    [Key]
    public int Id { get; set; }

    public int ProductId { get; set; }

    public int FromQuantity { get; set; }

    public int ToQuantity { get; set; }

    [Column(TypeName = "decimal(18, 2)")]
    public decimal Price { get; set; }
}
