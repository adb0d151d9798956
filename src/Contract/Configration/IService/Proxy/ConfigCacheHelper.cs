/*
 * Supplies configuration reference data to callers, fetched through remote service proxies:
 * private system codes, status values, regions, transport modes, equipment, owners, factories and
 * warehouses. Three access patterns sit side by side. The private-code and status-value methods go
 * through GetProxyData, which reads a shared cache keyed by model type name and group through
 * CommonHelper and calls the remote service only when that read yields null. The per-ID city,
 * equipment and transport-mode methods keep their own entries in CacheManager's cache, keyed by
 * tenant, user, method, argument and lifetime. The bulk list methods send one unpaged remote query
 * and do no local caching. The per-ID methods dereference the logged-in user without a null check,
 * so they need a login context, while GetProxyData tolerates a missing user.
 */
using Autofac;
using Quantum.FrameWorkCore.Cache;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.Encrypt;
using Quantum.FrameWorkCore.UserSession;
using SCM.Configration.DTO.Query;
using SCM.Contract.Cloud.IService.Proxy;
using SCM.Contract.Common;
using SCM.Contract.Mobile.IService.Proxy;
using SCM.Mobile.DTO.Query;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SCM.Contract.Configration.IService.Proxy
{
    /// <summary>
    /// 配置相关数据缓存
    /// </summary>
    public static class ConfigCacheHelper
    {
        /// <summary>
        /// Returns the private system codes of one group that the current tenant can see. On a
        /// cache hit the cached group is filtered and sorted by the lambda below. On a miss the
        /// remote GetPrivateSysCodeByCache result is returned exactly as delivered, without that
        /// filter or sort.
        /// </summary>
        public static List<PrivateSysCodeQueryDTO> GetPrivateSysCodeByCache(string param)
        {
            // The method group is bound when this line runs, so BaseInfoServiceProxy.GetInstance()
            // is evaluated on every call, even when the cache answers and the remote method is
            // never invoked.
            return GetProxyData<PrivateSysCodeQueryDTO>("privatesyscode", param, BaseInfoServiceProxy.GetInstance().GetPrivateSysCodeByCache, (key, ttid, items) =>
            {
                // Keeps rows whose TTID is "PUBLIC" or the caller's own TTID. With no logged-in
                // user ttid is null, so "PUBLIC" rows and any rows whose TTID is itself null
                // survive.
                return items.Where(a => a.TTID == "PUBLIC" || a.TTID == ttid).OrderBy(a => a.CodeID).ToList();
            });
        }
        /// <summary>
        /// Reads the "privatesyscode" model cache with an empty group key and no post-processing,
        /// so a hit returns the cached list untouched. Only a miss calls the remote
        /// GetAllPrivateSysCodeByCache, which receives neither the key nor the tenant.
        /// </summary>
        public static List<PrivateSysCodeQueryDTO> GetAllPrivateSysCodeByCache()
        {
            return GetProxyData<PrivateSysCodeQueryDTO>("privatesyscode", "", (key, ttid) =>
            {
                return BaseInfoServiceProxy.GetInstance().GetAllPrivateSysCodeByCache();
            });
        }
        /// <summary>
        /// Same cache-then-remote pattern over the "status_value" model, with param as the group
        /// key. Cached hits are returned unfiltered, while the remote fallback receives param and
        /// the caller's TTID.
        /// </summary>
        public static List<StatusValueDTO> GetStatusValuesByType(string param)
        {
            return GetProxyData<StatusValueDTO>("status_value", param, (key, ttid) =>
            {
                return BaseInfoServiceProxy.GetInstance().GetStatusValuesByType(key, ttid);
            });
        }
        /// <summary>
        /// 获取省份信息
        /// </summary>
        /// <returns></returns>
        public static List<ProvinceInfoQueryDTO> GetAllProvinceByCache()
        {
            // A page size of 999999 with IsPaging false requests every province in one call; the
            // other bulk list methods in this class build the same settings.
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo
                {
                    PageSize = 999999,
                    CurrentPage = 1,
                    IsPaging = false
                }
            };
            // searchParameters is passed by ref, so the service may rewrite it, but the updated
            // value is discarded; no local cache is read or written here.
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryProvinceList(ref searchParameters);
        }

        /// <summary>
        /// 获取城市信息
        /// </summary>
        /// <returns></returns>
        public static List<CityInfoQueryDTO> GetAllCityByCache()
        {
            // Same unpaged request as for provinces, aimed at the full city list.
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo
                {
                    PageSize = 999999,
                    CurrentPage = 1,
                    IsPaging = false
                }
            };
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryCityList(ref searchParameters);
        }
        /// <summary>
        /// Looks up one active city by code through the remote city query, adding equality
        /// conditions on CityCode and IS_ACTIVE = "Y"; returns null when nothing matches.
        /// </summary>
        public static CityInfoQueryDTO GetCityCacheByCityCode(string cityCode)
        {
            var searchParameters = new SearchParameters();
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "CityCode",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = cityCode
            });
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "IS_ACTIVE",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = "Y"
            });
            var list = BaseInfoServiceProxy.GetInstance().GetCacheQueryCityList(ref searchParameters);
            // The CityCode comparison is repeated in memory, so only an exact, case-sensitive
            // match is returned whatever the service sent back; a null list would make
            // FirstOrDefault throw ArgumentNullException.
            return list.FirstOrDefault(w => w.CityCode == cityCode);
        }
        /// <summary>
        /// Per-user cache of active cities with one CityID, with each entry kept for the given
        /// number of minutes.
        /// </summary>
        public static List<CityInfoQueryDTO> GetCityCacheListByCityID(string cityID, int minutes = 10)
        {
            var cache = CacheManager.GetCache();
            // login is dereferenced without a null check, so calling with no logged-in user throws
            // here.
            var login = UserContext.GetLoginUser();
            // Example: TTID "T1", UserID "U1", minutes 10 and cityID "C9" give
            // "T1:U1:ConfigCacheHelper:GetCityCacheListByCityID:10:C9". Because minutes is part of
            // the key, calls with different lifetimes keep separate entries.
            string key = $"{login.TTID}:{login.UserID}:{nameof(ConfigCacheHelper)}:{nameof(GetCityCacheListByCityID)}:{minutes}:{cityID}";
            var cacheData = cache.Get<List<CityInfoQueryDTO>>(key);
            // Only a non-empty list counts as a hit. An empty result is still stored below but is
            // never served, so a city ID with no active rows reaches the service on every call.
            if (cacheData != null && cacheData.Any())
            {
                return cacheData;
            }
            var searchParameters = new SearchParameters();
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "CityID",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = cityID
            });
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "IS_ACTIVE",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = "Y"
            });
            var list = BaseInfoServiceProxy.GetInstance().GetCacheQueryCityList(ref searchParameters);
            // The expiry handed to the cache is a point in time, the current local time plus
            // minutes.
            cache.Set(key, list, DateTime.Now.AddMinutes(minutes));
            return list;
        }
        /// <summary>
        /// Same flow as GetCityCacheListByCityID, but filtered on CountryCode3ID, so it returns the
        /// active cities of one country.
        /// </summary>
        public static List<CityInfoQueryDTO> GetCityCacheListByCountryCodeID(string countryCodeID, int minutes = 10)
        {
            var cache = CacheManager.GetCache();
            var login = UserContext.GetLoginUser();
            // Same key layout as the city-ID variant, ending in this method's name, minutes and
            // countryCodeID.
            string key = $"{login.TTID}:{login.UserID}:{nameof(ConfigCacheHelper)}:{nameof(GetCityCacheListByCountryCodeID)}:{minutes}:{countryCodeID}";
            var cacheData = cache.Get<List<CityInfoQueryDTO>>(key);
            if (cacheData != null && cacheData.Any())
            {
                return cacheData;
            }
            var searchParameters = new SearchParameters();
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "CountryCode3ID",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = countryCodeID
            });
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "IS_ACTIVE",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = "Y"
            });
            var list = BaseInfoServiceProxy.GetInstance().GetCacheQueryCityList(ref searchParameters);
            cache.Set(key, list, DateTime.Now.AddMinutes(minutes));
            return list;
        }
        /// <summary>
        /// 获取设备类型信息根据ID
        /// </summary>
        /// <param name="equipmentTypeId"></param>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public static EquipmentTypeQueryDTO GetEquipmentTypeByID(string equipmentTypeId, int minutes = 10)
        {
            // Caches one active equipment type by ID, fetched through DriverServiceProxy.
            var cache = CacheManager.GetCache();
            var login = UserContext.GetLoginUser();
            // Here the ID comes before minutes in the key, the reverse of the city methods; for
            // example "T1:U1:ConfigCacheHelper:GetEquipmentTypeByID:E7:10".
            string key = $"{login.TTID}:{login.UserID}:{nameof(ConfigCacheHelper)}:{nameof(GetEquipmentTypeByID)}:{equipmentTypeId}:{minutes}";
            var cacheData = cache.Get<EquipmentTypeQueryDTO>(key);
            // Any non-null cached object counts as a hit.
            if (cacheData != null)
            {
                return cacheData;
            }
            var searchParameters = new SearchParameters();
            // Only the first returned row is used, and the page size is limited to 5.
            searchParameters.PageInfo.PageSize = 5;
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "EQUIPMENT_TYPE_ID",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = equipmentTypeId
            });
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "IS_ACTIVE",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = "Y"
            });
            var list = DriverServiceProxy.GetInstance().GetEquipmentTypeByQueryList(ref searchParameters);
            // When nothing matches, null is returned and nothing is cached, so repeated lookups of
            // a missing ID call the service every time.
            if (list == null || !list.Any())
            {
                return null;
            }
            // If several active rows share the ID, whichever the service lists first is cached and
            // returned.
            var finded = list.FirstOrDefault();
            cache.Set(key, finded, DateTime.Now.AddMinutes(minutes));
            return finded;
        }
        /// <summary>
        /// 获取运输方式信息根据ID
        /// </summary>
        /// <param name="tmId"></param>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public static TransportModeQueryDTO GetTransportModeByID(string tmId, int minutes = 10)
        {
            // Same single-item pattern as GetEquipmentTypeByID, but it queries
            // BaseInfoServiceProxy's transport mode list with TransportModeID as the filter.
            var cache = CacheManager.GetCache();
            var login = UserContext.GetLoginUser();
            string key = $"{login.TTID}:{login.UserID}:{nameof(ConfigCacheHelper)}:{nameof(GetTransportModeByID)}:{tmId}:{minutes}";
            var cacheData = cache.Get<TransportModeQueryDTO>(key);
            if (cacheData != null)
            {
                return cacheData;
            }
            var searchParameters = new SearchParameters();
            searchParameters.PageInfo.PageSize = 5;
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "TransportModeID",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = tmId
            });
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "IS_ACTIVE",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = "Y"
            });
            var list = BaseInfoServiceProxy.GetInstance().GetQueryTransportModeModeList(ref searchParameters);
            if (list == null || !list.Any())
            {
                return null;
            }
            var finded = list.FirstOrDefault();
            cache.Set(key, finded, DateTime.Now.AddMinutes(minutes));
            return finded;
        }
        /// <summary>
        /// Fetches the active transport modes for a set of IDs and caches the whole list per user.
        /// </summary>
        public static List<TransportModeQueryDTO> GetTransportModeListByIDList(List<string> tmIdList, int minutes = 10)
        {
            // A null argument is treated as an empty list, so the Join below never receives null.
            tmIdList = tmIdList ?? new List<string>();
            var cache = CacheManager.GetCache();
            var login = UserContext.GetLoginUser();
            // The IDs are joined with commas and hashed, so the key stays short for any list
            // length. Order matters: ["A","B"] and ["B","A"] hash differently and get separate
            // entries.
            string keyCode = Md5Encrypt.Md5EncryptString(string.Join(",", tmIdList));
            string key = $"{login.TTID}:{login.UserID}:{nameof(ConfigCacheHelper)}:{nameof(GetTransportModeListByIDList)}:{keyCode}:{minutes}";
            var cacheData = cache.Get<List<TransportModeQueryDTO>>(key);
            // As with the city lists, an empty cached list is treated as a miss.
            if (cacheData != null && cacheData.Any())
            {
                return cacheData;
            }
            var searchParameters = new SearchParameters();
            // Page size is raised to 9999 so that a long ID list can come back in one page.
            searchParameters.PageInfo.PageSize = 9999;
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "TransportModeID",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.CustomerIn,
                Value = tmIdList
            });
            searchParameters.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem
            {
                Field = "IS_ACTIVE",
                Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal,
                Value = "Y"
            });
            var list = BaseInfoServiceProxy.GetInstance().GetQueryTransportModeModeList(ref searchParameters);
            cache.Set(key, list, DateTime.Now.AddMinutes(minutes));
            return list;
        }
        /// <summary>
        /// 获取设备信息根据ID
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public static TruckMstQueryDTO GetEquipmentByID(string equipmentId, int minutes = 10)
        {
            // The single ID is wrapped in a one-element array for
            // DriverServiceProxy.GetEquipmentDTOs, and the first row returned is cached.
            var cache = CacheManager.GetCache();
            var login = UserContext.GetLoginUser();
            string key = $"{login.TTID}:{login.UserID}:{nameof(ConfigCacheHelper)}:{nameof(GetEquipmentByID)}:{equipmentId}:{minutes}";
            var cacheData = cache.Get<TruckMstQueryDTO>(key);
            if (cacheData != null)
            {
                return cacheData;
            }
            var list = DriverServiceProxy.GetInstance().GetEquipmentDTOs(new string[] { equipmentId });
            // Missing equipment yields null, and nothing is cached.
            if (list == null || !list.Any())
            {
                return null;
            }
            var finded = list.FirstOrDefault();
            cache.Set(key, finded, DateTime.Now.AddMinutes(minutes));
            return finded;
        }
        /// <summary>
        /// List variant of GetEquipmentByID. The key uses the same ordered MD5 of the comma-joined
        /// IDs as GetTransportModeListByIDList, and the service result is cached even when empty,
        /// though empty entries are never served.
        /// </summary>
        public static List<TruckMstQueryDTO> GetEquipmentListByIDList(List<string> equipmentIdList, int minutes = 10)
        {
            equipmentIdList = equipmentIdList ?? new List<string>();
            var cache = CacheManager.GetCache();
            var login = UserContext.GetLoginUser();
            string keyCode = Md5Encrypt.Md5EncryptString(string.Join(",", equipmentIdList));
            string key = $"{login.TTID}:{login.UserID}:{nameof(ConfigCacheHelper)}:{nameof(GetEquipmentListByIDList)}:{keyCode}:{minutes}";
            var cacheData = cache.Get<List<TruckMstQueryDTO>>(key);
            if (cacheData != null && cacheData.Any())
            {
                return cacheData;
            }
            var list = DriverServiceProxy.GetInstance().GetEquipmentDTOs(equipmentIdList.ToArray());
            cache.Set(key, list, DateTime.Now.AddMinutes(minutes));
            return list;
        }
        /// <summary>
        /// 获取区县列表信息
        /// </summary>
        /// <returns></returns>
        public static List<CountyInfoQueryDTO> GetAllCountyByCache()
        {
            // Unpaged request for every county; this method does no caching itself.
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo
                {
                    PageSize = 999999,
                    CurrentPage = 1,
                    IsPaging = false
                }
            };
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryCountyList(ref searchParameters);
        }
        /// <summary>
        /// 获取所有Owner客户信息
        /// </summary>
        /// <returns></returns>
        public static List<OwnerQueryDTO> GetAllOwnerByCache()
        {
            // Unpaged request for every owner, returned straight from the remote service.
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo
                {
                    PageSize = 999999,
                    CurrentPage = 1,
                    IsPaging = false
                }
            };
            return BaseInfoServiceProxy.GetInstance().GetQueryOwnerModeList(ref searchParameters);
        }
        public static List<CountryInfoQueryDTO> GetAllCountryInfoByCache()
        {
            // Unpaged request for all country records, returned straight from the remote service.
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo
                {
                    PageSize = 999999,
                    CurrentPage = 1,
                    IsPaging = false
                }
            };
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryCountryInfoList(ref searchParameters);
        }

        /// <summary>
        /// Model-level form of the grouped GetProxyData below. It reads the whole cached set for
        /// modelName and calls remoteProxy with the caller's TTID only when that read returns null.
        /// </summary>
        private static List<T> GetProxyData<T>(string modelName, Func<string, List<T>> remoteProxy, Func<string, List<T>, List<T>> cahceOpertion = null)
        {
            var items = GetCacheByGroupByLoginUser<T>(modelName);
            var loginUser = UserContext.GetLoginUser();
            var ttid = loginUser?.TTID;
            // Null from the cache means a miss. An empty list counts as a hit and goes through
            // cahceOpertion.
            if (items == null)
            {
                // The remote result is returned directly; this method does not write it to the
                // cache.
                items = remoteProxy(ttid);
            }
            else
            {
                if (cahceOpertion != null)
                {
                    items = cahceOpertion(ttid, items);
                }
            }
            return items;
        }
        /// <summary>
        /// 根据键值获取缓存的数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="modelName"></param>
        /// <param name="groupKey"></param>
        /// <param name="remoteProxy"></param>
        /// <param name="cahceOpertion"></param>
        /// <returns></returns>
        private static List<T> GetProxyData<T>(string modelName, string groupKey, Func<string, string, List<T>> remoteProxy, Func<string, string, List<T>, List<T>> cahceOpertion = null)
        {
            // Reads the entries cached under modelName and groupKey for the login user. It falls
            // back to remoteProxy(groupKey, ttid) on null, and otherwise applies cahceOpertion
            // when one is given.
            var items = GetCacheByGroupByLoginUser<T>(modelName, groupKey);
            var loginUser = UserContext.GetLoginUser();
            // ttid is null when no user is logged in, and it is still passed on to remoteProxy or
            // cahceOpertion.
            var ttid = loginUser?.TTID;
            if (items == null)
            {
                items = remoteProxy(groupKey, ttid);
            }
            else
            {
                if (cahceOpertion != null)
                {
                    // The operation receives the group key, tenant and cached list, and its return
                    // value replaces the list.
                    items = cahceOpertion(groupKey, ttid, items);
                }
            }
            return items;
        }
        /// <summary>
        /// 获取指定键的缓存数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="modelName"></param>
        /// <returns></returns>
        private static List<T> GetCacheByGroupByLoginUser<T>(string modelName)
        {
            // Reads every entry under the model's cache key for the login user through
            // CommonHelper.
            return CommonHelper.GetAllCacheByLoginUser<T>(GetConfigCacheKeyByModel(modelName));
        }
        /// <summary>
        /// 根据键，组键获取缓存的数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="modelName"></param>
        /// <param name="groupKey"></param>
        /// <returns></returns>
        private static List<T> GetCacheByGroupByLoginUser<T>(string modelName, string groupKey)
        {
            // Same as the overload above, narrowed to one group key.
            return CommonHelper.GetCacheByGroupByLoginUser<T>(GetConfigCacheKeyByModel(modelName), groupKey);
        }
        private static string GetConfigCacheKeyByModel(string modelName)
        {
            // Turns a model name into an assembly-qualified type name; for example,
            // "privatesyscode" becomes "SCM.Configration.Model.Models.privatesyscode,
            // SCM.Configration.Model".
            return $"SCM.Configration.Model.Models.{modelName}, SCM.Configration.Model";
        }
        #region 工厂仓库
        /// <summary>
        /// Unpaged query for all factories, returned straight from the remote service without local
        /// caching.
        /// </summary>
        public static List<FactoryQueryDTO> GetFactoryQueryDTOList()
        {
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo
                {
                    PageSize = 999999,
                    CurrentPage = 1,
                    IsPaging = false
                }
            };
            return BaseInfoServiceProxy.GetInstance().GetFactoryQueryDTOList(ref searchParameters);
        }
        /// <summary>
        /// Unpaged query for all warehouses, likewise returned without local caching.
        /// </summary>
        public static List<WareHouseQueryDTO> GetQueryWareHouseModeList()
        {
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo
                {
                    PageSize = 999999,
                    CurrentPage = 1,
                    IsPaging = false
                }
            };
            return BaseInfoServiceProxy.GetInstance().GetQueryWareHouseModeList(ref searchParameters);
        }
        #endregion
    }
}
