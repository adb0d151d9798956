using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;
using System.Collections.Generic;
using System.ServiceModel;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// 地点接口
    /// </summary>
    [ServiceContractAttribute]
    [ServiceKnownType(typeof(string[]))]
    public interface ILocationService
    {
        #region 地点

        /// <summary>
        /// 简单查询地点列表
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        [WcfApiLocalCacheAttribute(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<LocationSimpleQueryDTO> GetQueryLocationSimpleList(ref SearchParameters searchParameters);

        /// <summary>
        /// 根据地点gid查询地点简单对象
        /// </summary>
        /// <param name="locationGID">地点gid</param>
        /// <returns>根据地点gid查询地点简单对象</returns>
        LocationSimpleEditDTO GetLocationSimpleEditDTO(string locationGID);
        #endregion

        #region 地址分析
        /// <summary>
        /// 地址解析，返回解析后的数据
        /// </summary>
        /// <param name="locationAnalyze">编辑对象</param>
        [OperationContractAttribute]
        SaveLocationAnalyzeDTO SaveAnalysisLocation(SaveLocationAnalyzeDTO locationAnalyze);

        /// <summary>
        /// 直接地址分析，不需要落库
        /// </summary>
        /// <param name="address">地址信息</param>
        /// <returns>返回地址分析模型</returns>
        AddressModel Analysis(string address);
        #endregion


        #region 其他

        /// <summary>
        /// 国家缓存对象
        /// </summary>
        /// <param name="countryCode3Id"></param>
        /// <returns></returns>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        CountryInfoEditDTO GetCacheCountryInfoEditDTO(string countryCode3Id);

        /// <summary>
        /// 州省编辑对象，包括它的下级城市列表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        ProvinceEditDTO GetCacheProvinceEditDTO(string id, string countryCode3Id = null);

        /// <summary>
        /// 城市缓存对象
        /// </summary>
        /// <returns></returns>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<CityInfoQueryDTO> GetCacheCityInfoList(string cityId, string provinceId = null, string countryCode3Id = null);

        /// <summary>
        /// 获取编号
        /// </summary>
        string GetNextNumber(string domainName);

        #endregion
    }
}
