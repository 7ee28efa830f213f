/*
 * Bill states numbered 0 to 4 in declared order, each with a Description text; reordering changes
 * the numbers.
 */
using System;

using System.ComponentModel;

namespace EvteDex.Migrations.Enums;

public enum BillStatus
{
    [Description("New bill")]
    New,
    [Description("In Progress")]
    InProgress,
    [Description("Returned")]
    Returned,
    [Description("Cancelled")]
    Cancelled,
    [Description("Completed")]
    Completed
}
