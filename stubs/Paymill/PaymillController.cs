// Stand-in for PaymillPrototype.PaymillController, the client of the Paymill billing service, which
// is not in the repository. It keeps customers and card payments in memory and talks to no service.
// It answers unpaid: it is not authenticated, so the client makes no payment, unless a test's own
// call sets isAuthenticated.
using System.Collections.Generic;

namespace PaymillPrototype
{
    public class PaymillClient
    {
        public string Id, Email, Description;
    }

    public class PaymillController
    {
        public bool isAuthenticated;
        // The client's PaymillCreditCardData and PaymillPaymentType (002 types this assembly cannot see).
        public object actualCreditCardData, actualPaymentType;
        public readonly List<PaymillClient> clients = new List<PaymillClient>();
        public readonly Dictionary<string, object> creditCardPayments = new Dictionary<string, object>();

        public PaymillClient GetClientDataByEmail(string email)
        {
            return clients.Find(client => client.Email == email);
        }

        public PaymillClient CreateClient(string email, string description)
        {
            PaymillClient client = new PaymillClient { Id = "client_" + (clients.Count + 1), Email = email, Description = description };
            clients.Add(client);
            return client;
        }

        /// <summary>
        /// Records the card for the customer; the payment stays open (unpaid).
        /// </summary>
        public void CreateCreditCardPayment(string clientId, object creditCardData)
        {
            creditCardPayments[clientId] = creditCardData;
        }
    }
}
