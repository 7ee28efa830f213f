/*
 * Seven payment options numbered 0 to 6 in declared order, each with a Description attribute that
 * can be read as a label.
 */
using System.ComponentModel;

namespace EvteDex.Migrations.Enums;

public enum PaymentMethod
{
    [Description("Cash on delivery")]
    CashOnDelivery,
    [Description("Onlin Banking")]
    OnlinBanking,
    [Description("Payment Gateway")]
    PaymentGateway,
    [Description("Visa")]
    Visa,
    [Description("Master Card")]
    MasterCard,
    [Description("PayPal")]
    PayPal,
    [Description("Atm")]
    Atm
}
