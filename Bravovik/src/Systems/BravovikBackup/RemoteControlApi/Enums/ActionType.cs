/*
 * Action kinds for remote control, paired as request then response. Because none is zero and the
 * default, each request has an odd value and its response the next even one.
 */
namespace Bravovik.Systems.BravovikBackup.RemoteControlApi.Enums
{
    public enum ActionType
    {
        none,
        startbackuprequest,
        startbackupresponse,
        startrecoveryrequest,
        startrecoveryresponse,
        getbackuplistrequest,
        getbackuplistresponse,
        getbackupprogressrequest,
        getbackupprogressresponse,
        getintervalrequest,
        getintervalresponse,
        getrecoveryprogressrequest,
        getrecoveryprogressresponse,
        setintervalrequest,
        setintervalresponse,
        togglepausebackuprequest,
        togglepausebackupresponse,
        togglepauserecoveryrequest,
        togglepauserecoveryresponse,
        cancelbackuprequest,
        cancelbackupresponse,
        cancelrecoveryrequest,
        cancelrecoveryresponse,
        deletebackuprequest,
        deletebackupresponse,
        /// <summary>
        /// greetingrequest is 25 and greetingresponse is 26, which follows the same odd-even
        /// pairing.
        /// </summary>
        greetingrequest,
        greetingresponse,
        backupfinishedrequest,
        backupfinishedresponse,
        recoveryfinishedrequest,
        recoveryfinishedresponse
    }
}
