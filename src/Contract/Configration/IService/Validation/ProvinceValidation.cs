/*
 * Resolves a province id against active provinces visible to the logged-in user's TTID or to the
 * shared PUBLIC set. The id is matched as either ProvinceID or ProvinceCode, and the session user
 * is read first because its TTID becomes part of the filter.
 */
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.UserSession;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.Validation
{
    public class ProvinceValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // A logged-in user is required, since login.TTID is read below without a null check.
            DTO_LOGIN_USER_INFO login = UserContext.GetLoginUser();
            SearchParameters searchParameters = new SearchParameters
            {
                PageInfo = new PageInfo
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "ProvinceID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "ProvinceCode",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "IS_ACTIVE",
                Method = QueryMethod.Equal,
                Value = "Y"
            });
            // In with these two values keeps rows owned by the caller's TTID plus rows marked
            // PUBLIC; for a user with TTID T1 the list is {T1, PUBLIC}.
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "TTID",
                Method = QueryMethod.In,
                Value = new string[] { login.TTID, "PUBLIC" }
            });
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryProvinceList(ref searchParameters) as List<T>;
        }
    }
}
