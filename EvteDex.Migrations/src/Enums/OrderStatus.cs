/*
 * Order states with implicit values 0 to 4; reordering changes each number.
 */
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Migrations.Enums;

public enum OrderStatus
{
    InProgress,
    Confirmed,
    Shipping,
    Success,
    Canceled
}
