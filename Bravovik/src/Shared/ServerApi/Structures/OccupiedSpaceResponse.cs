/*
 * Storage usage reply; GetOccupiedSpace returns only total from it.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class OccupiedSpaceResponse
    {
        public float occupiedS3Space;
        public float occupiedAzureSpace;
        public float total;
        
        public string errorMessage;
    }
}
