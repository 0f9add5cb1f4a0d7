/*
 * Reply to the password reset, holding Message or errorMessage.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class SetNewPasswordResponse
    {
        public string errorMessage;
        public string Message;
    }
}
