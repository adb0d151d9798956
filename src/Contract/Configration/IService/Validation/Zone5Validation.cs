/*
 * Retrieves the active type "5" zones whose ZoneID or ZoneGID equals the given id, with one search
 * sent through BaseInfoServiceProxy.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using SCM.RoleManage.DTO;
using SCM.Contract.RoleManage.IService.Proxy;
using Quantum.FrameWorkCore.Cache;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.Configration.IService.Proxy;
using SCM.Contract.Common.Util.Validation;

namespace SCM.Contract.Configration.IService.Validation
{
    public class Zone5Validation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            SearchParameters param = new SearchParameters
            {
                PageInfo = new PageInfo
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };

            // This item and the next share OrGroup "key", so a match on ZoneID or ZoneGID
            // suffices.
            param.QueryModel.Items.Add(new ConditionItem { Field = "ZoneID", Method = QueryMethod.EqualTo, Value = id, OrGroup = "key" });
            param.QueryModel.Items.Add(new ConditionItem { Field = "ZoneGID", Method = QueryMethod.EqualTo, Value = id, OrGroup = "key" });
            param.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.EqualTo, Value = "Y" });
            // ZoneTypePSC "5" is the single point where this query differs from its zone siblings.
            param.QueryModel.Items.Add(new ConditionItem { Field = "ZoneTypePSC", Method = QueryMethod.EqualTo, Value = "5" });

            // Passing param by ref lets the proxy change it. The as cast returns null unless T
            // matches the list the proxy returns.
            return BaseInfoServiceProxy.GetInstance().GetQueryZoneModeList(ref param) as List<T>;
        }
    }
}
