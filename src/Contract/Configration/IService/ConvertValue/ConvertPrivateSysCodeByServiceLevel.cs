/*
 * Returns the private system codes of the code type named by param. For customer users, they are
 * narrowed to the service levels set on their customer record. No login gives an empty dictionary.
 */
using System;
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
    /// <summary>
    /// 根据配置的服务等级划分为单位
    /// </summary>
    public class ConvertPrivateSysCodeByServiceLevel: IConvertServiceLevel, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (!UserContext.IsLogin())
                return new Dictionary<string, string>();
            var list = ConfigCacheHelper.GetPrivateSysCodeByCache(param).DataFilter();

            //系统默认服务等级只能使用客户配置的服务等级
            var loginUser = UserContext.GetLoginUser();
            // Other user identities, and customers with no record or an empty
            // USABLE_SERVICE_LEVEL, keep the full filtered list.
            if (loginUser.UserIdentity == SCM.TMS7.DTO.Enum.UserIdentity.Customer)
            {
                var customerInfo = BaseInfoServiceProxy.GetInstance().GetCustomerEditDTO(loginUser.CustomerGID);
                if (customerInfo != null && !string.IsNullOrEmpty(customerInfo.USABLE_SERVICE_LEVEL))
                {
                    // Entries are compared as written, so in a value with spaces like "A, B" the
                    // entry " B" matches no code "B".
                    var usableServiceLevels = customerInfo.USABLE_SERVICE_LEVEL.Split(',').ToList();
                    // Codes whose CodeID is not in the list are dropped. With "A,B", only codes A
                    // and B stay.
                    list.RemoveAll(l => !usableServiceLevels.Contains(l.CodeID));
                }
            }
            return list.ConvertDictionary();
        }
    }
}
