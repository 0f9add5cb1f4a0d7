/*
 * Response from the storage purchase, holding a payment status or an error.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class BuyStorageResponse
    {
        public string paymentStatus;
        public string errorMessage;

    }
}
