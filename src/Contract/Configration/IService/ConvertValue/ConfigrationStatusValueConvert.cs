/*
 * Maps status IDs to descriptions for one status type and keeps the result in per-request data.
 * The cache key is the class name plus the type, so type ORDER is stored under
 * "ConfigrationStatusValueConvertORDER".
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.Configration.IService.Proxy;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConfigrationStatusValueConvert : IConfigrationStatusValueConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string statusType)
        {
            string cacheKey = "ConfigrationStatusValueConvert" + statusType;
            var cacheValue = PerRequestData.GetValue(cacheKey) as Dictionary<string, string>;
            // A cached dictionary is reused even when it is empty, which includes the empty one
            // stored for an anonymous caller earlier in the same request.
            if (cacheValue != null)
            {
                return cacheValue;
            }
            var dic = new Dictionary<string, string>();
            //验证是否已经登录
            if (UserContext.IsLogin())
            {
                var list = ConfigCacheHelper.GetStatusValuesByType(statusType);
                if (list != null && list.Count > 0)
                {
                    // Rows are filtered again to the exact type; Add throws if two rows share a
                    // STATUS_ID.
                    list = list.Where(a => a.STATUS_TYPE == statusType).ToList();
                    foreach (var d in list)
                    {
                        dic.Add(d.STATUS_ID, d.DESCRIPTION);
                    }
                }
            }
            PerRequestData.SetValue(cacheKey, dic);
            return dic;
        }
    }
}
