/*
 * Builds a CodeID-to-label dictionary of private system codes for one code type and the logged-in
 * user. The raw code list is loaded once per request through ConfigCacheHelper and kept in
 * PerRequestData under CACHE_KEY plus param. The dictionary is rebuilt from that list on every
 * call, filtered by active flag and TTID, and then pruned by the user's domains. If no dictionary
 * is found in the slot and the user isn't logged in, null is returned.
 */
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;
using SCM.Contract.Configration.IService.Proxy;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 私有系统代码--业务统一
    /// </summary>
    public class PrivateSysCodeConvert : IPrivateSysCodeConvert
    {
        #region 成员变量

        /// <summary>
        /// 缓存key
        /// </summary>
        private const string CACHE_KEY = "PER_CALL_CACHE_PRIVATE_SYSCODE";
        #endregion

        #region 公共方法

        /// <summary>
        /// 返回字典
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // Each param has its own per-request slot. It holds the raw DTO list (see below), so
            // the dictionary read finds nothing there.
            var cacheKey = CACHE_KEY + param;
            Dictionary<string, string> privateDics = PerRequestData.GetValue(cacheKey) as Dictionary<string, string>;
            if (privateDics == null && UserContext.IsLogin())
        {

                // On a second call in the same request, the list is found here and
                // ConfigCacheHelper is not read again.
                List<PrivateSysCodeQueryDTO> privateSysCodeQueryDTOs = PerRequestData.GetValue(cacheKey) as List<PrivateSysCodeQueryDTO>;

                //目前数据量10W+
                privateDics = new Dictionary<string, string>();
                if (privateSysCodeQueryDTOs == null)
                {
                    // An empty param loads every private code. Otherwise only the codes for that
                    // code type are loaded.
                    privateSysCodeQueryDTOs = string.IsNullOrEmpty(param) ? ConfigCacheHelper.GetAllPrivateSysCodeByCache() : ConfigCacheHelper.GetPrivateSysCodeByCache(param);
                    PerRequestData.SetValue(cacheKey, privateSysCodeQueryDTOs);
                }

                //必须是登录用户才可以看私有系统代码
                if (privateSysCodeQueryDTOs != null && privateSysCodeQueryDTOs.Count > 0)
                {
                    // The TTID test calls GetLoginUser for each row. Rows are ordered by SORT_NO.
                    var data = privateSysCodeQueryDTOs.Where(a => a.CodeType == param && a.IS_ACTIVE == "Y" && (a.TTID == "PUBLIC" || a.TTID == UserContext.GetLoginUser().TTID)).OrderBy(c => c.SORT_NO).ToList();
                    if (data.Any(w => w.IS_DEFAULT == "Y"))
                    {
                        // Default rows are moved to the front, and each group keeps its SORT_NO
                        // order. For example, A (sort 1) and B (sort 2, default) become B, then A.
                        data = data.FindAll(p => p.IS_DEFAULT == "Y").Concat(data.FindAll(p => p.IS_DEFAULT != "Y")).ToList();
                    }

                    foreach (var p in data)
                    {
                        // For a repeated CodeID, the first row after that reordering supplies the
                        // label.
                        if (!privateDics.ContainsKey(p.CodeID))
                            {
                            var resourceText = C.R(p.RESOURCE_KEY);
                            // The resource text is used only when RESOURCE_KEY is set and C.R
                            // returned something other than the key itself. Otherwise the CodeName
                            // is passed through C.R.
                            if (!string.IsNullOrEmpty(p.RESOURCE_KEY) && resourceText != p.RESOURCE_KEY)
                            {
                                privateDics.Add(p.CodeID, resourceText);
                            }
                            else
                            {
                                privateDics.Add(p.CodeID, C.R(p.CodeName));
                            }
                        }
                    }
                    // After the reordering, this is the default row with the lowest SORT_NO.
                    var defaultDto = data.FirstOrDefault(a => a.IS_DEFAULT == "Y");
                    if (defaultDto != null)
                    {
                        privateDics.Add("DefaultValue", defaultDto.CodeID);
                    }
                }

                // The same list instance is stored again, so the slot still holds the raw list
                // that later calls read at step 427.
                PerRequestData.SetValue(cacheKey, privateSysCodeQueryDTOs);
            }

            // 添加登录域的过滤
            if (privateDics != null && UserContext.IsLogin())
            {
                // The domain check runs every time a dictionary exists, including right after it
                // was built above.
                var userDomains = UserContext.GetLoginUser().AllDomain;
                List<string> keys = privateDics.Keys.ToList();

                List<PrivateSysCodeQueryDTO> privateSysCodeQueryDTOs = PerRequestData.GetValue(cacheKey) as List<PrivateSysCodeQueryDTO>;
                if (privateSysCodeQueryDTOs != null && privateSysCodeQueryDTOs.Count > 0)
                {
                    //只有一级下来的数据源需要根据Domain过滤，二级下拉菜单数据不需要
                    foreach (var p in privateSysCodeQueryDTOs.Where(a => a.CodeType == param && keys.Contains(a.CodeID)).ToList())
                    {
                        // A row with an empty DOMAIN is never removed. If several rows share a
                        // CodeID, one row outside the user's domains is enough to drop that
                        // CodeID.
                        if (!string.IsNullOrEmpty(p.DOMAIN) && !userDomains.Contains(p.DOMAIN))
                        {
                            privateDics.Remove(p.CodeID);
                        }
                    }
                }
            }

            return privateDics;
        }

        #endregion
    }
}
