/*
 * Maps lot attribute CODE_ID to CODE_NAME, read in one request of at most 1000 rows sorted by
 * GROUP_ID then CODE_ID. When param is given, it must equal GROUP_ID exactly.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Configration.DTO.Query;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    ///批属性
    /// </summary>
    public class ConvertLotAttributeCode: IConvertLotAttributeCode, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {

            var dic = new Dictionary<string, string>();
            var page = new SearchParameters { PageInfo = { CurrentPage = 1, PageSize = 1000, SortField = string.Join(",", "GROUP_ID", "CODE_ID") } };
            if (!string.IsNullOrEmpty(param))
                page.QueryModel.Items.Add(new ConditionItem("GROUP_ID", QueryMethod.EqualTo, param));

            var dtos = BaseInfoServiceProxy.GetInstance().GetQueryLotAttributeCodeList(ref page);
            if (dtos != null && dtos.Count > 0)
            {
                // With no group filter, codes from different groups can share a CODE_ID. Only the
                // first returned row per CODE_ID is kept, so each key is added once.
                if (string.IsNullOrEmpty(param))
                {
                    dtos = dtos.GroupBy(n => n.CODE_ID).Select(n => n.First()).ToList();
                }
                foreach (var dto in dtos)
                {
                    dic.Add(dto.CODE_ID, dto.CODE_NAME);
                }
            }
            return dic;
        }
    }
}
