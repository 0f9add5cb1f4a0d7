/*
 * Root history object kinds, with Data at value 0 as sole member.
 */
namespace Bravovik.Shared.Core.DataStructures.Enums
{
    public enum RootHistoryObjectType
    {
        Data = 0
    }
}
