/*
 * Four backup status values; CloudInactive is zero and thus the default.
 */
namespace Bravovik.Systems.BravovikBackup.Enums
{
    public enum BackupStatusEnum
    {
        CloudInactive,
        CloudActive,
        CloudPaused,
        CloudCancelled
    }
}
