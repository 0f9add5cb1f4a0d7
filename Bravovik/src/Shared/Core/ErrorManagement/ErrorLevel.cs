/*
 * Three levels numbered Message 0, Warning 1 and Error 2.
 */
namespace Bravovik.Shared.Core.ErrorManagement
{
    public enum ErrorLevel
    {
        Message = 0,
        Warning = 1,
        Error = 2
    }
}
