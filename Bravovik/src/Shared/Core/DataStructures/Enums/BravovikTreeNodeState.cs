/*
 * Two node states, existing or deleted, stored as 0 and 1.
 */
namespace Bravovik.Shared.Core.DataStructures.Enums
{
    public enum BravovikTreeNodeState
    {
        existing = 0,
        deleted = 1,
    }
}
