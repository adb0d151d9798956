/*
 * Extends the partial IBaseInfoService contract with more lookups, WcfApiLocalCache getters, and
 * region, attachment, check template and WMS builder members. This declaration carries no
 * attributes of its own, so the ServiceContract and ServiceKnownType(typeof(string[])) in
 * IBaseInfoService.cs apply to the whole interface. OperationContract still decides which members
 * a WCF client can call, and several cached getters and WMS builders lack it. Cache windows here
 * are 60, 180 or 300, so a record changed by a save can read back older values until its window
 * ends.
 */
using Quantum.Framework.Core.StandardLib.Cfg;
using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;
using Quantum.Framework.Core.StandardLib.WebUI.QtTextInputStandard;
using Quantum.Framework.WebApp.WebApiProvider;
using Quantum.FrameWorkCore.BaseClass;
using Quantum.FrameWorkCore.EFEx;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.Utility;
using Quantum.FrameWorkCore.WebUI.QtBarStandard;
using Quantum.FrameWorkCore.WebUI.UDF;
using SCM.Cloud.DTO.CommonData;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Import;
using SCM.Configration.DTO.Jobs;
using SCM.Configration.DTO.Model;
using SCM.Configration.DTO.Other;
using SCM.Configration.DTO.Param;
using SCM.Configration.DTO.Query;
using SCM.Configration.DTO.Synchronization;
using SCM.Configration.DTO.Udf;
using SCM.Contract.Common;
using SCM.Contract.Common.Configration;
using SCM.Contract.Common.TMS7;
using SCM.Contract.Common.WebWork.UserJob.Bide;
using SCM.Mobile.DTO.Edit;
using SCM.Mobile.DTO.Query;
using SCM.WMS7.DTO.Edit;
using System.Collections.Generic;
using System.ServiceModel;

namespace SCM.Configration.Service.Interface
{
    public partial interface IBaseInfoService
    {
        /// <summary>
        /// Cached for 60 under an absolute policy. province is optional and defaults to null, as
        /// with GetCityEditDTOByID.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        CityInfoQueryDTO GetCityByID(string cityId, string province = null);

        /// <summary>
        /// Not cached, unlike GetCityByID above; countryCode3ID defaults to null.
        /// </summary>
        [OperationContract]
        ProvinceInfoQueryDTO GetProvinceByID(string provinceId, string countryCode3ID = null);

        /// <summary>
        /// The search is not ref, so it is not returned as it is for GetQueryTransportModeModeList.
        /// </summary>
        [OperationContract]
        List<TransportModeQueryDTO> GetTransportModeQueryDtoByPage(SearchParameters searchParameters);

        #region 承运商
        /// <summary>
        /// isActive is a string here. Has no OperationContract.
        /// </summary>
        void SPActiveOrDisable(List<string> gids, string isActive);
        #endregion

        #region 创建技能工厂组
        /// <summary>
        /// skuIds and ownerIds are two separate lists; nothing in the signature ties their lengths
        /// together. Has no OperationContract.
        /// </summary>
        void UpdateItemFactoryId(List<string> skuIds, List<string> ownerIds);
        #endregion

        //开船日期 2020-01-03
        #region 开船日期相关

        List<SailingDateQueryDTO> GetSailIngDateData(SearchParameters searchParameters);

        /// <summary>
        /// None of the sailing date members has OperationContract, so none of them is callable over
        /// WCF.
        /// </summary>
        SailingDateEditDTO GetSailIngDateDataByID(string gID);

        /// <summary>
        /// Takes all GIDs in one string rather than a list.
        /// </summary>
        void DeleteSailingDateData(string gids);

        void SaveSailingDateData(SailingDateEditDTO dto);
        bool CheckCheckUniqueID(string gID);

        #endregion

        [OperationContract]
        void AddOrUpdateAttachment(AttachmentEditDTO attachmentEditDto);

        #region 业务实体
        /// <summary>
        /// A call that omits both flags gets isUpdate false and IsAdd true. dicWh and the
        /// attachment list travel with the owner in the same call, and the owner comes back wrapped
        /// in ApiResult.
        /// </summary>
        [OperationContract]
        ApiResult<SCM.Configration.DTO.Edit.OwnerEditDTO> SaveOwnerWithAttachment(SCM.Configration.DTO.Edit.OwnerEditDTO ownerEditDto, Dictionary<string, string> dicWh, List<AttachmentEditDTO> attachmentDtoList, bool isUpdate = false, bool IsAdd = true);

        #endregion
        #region 承运商信息
        /// <summary>
        /// Uncached counterpart of GetCacheTransportModeBySpGID below, which keeps results for 300;
        /// read through this one right after changing a provider's transport modes.
        /// </summary>
        [OperationContract]
        List<v_list_serviceprovider_tm> GetTransportModeBySpGID(string sp_GID);

        /// <summary>
        /// 查询承运商运输方式(按spGid)缓存5分钟
        /// </summary>
        /// <param name="sp_GID">SP GId</param>
        /// <returns>运输方式列表</returns>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 300)]
        List<v_list_serviceprovider_tm> GetCacheTransportModeBySpGID(string sp_GID);

        #endregion

        #region DC限制
        /// <summary>
        /// Returns a long and takes operation as a free string.
        /// </summary>
        [OperationContract]
        long SaveJalvaviaDcLimitation(TTJalvaviaDcLimitationEditDTO limitationModel, string operation);
        /// <summary>
        /// Takes ids as one string rather than a list.
        /// </summary>
        [OperationContract]
        void DeleteJalvaviaDcLimitation(string ids);
        /// <summary>
        /// 导入DC限制信息
        /// </summary>
        [OperationContract]
        void ImportJalvaviaDcLimitationInfo(TTJalvaviaDcLimitationImportExDTO importModel);
        /// <summary>
        /// 获取指定日期后的指定类型的节假日列表
        /// </summary>
        /// <param name="curDateStr">当前时间</param>
        /// <param name="holidayTypeListStr">节假日类型集合,多个用逗号分割</param>
        /// <returns></returns>
        [OperationContract]
        string GetNextWeekdayByDate(string curDateStr, string holidayTypeListStr);


        #endregion



        #region 集装箱荷载信息

        [OperationContract]
        List<TimeFrameQueryDTO> SearchTimeFrame(SearchParameters seachParameters);

        #endregion

        [OperationContract]
        List<DataInsulateDTO> GetDataInsulateRule(string moduleName);

        /// <summary>
        /// Neither this member nor its ByTTID sibling carries WcfApiLocalCache, despite Cache in
        /// their names; GetCachePublicsyscodes below does carry a window of 60.
        /// </summary>
        [OperationContract]
        List<PrivateSysCodeQueryDTO> GetCachePrivatesyscodes(string moduleName);
        [OperationContract]
        List<PrivateSysCodeQueryDTO> GetCachePrivatesyscodesByTTID(string moduleName, string ttid);

        [OperationContract]
        List<CountyInfoQueryDTO> GetCountyByPage(SearchParameters seachParameters);

        /// <summary>
        /// Returns the same rows as GetCountyByPage, but here the search is ref and comes back to
        /// the caller.
        /// </summary>
        [OperationContract]
        List<CountyInfoQueryDTO> GetCountyListByPage(ref SearchParameters seachParameters);

        [OperationContract]
        List<StreetQueryDTO> GetStreetByPage(SearchParameters seachParameters);

        #region 物料批量同步二方
        /// <summary>
        /// whgids is optional and defaults to null, and the result is a string.
        /// </summary>
        [OperationContract]
        string SyncItem(List<SyncItemDTO> syncItemDtos, List<string> whgids = null);


        [OperationContract]
        void DeleteProductType(List<string> pks);
        #endregion

        [OperationContract]
        List<GlobalHoldQueryDTO> GetGlobalHoldListNoCache(ref SearchParameters searchParameters);
        /// <summary>
        /// The global hold get, update and delete members have no OperationContract.
        /// </summary>
        GlobalHoldEditDTO GetGlobalHoldByID(string ID);
        bool UpdateGlobalHoldByID(GlobalHoldEditDTO info);
        /// <summary>
        /// Takes a dictionary from id to an int value, so each id can appear only once per call.
        /// </summary>
        bool UpdateGlobalHoldSatusByID(Dictionary<string, int> ID);
        bool DeleteGlobalHoldByID(string ID);

        #region 客户地址
        [OperationContract]
        List<CustomerLocationQueryDTO> GetCustomerLocationsByPage(SearchParameters searchParameters);
        #endregion
        #region 承运商转入地
        [OperationContract]
        List<SpTransferLocationQueryDTO> GetSpTransferLocationByPage(ref SearchParameters searchParameters);

        [OperationContract]
        void SaveSpTransferLocation(string serviceProviderGID, string locationGID);

        /// <summary>
        /// locationGIDs is an IEnumerable&lt;string&gt;. WCF enumerates it when writing the
        /// request, so a lazy sequence is evaluated once, at send time.
        /// </summary>
        [OperationContract]
        void DeleteSpTransferLocation(string serviceProviderGID, IEnumerable<string> locationGIDs);

        [OperationContract]
        List<SpTransferLocationQueryDTO> GetSpTransferLocationListBySpGID(string serviceProviderGID);
        #endregion


        /// <summary>
        /// ttid is optional and defaults to null. Like GetAllPrivateSysCodeByCache and
        /// GetPublicSysCodeByCache below, this member carries no WcfApiLocalCache.
        /// </summary>
        [OperationContract]
        List<PrivateSysCodeQueryDTO> GetPrivateSysCodeByCache(string codeType, string ttid = null);

        [OperationContract]
        List<PrivateSysCodeQueryDTO> GetAllPrivateSysCodeByCache();

        [OperationContract]
        List<PublicSysCodeQueryDTO> GetPublicSysCodeByCache(string codeType);


        #region WMS
        /// <summary>
        /// 构造WMS货主档信息
        /// </summary>
        /// <returns></returns>
        List<SCM.WMS7.DTO.Edit.OwnerEditDTO> BuildWMSOwners(ref SearchParameters searchParameters);
        /// <summary>
        /// 构造操作组信息
        /// </summary>
        /// <returns></returns>
        List<LotTemplateWMSEditDTO> BuildWMSLotTemplates(ref SearchParameters searchParameters);
        #endregion


        #region 区域设置
        [OperationContract]
        List<RegionQueryDTO> GetRegionList(string domain = "");

        [OperationContract]
        List<RegionQueryDTO> GetRegionListByPage(ref SearchParameters seachParameters);

        [OperationContract]
        void SaveRegionBaseInfo(RegionEditDTO dto);

        [OperationContract]
        void DeleteRegion(List<string> gids);

        [OperationContract]
        void SaveAdminRegion(AdminRegionDTO dto);

        [OperationContract]
        void SaveRegionMap(MapRegionDTO mapDto);
        #endregion
        #region 集装箱装载率
        /// <summary>
        /// 设置最新物料
        /// </summary>
        [OperationContract]
        ItemEditDTO GetChangedItemEditDTO(ItemEditDTO itemEditDTO);

        #endregion
        [OperationContract]
        List<CascaseDropDownDTO> GetQueryCascaseTransportModeList();
        #region 供应商库位
        /// <summary>
        /// isEdit has no default and must be passed; SaveVendorWhList takes a list without it.
        /// </summary>
        [OperationContract]
        void SaveVendorWh(VendorWhEditDTO vendorWhEditDto, bool isEdit);
        [OperationContract]
        void SaveVendorWhList(List<VendorWhEditDTO> list);
        #endregion

        #region 航邮业务接口
        /// <summary>
        /// 搜索航班信息
        /// </summary> 
        [OperationContract]
        List<FlightQueryDTO> GetQueryFlightInfo(ref SearchParameters searchParameters);
        #endregion

        /// <summary>
        ///取批次查询
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<BatchManagementQueryDTO> GetQueryBatchManagementModeList(ref SearchParameters searchParameters);

        #region 获取装箱信息
        [OperationContract]
        List<CartonQueryDTO> GetCartonList(SearchParameters searchParameters);
        #endregion

        [OperationContract]
        List<ExternalPlatformAccountQueryDTO> GetExternalPlatformAccountQuery(ref SearchParameters searchparameters);
        [OperationContract]
        ExternalPlatformAccountQueryDTO GetExternalPlatformAccountByEpaID(string epaID);

        #region 复制附件
        [OperationContract]
        void CopyAttachment(AttachmentEditDTO attachmentEditDto);
        #endregion

        /// <summary>
        /// Cached for 60 under an absolute policy, unlike GetPublicSysCodeByCache above, which
        /// takes the same codeType.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<PublicSysCodeQueryDTO> GetCachePublicsyscodes(string codeType);


        [OperationContract]
        void SetOptions(SCM.Configration.DTO.Options options);

        #region 回单预录入
        [OperationContract]
        List<FmsReturnReceiptQueryDTO> GetFmsReturnReceiptQuery(ref SearchParameters searchparameters);
        /// <summary>
        /// Names the field to change as a string and applies one value to every guid, the same
        /// shape as UpdateLocationField.
        /// </summary>
        [OperationContract]
        void UpdateFmsReturnReceipt(List<string> guids, string field, string value);
        #endregion

        #region 温度计
        /// <summary>
        /// The same field-to-value dictionary applies to every gid in the list, and the dictionary
        /// holds each field name only once.
        /// </summary>
        [OperationContract]
        void BatchModifyThermometerField(List<string> gids, Dictionary<string, string> fields);
        #endregion

        [OperationContract]
        void SaveOwnerList(List<SCM.Configration.DTO.Edit.OwnerEditDTO> ownerDTOs);

        #region WMS
        /// <summary>
        /// 构造WMS承运商信息
        /// </summary>
        /// <returns></returns>
        List<CarrierWMSEditDTO> BuildWMSCarriers(ref SearchParameters searchParameters);

        /// <summary>
        /// 获取WMS包装信息Sn
        /// </summary>
        /// <returns></returns>
        List<CartonWMSEditDTO> BuildWMSCarton(ref SearchParameters searchParameters);
        #endregion

        #region 客户
        [OperationContract]
        List<CustomerQueryDTO> GetQueryCustomerModeListNoUserIdentityFilter(ref SearchParameters searchParameters);
        #endregion

        #region Location
        [OperationContract]
        string GetLocationIdByNextNumStr();
        #endregion


        [OperationContract]
        string SaveExPlatformAccountInfo(ExternalPlatformAccountEditDTO externalPlatformAccountEditDTO);

        #region 巡检模版维护
        /// <summary>
        /// Takes an opt string beside the DTO and returns a string; SaveCheckTemplateLine takes opt
        /// the same way.
        /// </summary>
        [OperationContract]
        string SaveCheckTemplate(CheckTemplateEditDTO dto, string opt);

        [OperationContract]
        CheckTemplateEditDTO GetCheckTemplateEditDTO(string gid);

        [OperationContract]
        void DeleteCheckTemplate(string gid);

        [OperationContract]
        List<CheckTemplateQueryDTO> GetCheckTemplateQueryList(SearchParameters search);

        [OperationContract]

        List<CheckTemplateLineQueryDTO> GetCheckTemplateLineQueryList(SearchParameters search);

        /// <summary>
        /// From here to CheckTemplateConfirm, the check template line members have no
        /// OperationContract.
        /// </summary>
        void SaveCheckTemplateLine(CheckTemplateLineEditDTO lineEditDTO, string opt);

        List<AutoComplateItem> GetCheckTemplateLineSortDataSource(string gid, string projType, string guid);

        void DeleteCheckTemplateLine(string guid);

        CheckTemplateLineEditDTO GetCheckTemplateLineEditDTO(string guid);

        /// <summary>
        /// Takes all GIDs in one string; isRevert has no default.
        /// </summary>
        void CheckTemplateConfirm(string gids, bool isRevert);
        [OperationContract]
        void AutoSetCheckTemplateStatusByJob();
        #endregion
        #region Bom行批量切换
        /// <summary>
        /// Returns a list of OperationResult rather than void.
        /// </summary>
        [OperationContract]
        List<OperationResult> BatchSaveBom(List<BomEditExDTO> editExDTOs);
        #endregion

        #region 巡检模版执行
        /// <summary>
        /// Both verify operations take no arguments.
        /// </summary>
        [OperationContract]
        void VerifyDriverToUpdateStatus();
        [OperationContract]
        void VerifyTruckToUpdateStatus();
        #endregion

        /// <summary>
        /// ttid comes before a non-ref search.
        /// </summary>
        [OperationContract]
        List<BusinessUnitQueryDTO> GetQueryBusinessUnitList(string ttid, SearchParameters searchParameters);


        [OperationContract]
        void RenameAttachment(string guid, string newName);

        #region 公司网点导入
        /// <summary>
        /// Has no OperationContract.
        /// </summary>
        void SaveCompanyList(List<CompanyEditDTO> companyList);

        #endregion

        #region 危险品申报
        [OperationContract]
        DangerPackageEditDTO GetDangerPackEditDTO(string dangerPackageGid);

        [OperationContract]
        List<DangerPackageQueryDTO> GetDangerPackageList(ref SearchParameters searchParameters);

        /// <summary>
        /// 删除危包申报
        /// </summary>
        [OperationContract]
        void DeleteDangerPackages(List<string> listKey);

        [OperationContract]
        void SaveDangerPackage(DangerPackageEditDTO dangerPackDTO);

        /// <summary>
        /// Returns a string and, like SaveDangerImport below, has no OperationContract.
        /// </summary>
        string SaveDangerCopy(string gid, string copyId);

        void SaveDangerImport(DangerPackageImportDTO importDTO);
        /// <summary>
        /// ttid is optional and defaults to null; domain sits between tableName and ttid.
        /// </summary>
        [OperationContract]
        string GenNextNumStr(string tableName, string domain, string ttid = null);
        #endregion

        #region 库区转移校验
        [OperationContract]
        void SaveLocationHierarchy(LocationHierarchyDTO locationHierarchyDTO);
        #endregion

        #region 本地缓存
        /// <summary>
        /// The lookups in this region carry WcfApiLocalCache but no OperationContract, so none is a
        /// WCF operation of this contract. The street, county, city, province and country-info
        /// lists use a window of 300; the country and division lists use 180.
        /// </summary>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 300)]
        List<StreetQueryDTO> GetCacheQueryStreetList(ref SearchParameters seachParameters);


        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 300)]
        List<CountyInfoQueryDTO> GetCacheQueryCountyList(ref SearchParameters seachParameters);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 300)]
        List<CityInfoQueryDTO> GetCacheQueryCityList(ref SearchParameters seachParameters);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 300)]
        List<ProvinceInfoQueryDTO> GetCacheQueryProvinceList(ref SearchParameters seachParameters);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 300)]
        List<CountryInfoQueryDTO> GetCacheQueryCountryInfoList(ref SearchParameters seachParameters);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 180)]
        List<CountryQueryDTO> GetCacheQueryCountryList(ref SearchParameters seachParameters);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 180)]
        List<DivisionQueryDTO> GetCacheQueryDivisionList(ref SearchParameters searchParameters);
        #endregion

        #region 邮编维护
        [OperationContract]
        List<PostcodeQueryDTO> GetPostcodeList(ref SearchParameters seachParameters);

        [OperationContract]
        PostcodeEditDTO GetPostcodeEditDTO(string guid);

        [OperationContract]
        void SavePostcodeModel(PostcodeEditDTO dto);

        [OperationContract]
        void DeletePostcode(string gid);

        /// <summary>
        /// is_active is a string, not a bool.
        /// </summary>
        [OperationContract]
        void UpdatePostcodeStatus(string gid, string is_active);
        #endregion
        #region 获取公司
        /// <summary>
        /// Has no OperationContract.
        /// </summary>
        CompanyEditDTO GetCompanyEditDTO(string commpanyGid);
        #endregion
        #region 获取我的应用菜单
        [OperationContract]
        List<PrivateSysCodeQueryDTO> GetQueryMySpCodeList(ref SearchParameters searchParameters);
        #endregion

        #region 获取模块对应Kpi数据
        /// <summary>
        /// Returns one SysModule, while GetAllSystemModule below returns a list; neither has
        /// OperationContract.
        /// </summary>
        SysModule GetAllModule();
        #endregion

        #region 附件相关接口

        /// <summary>
        /// 对其他模块使用的添加附件接口
        /// 方法建议：（发送方）在事务外调用，由接口按模块保存附件，审核，优先级，标签等信息
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        void CreateAttachmentInfos(List<AttachmentModuleInfo> request);


        [OperationContract]
        AttachmentInfoEditDTO GetAttachmentInfoData(string guid);


        /// <summary>
        /// Takes an AttachmentInfoEditDTO as the filter rather than a search.
        /// </summary>
        [OperationContract]
        List<AttachmentInfoQueryDTO> GetAttachmentInfoList(AttachmentInfoEditDTO editDTO);

        #endregion

        #region 状态条相关
        /// <summary>
        /// ttid is optional and defaults to null.
        /// </summary>
        [OperationContract]
        List<StatusValueDTO> GetStatusValuesByType(string statusType, string ttid = null);

        /// <summary>
        /// 根据参数，获取状态条list
        /// PackType pack_type 包装类型
        /// IsStack is_stack 是否堆/盖
        /// TransportModel ship_mode 运输模式
        /// CseType cntrtype 港口箱型
        /// WaveConfirm wave_confirm 优先级
        /// </summary>
        /// <param name="statusType"></param>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        [OperationContract]
        List<StatusBarPara> GetStatusBarParas(string statusType, params object[] keyValue);
        #endregion

        #region 反向搜索英文名称对应的简中名称
        [OperationContract]
        Dictionary<string, string> GetSysNameConvertDictionary();

        [OperationContract]
        Dictionary<string, string> GetModuleNameConvertDictionary(string param);
        #endregion

        /// <summary>
        /// Takes and returns a list of ConvertValueItem. Has no OperationContract.
        /// </summary>
        List<ConvertValueItem> GetConvertValueStatusText(List<ConvertValueItem> properties);
        List<SysModule> GetAllSystemModule();
        #region 任务分解
        /// <summary>
        /// Returns a list of strings for a ttid and an int pageSize. Has no OperationContract.
        /// </summary>
        List<string> SplitPackageConvert(string ttid, int pageSize);
        #endregion

        #region 物料通用档任务
        void ExcuteSkuDeliveryJob(SkuDeliveryJobParameter parameter);
        #endregion

        /// <summary>
        ///取非电子序列号回单( Is_Synced='N') 
        /// </summary>
        /// <returns></returns>
        List<SerialNumberReceiptQueryDTO> GetSerialNumberReceipt(SearchParameters sp);

        #region 基础数据（公共数据 物料 承运商 货主 供应商 客户 BOM 计量单位 批次物料 商事部 商事项目）同步到配置中心任务
        /// <summary>
        /// 执行手动任务
        /// </summary>
        /// <param name="parameter">计划任务</param>
        SyncBaseDataToConfigurationJobsResult ExcuteSyncBaseDataToConfiguration(
            string ttid, SyncBaseDataToConfigurationJobsParameter parameter);
        #endregion

        /// <summary>
        /// 更新序列号sn状态记录
        /// </summary>
        /// <param name="ttid">租户id</param>
        /// <param name="SerialNOs">序列号SerialNo列表</param>
        /// <param name="IS_SYNCED">已同步：Y 默认Y="Y"</param>
        void UpdateSerialNumberReceipt(string ttid, string[] SerialNOs, string IS_SYNCED);

        #region ICabin
        /// <summary>
        /// Cached for 60, with provinceId and countryCode3ID both defaulting to null. Has no
        /// OperationContract.
        /// </summary>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<CityInfoQueryDTO> GetCityInfoList(string cityId, string provinceId = null, string countryCode3ID = null);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        ProvinceEditDTO GetCacheProvinceEditDTO(string id, string countryCode3ID = null);
        /// <summary>
        /// The attribute binds to the next declaration across the blank line, so
        /// GetCacheCountryInfoEditDTO is cached for 60, the same window as GetCountryInfoEditDTO.
        /// </summary>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]

        CountryInfoEditDTO GetCacheCountryInfoEditDTO(string countryCode3ID);
        #endregion
        #region 外部平台账号
        void SaveExternalPlatformAccount(ExternalPlatformAccountQueryDTO dto);
        #endregion
        #region 任务管理
        void CreateCommentary(CommentaryModelDTO commentaryModel);
        #endregion

        #region UDF
        /// <summary>
        /// 获取UDF资源允许自定义的字段列表(取配置)
        /// </summary>
        /// <param name="resourceKey">配置资源为类名,如 wh_asn_mst...</param>
        /// <returns></returns>
        List<UdfResourceQueryDTO> GetUdfResource(string resourceKey);
        #endregion

        #region 创建|编辑|删除PrivateSysCode
        /// <summary>
        /// isNew has no default and comes before the DTO.
        /// </summary>
        void SavePrivateSysCodeNew(bool isNew, PrivateSysCodeWithLangEditDTO editDTO);

        void DeletePrivateSysCode(string codeType, List<string> codeIds);
        #endregion
        #region 根据当前unitPrice获取当前日期的最新汇率记录
        /// <summary>
        /// Cached for 60, while GetCanUsedExchangeRateLine caches for 120.
        /// </summary>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        ExchangeRateLineQueryDTO GetExchangeRate(GetExchangeParam param);
        /// <summary>
        /// The by-id getters return lists and the by-GID getters return single rows. All six from
        /// here are cached for 60 and have no OperationContract.
        /// </summary>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<LocationQueryDTO> GetCacheLocationByID(string locationId);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        LocationQueryDTO GetCacheLocationByGID(string locationGid);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        ItemQueryDTO GetCacheItemByGID(string itemGID);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<ItemQueryDTO> GetCacheItemByID(string itemID);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<TransportModeQueryDTO> GetCacheTransportModeByID(string tmID);

        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<ServiceProviderQueryDTO> GetCacheServiceProviderByID(string spID);
        #endregion

        #region 油水进出
        [OperationContract]
        List<TtKmtOilinoutManagerQueryDTO> GetOilinoutManagerList(ref SearchParameters searchParameters);
        [OperationContract]
        void SaveOilinoutManager(TtKmtOilinoutManagerEditDTO dto);
        #endregion


        #region 供应商库位
        /// <summary>
        /// Takes one vendor GID; GetVendorLocationByPage takes a ref search instead.
        /// </summary>
        [OperationContract]
        List<VendorLocationQueryDTO> GetVendorLocationList(string vendorGID);

        [OperationContract]
        List<VendorLocationQueryDTO> GetVendorLocationByPage(ref SearchParameters searchParameters);
        #endregion

        #region 通用方法
        /// <summary>
        /// days defaults to 3.
        /// </summary>
        [OperationContract]
        void DeleteTempFile(int days = 3);

        /// <summary>
        /// The sys rule member and the attachment info update and read members have no
        /// OperationContract.
        /// </summary>
        string GetTMSSysRule(GetSysRuleParam param);

        void UpdateAttahmentInfo(AttachmentInfoEditDTO dto);
        AttachmentInfoEditDTO GetAttchmentInfoByGuid(string guid);
        #endregion

        #region 快航C2C
        [OperationContract]
        ServiceProviderInterfaceSFV2PrintQueryDTO GetServiceProviderSFV2PrintSettingDTO(string serviceProviderGid);
        #endregion
    }
}
