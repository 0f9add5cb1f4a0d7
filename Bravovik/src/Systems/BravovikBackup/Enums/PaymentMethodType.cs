/*
 * Four payment method choices; Rechnung is zero and the default.
 */
namespace Bravovik.Systems.BravovikBackup.Enums
{
    public enum PaymentMethodType
    {
        Rechnung,
        Sepa,
        Paypal,
        Kreditkarte
    }
}
