/*
 * Reply to logout, holding loginStatus or errorMessage.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class LogoutResponse
    {
        public string loginStatus;
        public string errorMessage;
    }
}
