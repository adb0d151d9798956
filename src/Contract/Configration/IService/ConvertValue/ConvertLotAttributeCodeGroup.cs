/*
 * Returns the lot attribute group dictionary built by the service from the first page of up to
 * 1000 rows, asked for in GROUP_ID, CODE_ID order. A non-empty param narrows it with a Like match
 * on GROUP_ID, not an exact one.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    ///批属性
    /// </summary>
    public class ConvertLotAttributeCodeGroup: IConvertLotAttributeCodeGroup, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {

            var page = new SearchParameters { PageInfo = { CurrentPage = 1, PageSize = 1000, SortField = string.Join(",", "GROUP_ID", "CODE_ID") } };
            if (!string.IsNullOrEmpty(param))
                page.QueryModel.Items.Add(new ConditionItem("GROUP_ID", QueryMethod.Like, param));

            return BaseInfoServiceProxy.GetInstance().GetQueryLotAttributeCodeGroupDic(ref page);
        }
    }
}
