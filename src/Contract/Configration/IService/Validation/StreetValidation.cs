/*
 * Looks up active streets where either STREET_NAME or STREET_GID equals the given id, so callers
 * may pass a street name as well as its GID. One search of up to 99999 rows goes through the
 * base-info proxy.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.Validation
{
    public class StreetValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            SearchParameters searchParameters = new SearchParameters
            {
                PageInfo = new PageInfo
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            // Matching on name means one id can return several streets if names repeat; the list
            // holds them all.
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "STREET_NAME",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "STREET_GID",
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
            // A null is returned when T does not match the proxy's list type.
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryStreetList(ref searchParameters) as List<T>;
        }
    }

}
