/*
 * Adds caching wrappers around base-info service calls at two levels. Edit-DTO lookups for
 * transport modes and service providers are kept in per-request data, so repeat calls within one
 * request reuse the same object. The system-setting list goes through GetOrAdd into a static
 * MemoryCache that the whole process shares, where each entry expires 120 seconds after it is
 * stored.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Caching.Memory;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.Encrypt;
using Quantum.FrameWorkCore.JsonEx;
using IBaseInfoService = SCM.Configration.Service.Interface.IBaseInfoService;

namespace SCM.Contract.Configration.IService.Proxy.ClientCacheExtension
{
    public static class BaseInfoServiceClientCacheExtension
    {
        /// <summary>
        /// Memorycache缓存
        /// </summary>
        private static MemoryCache memoryCache = new MemoryCache(new MemoryCacheOptions());

        #region //修改缓存的扩展方法

        /// <summary>
        /// 获取或添加缓存
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key">缓存中的Key</param>
        /// <param name="func">获取数据的委托</param>
        /// <returns></returns>
        internal static T GetOrAdd<T>(string key, Func<T> func)
        {
            //获取缓存中键为key的值
            var cached = memoryCache.Get(key);
            //如果取出的值不为空 转换并返回
            if (cached is T value)
                return value;
            //根据键获取不到值则执行委托获取值
            value = func();
            //如果数据没有作任何处理 直接赋值并返回
            memoryCache.Set(key, value, System.DateTime.Now.AddSeconds(120));
            // A cached value of another type, or a stored null, fails the pattern test, so func
            // runs again. Expiry is absolute: an entry set at t=0 is gone after t=120 seconds,
            // however often it is read. Two callers that miss at the same time both run func, and
            // the later Set replaces the earlier value.
            return value;
        }

        #endregion

        #region 运输方式

        /// <summary>
        /// 获取编辑运输方式
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="transportModeGID"></param>
        /// <returns></returns>
        public static SCM.Configration.DTO.Edit.TransportModeEditDTO GetCacheTransportModeEditDTO(this IBaseInfoService proxy,
            string transportModeGID)
        {
            var key = $"GetTransportModeEditDTO{transportModeGID}";
            var transportModeEditDTO = Quantum.FrameWorkCore.UserSession.PerRequestData.GetValue(key) as SCM.Configration.DTO.Edit.TransportModeEditDTO;
            // Only non-null results are reused; a null from the proxy is stored, but it reads back
            // as a miss and is fetched again on the next call.
            if (transportModeEditDTO != null)
            {
                return transportModeEditDTO;
            }
            transportModeEditDTO = proxy.GetCacheTransportModeEditDtoByGid(transportModeGID);
            Quantum.FrameWorkCore.UserSession.PerRequestData.SetValue(key, transportModeEditDTO);
            return transportModeEditDTO;
        }

        #endregion

        #region 服务商

        /// <summary>
        /// 获取编辑服务提供商
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="serviceProviderGID"></param>
        /// <returns></returns>
        public static SCM.Configration.DTO.Edit.ServiceProviderEditDTO GetCacheServiceProviderEditDTO(this IBaseInfoService proxy,
            string serviceProviderGID)
        {
            var key = $"GetServiceProviderEditDTO{serviceProviderGID}";
            var serviceProviderEditDTO = Quantum.FrameWorkCore.UserSession.PerRequestData.GetValue(key) as SCM.Configration.DTO.Edit.ServiceProviderEditDTO;
            // This follows the same per-request pattern as the transport-mode lookup, keyed by the
            // service-provider GID.
            if (serviceProviderEditDTO != null)
            {
                return serviceProviderEditDTO;
            }
            serviceProviderEditDTO = proxy.GetServiceProviderEditDTO(serviceProviderGID);
            Quantum.FrameWorkCore.UserSession.PerRequestData.SetValue(key, serviceProviderEditDTO);
            return serviceProviderEditDTO;
        }

        #endregion

        #region 系统参数配置

        /// <summary>
        /// 获取系统参数配置列表
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="searchParameters"></param>
        /// <param name="ttID"></param>
        /// <returns></returns>
        public static List<SCM.Configration.DTO.Model.con_sys_setting>
            GetCacheSysSettingList(this IBaseInfoService proxy,
                SearchParameters searchParameters, string ttID)
        {
            // The key includes an MD5 hash of the JSON form of the search parameters. Calls in the
            // same tenant with the same filters, sort and paging share one entry for 120 seconds,
            // and any change to those values gives a separate entry.
            var parmKey = Md5Encrypt.Md5EncryptString(JsonConvert.JsonSerializer(searchParameters, false));

            // The ttID in the key keeps tenants apart in the process-wide cache; entries are not
            // tied to a user or a request.
            return GetOrAdd($"GetSysSettingList{ttID}{parmKey}", () =>
            {
                return proxy.GetSysSettingList(searchParameters, ttID);
            });
        }

        #endregion
    }
}
