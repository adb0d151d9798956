/*
 * Maps department IDs to department names fetched through BaseInfoServiceProxy when a user is
 * logged in; otherwise the result is empty. Nothing is cached, so each call queries the service
 * again.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.Common.Data;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Configration.DTO.Query;
using SCM.Contract.Configration.IService.Proxy;
using SCM.Contract.ConvertValue.Configration;
using System.Linq;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 部门
    /// </summary>
    public class ConvertDepartment : IConvertDepartment
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (UserContext.IsLogin())
            {
                // One page of up to 9999 rows with an empty condition list, so no filter is
                // applied.
                SearchParameters query_param = new SearchParameters()
                {
                    PageInfo = { CurrentPage = 1, PageSize = 9999 },
                    QueryModel = new QueryModel { Items = new List<ConditionItem>() }
                };

                List<DepartmentQueryDTO> list = BaseInfoServiceProxy.GetInstance().GetDepartmentQueryDTOList(ref query_param);
                if (list != null && list.Count > 0)
                {
                    // Rows are visited in ascending DEPARTMENT_ID order, and OrderBy is stable, so
                    // for a repeated ID the row that came first in the service's list keeps its
                    // name.
                    foreach (DepartmentQueryDTO info in list.OrderBy(x => x.DEPARTMENT_ID))
                    {

                        if (!result.ContainsKey(info.DEPARTMENT_ID))
                        {
                            result.Add(info.DEPARTMENT_ID, info.DEPARTMENT_NAME);

                        }
                    }
                }
            }
            return result;
        }

    }
}
