/*
 * Cost query payload, with email and token set when the object is built.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class CostRequest
    {
        public string email;
        public string token;
        public int newStorage;
    }
}
