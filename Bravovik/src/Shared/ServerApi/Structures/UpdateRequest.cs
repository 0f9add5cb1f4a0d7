/*
 * Company update payload with a new billing address and payment type; email and token are read
 * from SessionData when serialized.
 */
using Newtonsoft.Json;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class UpdateRequest
    {
        public string email
        {
            get { return SessionData.email; }
        }

        public string token
        {
            get { return SessionData.GetSessionToken(); }
        }
        //change of billing address
        public GeneralAddress newBillingAddress;
        public string preferredPaymentType;
    }
}
