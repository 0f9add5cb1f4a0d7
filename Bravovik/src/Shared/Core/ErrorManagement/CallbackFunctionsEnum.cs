/*
 * Names callback actions by fixed integer codes: None is 0, then SwitchToLogout,
 * DifferentDataLogin, DifferentDataRegister and CancelBackup, then eleven NoInternet cases
 * numbered 5 through 15.
 */
namespace Bravovik.Shared.Core.ErrorManagement
{
    public enum CallbackFunctionsEnum
    {
        None = 0,
        SwitchToLogout = 1,
        DifferentDataLogin = 2,
        DifferentDataRegister = 3,
        CancelBackup = 4,
        NoInternetFeedback = 5,
        NoInternetRegister = 6,
        NoInternetUpdateCompany = 7,
        NoInternetPurchase = 8,
        NoInternetCloudRootVerification = 9,
        NoInternetOccupiedSpace = 10,
        NoInternetTokenRefresh = 11,
        NoInternetRecovery = 12,
        NoInternetCloudBackup = 13,
        NoInternetGetCompanyData = 14,
        NoInternetRequestOffer = 15
    }
}
