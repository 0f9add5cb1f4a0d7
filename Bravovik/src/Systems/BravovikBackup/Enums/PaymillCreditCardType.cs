/*
 * Four card types in lowercase; visa is zero, the default.
 */
namespace Bravovik.Systems.BravovikBackup.Enums
{
    public enum PaymillCreditCardType
    {
        visa,
        mastercard,
        amex,
        elv

    }
}
