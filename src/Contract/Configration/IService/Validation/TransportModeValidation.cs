/*
 * Finds active transport modes whose TransportModeID or TransportModeGID equals the given id,
 * giving the shared validation base the records to test against. The conditions are built in
 * memory and sent in a single proxy call.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 运输方式
    /// </summary>
    public class TransportModeValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Page 1 at size 99999 fetches every match up to that count in one call.
            SearchParameters searchParameters = new SearchParameters
            {
                PageInfo = new PageInfo
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            // ID and GID share OrGroup "key", while IS_ACTIVE stands apart from that group.
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "TransportModeID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "TransportModeGID",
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

            // The as cast returns null rather than throwing if T is not the proxy's element type.
            return BaseInfoServiceProxy.GetInstance().GetQueryTransportModeModeList(ref searchParameters) as List<T>;
        }
    }

}
