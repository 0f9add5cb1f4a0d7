/*
 * Task kinds: Upload 0, Download 1 and Delete 2.
 */
namespace Bravovik.Shared.Core.TaskManagement
{
    public enum TaskType
    {
        Upload = 0,
        Download = 1,
        Delete = 2
    }
}
