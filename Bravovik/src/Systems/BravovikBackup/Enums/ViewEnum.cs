/*
 * Names the views of the backup application, mostly in alphabetical order, with none placed last;
 * because of that, backupConfiguration and not none is the zero value and the default.
 */
namespace Bravovik.Systems.BravovikBackup.Enums
{
    public enum ViewEnum
    {
        backupConfiguration,
        backupProcess,
        buy,
        checkout,
        chooseDevice,
        chooseFolder,
        choosePassword,
        configuration,
        crashReport,
        creditCardSetup,
        error,
        expandStorage,
        feedback,
        importRootKeys,
        interval,
        info,
        login,
        location,
        main,
        offerComplete,
        passwordRecovery,
        paymentMessage,
        paymentMethod,
        question,
        recovery,
        recoveryKey,
        recoveryKeyUpload,
        recoveryProcess,
        reduceStorage,
        register,
        requestOffer,
        resetPassword,
        saveRootKey,
        sepaDebitSetup,
        sorry,
        storagePackage,
        storagePackageAdvanced,
        update,
        welcome,
        /// <summary>
        /// Unlike the other enums here, none sits last, so its value is 39 and it is not the
        /// default.
        /// </summary>
        none
    }
}
