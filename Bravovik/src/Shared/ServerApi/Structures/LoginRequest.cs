/*
 * Login credentials, sent as they are without a session token.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class LoginRequest
    {
        public string email;
        public string password;
    }
}
