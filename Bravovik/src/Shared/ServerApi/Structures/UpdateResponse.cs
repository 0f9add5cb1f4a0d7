/*
 * Reply to the company update, holding statusMessage or errorMessage.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class UpdateResponse
    {
        public string statusMessage;
        public string errorMessage;
    }
}
