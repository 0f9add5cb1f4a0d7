/*
 * Six image choices for error display, from None 0 to Memory 5.
 */
namespace Bravovik.Shared.Core.ErrorManagement
{
    public enum ErrorImageEnum
    {
        None = 0,
        Message = 1,
        Warning = 2,
        Error = 3,
        Hdd = 4,
        Memory = 5
    }
}
