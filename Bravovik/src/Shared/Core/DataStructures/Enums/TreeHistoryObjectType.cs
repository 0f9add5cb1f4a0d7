/*
 * Tree history entries refer to either the whole Tree or a Node.
 */
namespace Bravovik.Shared.Core.DataStructures.Enums
{
    public enum TreeHistoryObjectType
    {
        Tree = 0,
        Node = 1
    }
}
