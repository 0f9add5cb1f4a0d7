/*
 * Reply to the cost query, holding a list of package sizes with their per-GB prices.
 */
using System.Collections.Generic;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class CostResponse
    {
        public List<GeneralCost> Items;
        public string errorMessage;
    }
}
