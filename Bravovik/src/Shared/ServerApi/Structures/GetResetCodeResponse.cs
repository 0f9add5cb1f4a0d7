/*
 * Reply to the reset-code request, holding a Message or an errorMessage.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class GetResetCodeResponse
    {
        public string errorMessage;
        public string Message;
    }
}
