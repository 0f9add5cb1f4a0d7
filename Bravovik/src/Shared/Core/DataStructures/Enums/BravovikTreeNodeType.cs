/*
 * Node kinds; the device backup walk handles only File and Folder nodes.
 */
namespace Bravovik.Shared.Core.DataStructures.Enums
{
    public enum BravovikTreeNodeType
    {
        Root = 0,
        Folder = 1,
        File = 2,
        Subtree = 3,
    }
}
