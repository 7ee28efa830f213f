/*
 * Status codes with explicit values, including negative PendingDeleted at -1 and IsDeleted at -99,
 * so member order does not change them.
 */
using System.ComponentModel;

namespace EvteDex.Migrations.Enums;

public enum Status
{
    [Description("Chưa Hoạt động")]
    InActive = 0,
    [Description("Hoạt động")]
    Active = 1,
    [Description("Chờ xoá, duyệt xoá")]
    PendingDeleted = -1,
    [Description("Đã xoá, Chờ Admin xoá trong Data")]
    IsDeleted = -99
}
