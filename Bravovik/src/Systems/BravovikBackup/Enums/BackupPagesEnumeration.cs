/*
 * Lists backup pages; None is zero, so it is the default value.
 */
namespace Bravovik.Systems.BravovikBackup.Enums
{
    public enum BackupPagesEnumeration
    {
        None,
        LoginPage,
        BackupPage,
        ChooseDevicePage
    }
}
