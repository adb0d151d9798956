/*
 * Maps owner IDs to owner names for the logged-in user's tenant when param is OWNER. Any other
 * param, or an anonymous caller, gets an empty dictionary. The owners come from one unpaged
 * base-info query, filtered by TTID and the active flag and sorted by OwnerID.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertConfigrationInfo : IConvertConfigrationInfo
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var dics = new Dictionary<string, string>();
            var loginUser = UserContext.GetLoginUser();
            if (param == "OWNER" && UserContext.IsLogin())
            {
                var searchParameters = new SearchParameters
                {
                    PageInfo =
                        new Quantum.FrameWorkCore.EFEx.DynamicSearch.PageInfo()
                        { CurrentPage = 1, PageSize = 9999, IsPaging=false, SortField = "OwnerID" }
                };
                // Filtering on the login user's TTID limits the owners to that user's tenant.
                searchParameters.QueryModel.Items.Add(new ConditionItem() { Field = "TTID", Method = QueryMethod.Equal, Value = loginUser.TTID });
                searchParameters.QueryModel.Items.Add(new ConditionItem() { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
                // The search parameters are passed by ref, so the proxy may change them.
                var list = BaseInfoServiceProxy.GetInstance().GetQueryOwnerModeList(ref searchParameters);

                if (list != null && list.Count > 0)
                {
                    foreach (var d in list)
                    {
                        // A repeated OwnerID keeps the first name it was given, so duplicate rows
                        // do not throw.
                        if (!dics.ContainsKey(d.OwnerID))
                        {
                            dics.Add(d.OwnerID, d.OwnerName.R());
                        }
                    }
                }
            }
        
            return dics;
            }
    }
}
