/*
 * Three payment types in lowercase; creditcard is the zero default.
 */
namespace Bravovik.Systems.BravovikBackup.Enums
{
    public enum PaymillPaymentType
    {
        creditcard,
        debit,
        paypal
    }
}
