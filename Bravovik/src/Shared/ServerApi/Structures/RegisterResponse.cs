/*
 * Reply to registration, holding registerStatus or errorMessage.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class RegisterResponse
    {
        public string registerStatus;
        public string errorMessage;

    }
}
