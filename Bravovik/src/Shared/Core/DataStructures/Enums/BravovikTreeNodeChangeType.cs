/*
 * Per-node diff marks; device backup acts on created, changed, deleted only.
 */
namespace Bravovik.Shared.Core.DataStructures.Enums
{
    public enum BravovikTreeNodeChangeType
    {
        nochange = 0,
        created = 1,
        deleted = 2,
        changed = 3,
    }
}
