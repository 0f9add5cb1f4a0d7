/*
 * Reply to the error log upload, holding either a status or an errorMessage.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class ErrorResponse
    {
        public string errorStatus;
        public string errorMessage;

    }
}
