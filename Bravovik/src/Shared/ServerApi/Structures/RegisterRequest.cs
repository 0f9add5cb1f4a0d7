/*
 * Registration payload with the company name, both addresses and the first admin.
 */
using Newtonsoft.Json;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class RegisterRequest
    {
        public string compName;
        public GeneralAddress contractAddress;
        public GeneralAddress billingAddress;
        public GeneralAdmin adminData;

    }
}
