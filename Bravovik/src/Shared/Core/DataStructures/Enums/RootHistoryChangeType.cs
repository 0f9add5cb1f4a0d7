/*
 * Root history change kinds; NewApp, value 0, is the only member.
 */
namespace Bravovik.Shared.Core.DataStructures.Enums
{
    public enum RootHistoryChangeType
    {
        NewApp = 0
    }
}
