/*
 * Builds a map from transport mode GID to localized transport mode ID text. For customer users the
 * map is narrowed to the modes their customer may use. The result is cached in CallContext under a
 * key made of a fixed prefix and param.
 */
using Quantum.FrameWorkCore.EFEx;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.Configration.IService.Proxy;
using SCM.TMS7.DTO.Enum;
using System.Collections.Generic;
using System.Linq;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class TransportModeConvert : ITransportModeConvert , IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var retData = CallContext.LogicalGetData("TransportModeConvert" + param) as Dictionary<string, string>;
            // Only a null entry starts a load, so an empty dictionary cached earlier is reused as
            // it is; param only shapes the key and is never part of the query.
            if (retData == null)
            {
                retData = new Dictionary<string, string>();
                // Without a login the empty dictionary is returned before anything is cached, so a
                // later call made after login still loads the data.
                if (!UserContext.IsLogin())
                    return retData;
                var searchParameters = new SearchParameters
                {
                    PageInfo = new PageInfo
                    {
                        CurrentPage = 1,
                        IsPaging = false,
                        SortField = "PRIORITY,TransportModeID ASC",
                        PageSize = 99999
                    }
                };

                var data = BaseInfoServiceProxy.GetInstance().GetQueryTransportModeModeList(ref searchParameters);
                if (data != null && data.Count > 0)
                {
                    var loginuser = UserContext.GetLoginUser();
                    //过滤运输方式
                    if (loginuser.UserIdentity == UserIdentity.Customer)
                    {
                        //获取客户信息
                        var customerEditDTO = BaseInfoServiceProxy.GetInstance().GetCustomerEditDTO(loginuser.CustomerGID);
                        // A missing customer or an empty USABLE_TM_GID keeps every mode; with
                        // "TM1,TM2", any mode whose GID is neither of these is removed.
                        if (customerEditDTO != null && !string.IsNullOrEmpty(customerEditDTO.USABLE_TM_GID))
                        {
                            var usableTMGIDs = customerEditDTO.USABLE_TM_GID.Split(',').ToList();
                            data.RemoveAll(l => !usableTMGIDs.Contains(l.TransportModeGID));
                        }
                    }
                    if (data != null && data.Any())
                    {
                        retData = data.ToDictionary(l => l.TransportModeGID, l => ConvertLanguageValueAttribute.GetDisplayName("TransportModeID", "TM", l.TransportModeID));
                    }
                }
                // The result is cached even when it is empty, and this same instance is returned
                // rather than a copy.
                CallContext.LogicalSetData("TransportModeConvert" + param, retData);
            }
            return retData;
        }
    }
}
