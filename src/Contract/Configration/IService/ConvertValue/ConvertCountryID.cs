/*
 * Builds one of six country-code lookups from the cached country list; param chooses which one.
 * Each result is cached in CallContext under a key made from the tenant, the user and param. Every
 * branch first groups rows by its key code and keeps only codes that occur exactly once, so
 * ToDictionary gets no duplicate keys. Any exception is logged and turns into an empty dictionary.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.Common.Data;
using SCM.Contract.Configration.IService.Proxy;
using Quantum.FrameWorkCore.Log;
using System.Linq;
using System;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.Common;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;
using Quantum.FrameWorkCore.WebUI;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertCountryID : IConvertCountryID
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            try
            {
                // If no user is logged in, or param is blank, a new empty dictionary is returned
                // and nothing is cached.
                if (!UserContext.IsLogin() || string.IsNullOrWhiteSpace(param)) return new Dictionary<string, string>();

                DTO_LOGIN_USER_INFO loginInfo = UserContext.GetLoginUser();
                // Example: TTID "T1", UserID "u9" and param "CountryCode3ID" give the key
                // "T1:u9:ConvertCountryID:CountryCode3ID", so each user and param gets its own
                // entry.
                string key = loginInfo.TTID + ":" + loginInfo.UserID + ":ConvertCountryID:" + param;
                var result = CallContext.LogicalGetData(key) as Dictionary<string, string>;
                // An empty cached dictionary is not reused; it is rebuilt on the next call.
                if (result != null && result.Count > 0) return result;

                result = new Dictionary<string, string>();
                // A null list from the cache helper becomes an empty list, so the branch yields an
                // empty dictionary.
                List<CountryInfoQueryDTO> list = ConfigCacheHelper.GetAllCountryInfoByCache() ?? new List<CountryInfoQueryDTO>();

                if (param == "CountryCode2ID")  //国家二位码
                {
                    // A code shared by two or more countries is dropped, not resolved to the first
                    // row: if two rows carry "XX", neither appears.
                    list = list.GroupBy(p => p.CountryCode2ID).Where(p => p.Count() == 1).Select(p => p.FirstOrDefault()).ToList();
                    result = list.ToDictionary(p => p.CountryCode2ID, p => p.CountryCode2ID);
                }
                else if (param == "CountryCode2ID_Name")  //国家二位码_名称
                {
                    list = list.GroupBy(p => p.CountryCode2ID).Where(p => p.Count() == 1).Select(p => p.FirstOrDefault()).ToList();
                    // Names pass through R() before they are stored.
                    result = list.ToDictionary(p => p.CountryCode2ID, p => p.CountryName.R());
                }
                else if (param == "CountryCode3ID")  //国家三位码
                {
                    // The three-letter branches also drop the group of rows whose three-letter
                    // code is null.
                    list = list.GroupBy(p => p.CountryCode3ID).Where(p => p.Count() == 1 && p.Key != null).Select(p => p.FirstOrDefault()).ToList();
                    result = list.ToDictionary(p => p.CountryCode3ID, p => p.CountryCode3ID);
                }
                else if (param == "CountryCode3ID_Name") //国家三位码_名称
                {
                    list = list.GroupBy(p => p.CountryCode3ID).Where(p => p.Count() == 1 && p.Key != null).Select(p => p.FirstOrDefault()).ToList();
                    if (list.Any())
                    {
                        result = list.ToDictionary(p => p.CountryCode3ID, p => p.CountryName.R());
                    }
                }
                else if (param == "CountryCode3ID_2ID") //国家三位码_二位码
                {
                    list = list.GroupBy(p => p.CountryCode3ID).Where(p => p.Count() == 1 && p.Key != null).Select(p => p.FirstOrDefault()).ToList();
                    result = list.ToDictionary(p => p.CountryCode3ID, p => p.CountryCode2ID);
                }
                else if (param == "CountryCode2ID_3ID") //国家二位码_三位码
                {
                    list = list.GroupBy(p => p.CountryCode2ID).Where(p => p.Count() == 1).Select(p => p.FirstOrDefault()).ToList();
                    result = list.ToDictionary(p => p.CountryCode2ID, p => p.CountryCode3ID);
                }

                // A param matching none of the six names falls through with an empty dictionary,
                // and that empty dictionary is still stored under its key.
                CallContext.LogicalSetData(key, result);
                return result;
            }
            catch (Exception ex)
            {
                // Nothing is stored in CallContext on this path, so the next call tries again.
                LogEx.LogError(ex);
                return new Dictionary<string, string>();
            }
        }
    }
}
