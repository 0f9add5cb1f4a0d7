/*
 * Reply to the storage offer request; an errorMessage that is not empty takes precedence.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class StorageOfferResponse
    {
        public string Message;
        public string errorMessage;

    }
}
