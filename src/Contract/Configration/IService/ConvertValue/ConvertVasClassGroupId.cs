/*
 * Builds a GROUP_ID-to-GROUP_NAME dictionary of lot attribute groups for the logged-in user. It
 * reads lot attribute codes through BaseInfoServiceProxy, limited to TTID "PUBLIC" or the user's
 * TTID, and keeps one entry per group. When no user is logged in it returns an empty dictionary
 * and does not query.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.CommonModels;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 批属性组编号转换
    /// </summary>
    public class ConvertVasClassGroupId : IConvertVasClassGroupId
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            // No query is built without a login, because the TTID condition needs the current
            // user.
            if(UserContext.IsLogin())
            {
                // A single page of up to 9999 rows is requested, so at most that many codes are
                // considered. The two TTID conditions share OrGroup "TTID", which matches either
                // value instead of requiring both.
                SearchParameters searchModel = new SearchParameters
                {
                    PageInfo =
                            {
                                CurrentPage = 1,
                                PageSize = 9999
                            },
                    QueryModel = new QueryModel()
                    {
                        Items = new List<ConditionItem>()
                        {
                            new ConditionItem{Field = "TTID", Method = QueryMethod.Equal, Value = "PUBLIC",OrGroup="TTID"},
                            new ConditionItem{Field = "TTID", Method = QueryMethod.Equal, Value = UserContext.GetLoginUser().TTID,OrGroup="TTID"}
                        }
                    }
                };

                // searchModel is passed by ref, so the proxy may write back into it, for example
                // paging totals.
                var lotAttributeCodes = BaseInfoServiceProxy.GetInstance().GetQueryLotAttributeCodeList(ref searchModel);

                // Distinct is applied to the (GROUP_ID, GROUP_NAME) pair, so one GROUP_ID with two
                // different names survives twice; the first name seen is kept.
                var groups = lotAttributeCodes.Select(a => new
                {
                    GROUP_ID = a.GROUP_ID,
                    GROUP_NAME = a.GROUP_NAME
                }).Distinct().ToList();
                if(groups != null && groups.Count > 0)
                {
                    foreach(var group in groups)
                    {
                        // This check keeps Add from throwing when the same GROUP_ID appears again
                        // with a different name.
                        if (!ret.ContainsKey(group.GROUP_ID))
                        {
                            ret.Add(group.GROUP_ID, group.GROUP_NAME );
                        }
                    }
                }
            }

            return ret;
        }
    }
}
