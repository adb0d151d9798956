/*
 * Maps three-letter country codes to country names read from ConfigCacheHelper's country cache. A
 * new dictionary is built on every call, with nothing kept in CallContext. The result is empty
 * when no user is logged in, and param is ignored.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.Common.Data;
using Quantum.FrameWorkCore.CommonModels;
using SCM.Contract.Configration.IService.Proxy;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.Common;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 国家三位码管理查询
    /// </summary>
    public class ConvertCountryInfoCode3ID : IConvertCountryInfoCode3ID
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // Without a login, the cache is not read at all.
            if (!UserContext.IsLogin()) return new Dictionary<string, string>();

            Dictionary<string, string> result = new Dictionary<string, string>();
            List<CountryInfoQueryDTO> list = ConfigCacheHelper.GetAllCountryInfoByCache();
            if (list != null && list.Count > 0)
            {
                foreach (CountryInfoQueryDTO info in list)
                {
                    // The first country seen wins for a repeated code; a row without a code is
                    // skipped.
                    if (info.CountryCode3ID != null && !result.ContainsKey(info.CountryCode3ID))
                    {
                        // Names pass through R() before they are stored, as in the other lookups
                        // built from the cached list.
                        result.Add(info.CountryCode3ID, info.CountryName.R());
                    }
                }
            }

            return result;
        }
    }
}
