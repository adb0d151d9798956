/*
 * Maps lot attribute CODE_ID to CODE_NAME for the groups listed in groupIDs, with one request of
 * at most 1000 rows. With no groups given, all groups are read and each CODE_ID is kept once.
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
    public class ConvertLotAttributeCodeInGroup : IConvertLotAttributeCodeInGroup, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string groupIDs)
        {

            var dic = new Dictionary<string, string>();
            var page = new SearchParameters { PageInfo = { CurrentPage = 1, PageSize = 1000, SortField = string.Join(",", "GROUP_ID", "CODE_ID") } };
            // groupIDs is a comma-separated list: "G1,G2" becomes an In condition on ["G1","G2"].
            // Parts are not trimmed, so "G1, G2" asks for " G2".
            if (!string.IsNullOrEmpty(groupIDs))
                page.QueryModel.Items.Add(new ConditionItem("GROUP_ID", QueryMethod.In, groupIDs.Split(",")));

            var dtos = BaseInfoServiceProxy.GetInstance().GetQueryLotAttributeCodeList(ref page);
            if (dtos != null && dtos.Count > 0)
            {
                if (string.IsNullOrEmpty(groupIDs))
                {
                    dtos = dtos.GroupBy(n => n.CODE_ID).Select(n => n.First()).ToList();
                }
                foreach (var dto in dtos)
                {
                    // With a group filter, a code found in several groups keeps the name from its
                    // first returned row.
                    if (!dic.ContainsKey(dto.CODE_ID))
                        dic.Add(dto.CODE_ID, dto.CODE_NAME);
                }
            }
            return dic;
        }
    }
}
