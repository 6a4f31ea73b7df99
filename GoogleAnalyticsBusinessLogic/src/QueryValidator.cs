/*
 * Internal static checks over query dimensions and metrics: one takes whole lists, the other a
 * single dimension and metric pair, and each reports a bool.
 */
using System.Collections.Generic;

using Google.Analytics.Model.Queries;

namespace Google.Analytics.BusinessLogic
{
    internal static class QueryValidator
    {
        internal static bool ValidateCombinations(IList<Google.Analytics.Model.Queries.Dimensions> dimensions,
                IList<Google.Analytics.Model.Queries.Metrics> metrics)
        {
            return false;
        }
        
        private static bool ValidateSingle(Google.Analytics.Model.Queries.Dimensions dimension,
                    Google.Analytics.Model.Queries.Metrics metric)
        {
            return false;
        }
    }
}
