/*
 * Maps a bill detail to exactly one ProductQuantity through the indexed ProductQuantityId column.
 * The navigation is named ProductQuantities and pairs with that entity's BillDetails collection.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Index("ProductQuantityId", Name = "IX_BillDetails_ProductQuantityId")]
public class BillDetail
{
    [Key]
    public int Id { get; set; }

    public int ProductQuantityId { get; set; }

    [ForeignKey("ProductQuantityId")]
    [InverseProperty("BillDetails")]
    public virtual ProductQuantity ProductQuantities { get; set; } = null!;
}
