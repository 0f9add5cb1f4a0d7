/*
 * Password reset payload pairing email, new password and reset code.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class SetNewPasswordRequest
    {
        public string email;
        public string password;
        public string passResetString;
    }
}
