/*
 * Request that carries only the email address to send a reset code to.
 */
namespace Bravovik.Shared.ServerApi.Structures
{ 
    public class GetResetCodeRequest
    {
        public string email;
    }
}
