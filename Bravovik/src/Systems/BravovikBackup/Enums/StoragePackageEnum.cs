/*
 * Storage package tiers; None is zero, so an unset value is None.
 */
namespace Bravovik.Systems.BravovikBackup.Enums
{
    public enum StoragePackageEnum
    {
        None,
        Basic,
        Plus,
        Pro,
        Tera,
        Special
    }
}
