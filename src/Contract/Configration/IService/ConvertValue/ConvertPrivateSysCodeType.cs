/*
 * Maps each private system code type to its group name, for the shared "PUBLIC" tenant and for the
 * logged-in user's own TTID. One page of up to 9999 rows is read. With no login, the result is
 * empty.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Configration.DTO.Query;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertPrivateSysCodeType : IConvertPrivateSysCodeType, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var dic = new Dictionary<string, string>();
            if (UserContext.IsLogin())
            {
                #region 查询条件

                var page = new SearchParameters
                {
                    PageInfo = {CurrentPage = 1, PageSize = 9999},
                    QueryModel = new QueryModel
                    {
                        Items = new List<ConditionItem>
                        {
                            new ConditionItem
                            {
                                // The two TTID conditions share OrGroup "TTID", which is how both
                                // public and tenant rows are asked for.
                                Field = "TTID",
                                Method = QueryMethod.EqualTo,
                                Value = "PUBLIC",
                                OrGroup = "TTID"
                            },
                            new ConditionItem
                            {
                                Field = "TTID",
                                Method = QueryMethod.EqualTo,
                                Value = UserContext.GetLoginUser().TTID,
                                OrGroup = "TTID"
                            }
                        }
                    }
                };

                #endregion

                var codeTypeList = BaseInfoServiceProxy.GetInstance().GetQueryPrivateSysCodeTypeList(ref page);
                if (codeTypeList != null && codeTypeList.Count > 0)
                {
                    // Rows are taken in GroupName order, and a CodeType seen again is skipped. If
                    // public and tenant rows share a CodeType, the one whose GroupName sorts first
                    // keeps it.
                    foreach (var codeType in codeTypeList.OrderBy(x => x.GroupName))
                    {
                        if (!dic.ContainsKey(codeType.CodeType))
                            dic.Add(codeType.CodeType, codeType.GroupName);
                    }
                }
            }
            return dic;
        }
    }
}
