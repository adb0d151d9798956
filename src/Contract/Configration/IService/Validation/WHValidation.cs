/*
 * Looks up warehouse configuration records by an id that may match either the WH_ID or the WH_GID
 * field. All active records for the logged-in user's TTID are fetched once through
 * UserInfoServiceProxy and cached for a day under a key built from that TTID. Later lookups filter
 * the cached list in memory, so the proxy is called only on a cache miss.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using SCM.RoleManage.DTO;
using SCM.Contract.RoleManage.IService.Proxy;
using Quantum.FrameWorkCore.Cache;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.Common.Util.Validation;

namespace SCM.Contract.Configration.IService.Validation
{
    public class WHValidation : ValidationAbstract
    {
        /// <summary>
        /// Read from the current login on every access, so a cache fill uses the TTID of whichever
        /// user triggers it.
        /// </summary>
        private string ttId
        {
            get { return UserContext.GetLoginUser().TTID; }
        }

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
            // Both items share OrGroup "key", so the id is tested against WH_ID and WH_GID
            // together.
            param.QueryModel.Items.Add(new ConditionItem { Field = "WH_ID", Method = QueryMethod.EqualTo, Value = id, OrGroup = "key" });
            param.QueryModel.Items.Add(new ConditionItem { Field = "WH_GID", Method = QueryMethod.EqualTo, Value = id, OrGroup = "key" });
            // The as cast yields null unless T is WHConfigQueryDTO.
            return GetWhconfigs(param) as List<T>;
        }

        //添加cache
        private List<WHConfigQueryDTO> GetWhconfigs(SearchParameters param)
        {
            //add cache
            List<WHConfigQueryDTO> list = GetWhconfigsByCache();
            // On a miss, every active record for the TTID is loaded in one large page and cached.
            // Only param's QueryModel, not its PageInfo, is then applied to the list.
            if (list == null)
            {
                SearchParameters paramAll = new SearchParameters() { PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 } };
                paramAll.QueryModel.Items.Add(new ConditionItem { Field = "TTID", Method = QueryMethod.EqualTo, Value = this.ttId });
                paramAll.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.EqualTo, Value = "Y" });
                list = UserInfoServiceProxy.GetInstance().GetWHConfigData(paramAll);
                //set cache
                SetWhconfigsCache(list);
            }
            //filter data
            return list.AsQueryable().Where(param.QueryModel, "").ToList();
        }

        /// <summary>
        /// Example: TTID T01 gives T01_WHConfigQueryDTOList, so each TTID has its own cache entry.
        /// </summary>
        private String GetWhconfigsCacheKey()
        {
            return UserContext.GetLoginUser().TTID + "_" + "WHConfigQueryDTOList";
        }

        private List<WHConfigQueryDTO> GetWhconfigsByCache()
        {
            return CacheManager.GetCache().Get<List<WHConfigQueryDTO>>(GetWhconfigsCacheKey(), true);
        }

        private void SetWhconfigsCache(List<WHConfigQueryDTO> list)
        {
            //cache the model by one day
            CacheManager.GetCache().Set(GetWhconfigsCacheKey(), list, DateTime.Now.AddDays(1));
        }


    }
}
