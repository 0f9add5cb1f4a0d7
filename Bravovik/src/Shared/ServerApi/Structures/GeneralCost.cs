/*
 * One price entry, giving a package size and its cost per GB.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class GeneralCost
    {
        public int packageSize;
        public float costPerGb;
    }
}
