/*
 * Company information reply, holding admin data, company data or an errorMessage.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class CompanyDataResponse
    {
        public GeneralAdmin userData;
        public GeneralCompany compData;
        
        public string errorMessage;
    }
}
