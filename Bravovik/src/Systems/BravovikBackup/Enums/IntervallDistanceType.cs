/*
 * Units for an interval distance; Hours is zero, the default.
 */
namespace Bravovik.Systems.BravovikBackup.Enums
{
    public enum IntervallDistanceType
    {
        Hours,
        Days,
        Weeks,
        Month
    }
}
