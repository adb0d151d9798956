// Stand-in for the Quantum framework: the data-isolation conditions forced onto a query.
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;

namespace Quantum.FrameWorkCore.EFEx.DynamicSearch
{
    public static class ForceFilterCondition
    {
        /// <summary>
        /// Limits a query on T to the signed-in user's tenant and domains, for each of those fields
        /// that T has. The login user here carries no warehouse list, so no warehouse condition is
        /// added.
        /// </summary>
        public static void FilterByTenantDomainWearHouse<T>(SearchParameters searchParameters)
        {
            var user = UserContext.GetLoginUser();
            if (user == null)
            {
                return;
            }
            if (typeof(T).GetProperty("TTID") != null)
            {
                searchParameters.QueryModel.Items.Add(new ConditionItem("TTID", QueryMethod.Equal, user.TTID));
            }
            if (typeof(T).GetProperty("DOMAIN") != null && user.AllDomain != null && user.AllDomain.Any())
            {
                searchParameters.QueryModel.Items.Add(new ConditionItem("DOMAIN", QueryMethod.In, user.AllDomain));
            }
        }
    }
}
