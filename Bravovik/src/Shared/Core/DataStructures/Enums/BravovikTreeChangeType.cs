/*
 * Four tree change kinds: create, delete, rename or change a node.
 */
namespace Bravovik.Shared.Core.DataStructures.Enums
{
    public enum BravovikTreeChangeType
    {
        CreateNode = 0,
        DeleteNode = 1,
        RenameNode = 2,
        ChangeNode = 3,
    }
}
