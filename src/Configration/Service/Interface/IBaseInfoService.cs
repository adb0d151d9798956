/*
 * Declares the WCF service contract for base configuration records: locations, customers, vendors,
 * owners, items, packs, service providers, regions, system codes, attachments and commentary. The
 * interface is partial, and the ServiceContract and ServiceKnownType attributes here also cover
 * the members in IBaseInfoService_API.cs. Only members marked OperationContract become service
 * operations; unmarked ones must still be implemented but cannot be called through a WCF client
 * channel. Many list queries take SearchParameters by ref, so WCF sends the search object back and
 * replaces the caller's variable with it. A few getters carry WcfApiLocalCache, so they can return
 * values older than the latest save.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using SCM.Contract.Configration.Common;
using SCM.Contract.Configration.DTO;
using SCM.Contract.WMS7.Model;
using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;
using SCM.Contract.Cloud;
using SCM.Configration.DTO.Jobs;
using SCM.Configration.DTO.Query;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Model;
using SCM.Configration.DTO.Other;
using SCM.Message.DTO.MsgDTO;
using SCM.Configration.DTO.Import;
using SCM.Cloud.DTO.CommonData;
using SCM.Configration.DTO.Synchronization;
using SCM.Configration.DTO.Udf;
using SCM.WMS7.DTO.Edit;
using Quantum.FrameWorkCore.WebUI.QtBarStandard;
using Quantum.FrameWorkCore.WebUI.UDF;
using SCM.Configration.DTO.Param;
using SCM.Contract.Common.TMS7;
using SCM.Contract.Common.WebWork.UserJob.Bide;
using SCM.Mobile.DTO.Query;
using Quantum.Framework.Core.StandardLib.WebUI.QtTextInputStandard;
using SCM.Mobile.DTO.Edit;
using Quantum.FrameWorkCore.FileEx;
using Quantum.FrameWorkCore.Utility;

namespace SCM.Configration.Service.Interface
{
    [ServiceContract, ServiceKnownType(typeof(string[]))]
    public partial interface IBaseInfoService
    {

        #region EF 常规弹出窗口相关方法
        /// <summary>
        /// Takes nothing and returns nothing. It is a request-reply operation, because IsOneWay is
        /// not set, so the caller still waits for the reply and a failure in the service surfaces
        /// at the call as a fault.
        /// </summary>
        [OperationContract]
        void Activeted();

        /// <summary>
        /// The parameterless form gives the caller no way to name a ttID; GetFtpInfoByTTID below
        /// returns the same FtpInfo type for an explicit one.
        /// </summary>
        [OperationContract]
        FtpInfo GetFtpInfo();
        [OperationContract]
        FtpInfo GetFtpInfoByTTID(string ttID);
        #region location 
        /// <summary>
        /// searchParameters is ref, so WCF sends the object back in the reply and assigns the
        /// returned copy to the caller's variable. Any other reference the caller kept to the
        /// original instance does not see the service's changes.
        /// </summary>
        [OperationContract]
        List<LocationQueryDTO> GetQueryLocationModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        /// <summary>
        /// The return type is written with its full namespace. With this many DTO namespaces
        /// imported, a bare name that two of them share would not compile, so keep the
        /// qualification when editing.
        /// </summary>
        [OperationContract]
        List<SCM.Mobile.DTO.Query.EquipmentTypeQueryDTO> GetEquipmentTypeListByDataInsulatePage(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Takes the same argument and returns the same row type as GetQueryLocationModeList, so
        /// callers can switch between the two without changing how they read the result.
        /// </summary>
        [OperationContract]
        List<LocationQueryDTO> GetQueryVlistLocationModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Returns the LocationEditDTO that the save members in the locationedit region accept, so
        /// a read, edit and save round trip uses one DTO type.
        /// </summary>
        [OperationContract]
        LocationEditDTO GetLocationEditDTO(string locationGID);
        /// <summary>
        /// The GID comes first and ttID second, while GetTransportModeQueryDTO and the base region
        /// put the ttid first. Both are strings, so a swapped call still compiles.
        /// </summary>
        [OperationContract]
        LocationEditDTO GetLocationEditDTOByTTID(string locationGID, string ttID);
        /// <summary>
        /// searchParameters is not ref here, so unlike the location queries above, changes the
        /// service makes to it are not returned to the caller.
        /// </summary>
        [OperationContract]
        List<LocationQueryDTO> GetLocationQueryDTOByTTID(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters, string ttID);
        /// <summary>
        /// Returns ZoneEditDTO, the type SaveZone and SaveBaseInfoByWander accept, for a batch of
        /// zone GIDs under one ttID.
        /// </summary>
        [OperationContract]
        List<ZoneEditDTO> GetZoneEditDTOByTTID(List<string> zoneGIDs, string ttID);
        /// <summary>
        /// 更新库位经纬度
        /// </summary>
        [OperationContract]
        void SavevLocationLng(string locationGID, string lng, string lat);
        /// <summary>
        /// Has no OperationContract, so it is not a service operation and a WCF client cannot call
        /// it. Like SavevLocationLng it takes lng before lat as strings, with coorType added; a
        /// swapped pair still compiles.
        /// </summary>
        void SavevLocationCoor(string locationGID, string lng, string lat, string coorType);
        #endregion

        #region transportMode
        /// <summary>
        /// GetQueryTransportModeBySqlWhere and GetTransportModeQueryDtoByPage return the same
        /// TransportModeQueryDTO rows, one from a where string and the other from a non-ref
        /// SearchParameters.
        /// </summary>
        [OperationContract]
        List<TransportModeQueryDTO> GetQueryTransportModeModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion
        #region customer
        [OperationContract]
        List<CustomerQueryDTO> GetQueryCustomerModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Keyed by customer id, not GID. GetCustomerEditDTO takes the GID and
        /// GetCustomerEditDTOByID takes the id, and all three return CustomerEditDTO.
        /// </summary>
        [OperationContract]
        CustomerEditDTO GetEditCustomerModel(string custOmerId);
        /// <summary>
        /// Neither this query nor GetQueryCustomerModeList carries WcfApiLocalCache in this
        /// contract, so no client-side cache sits in front of either. The signatures alone do not
        /// tell them apart.
        /// </summary>
        [OperationContract]
        List<CustomerQueryDTO> GetQueryCustomerModeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region warehouse
        /// <summary>
        /// Returns the same WareHouseQueryDTO rows as GetWareHouseQueryDTOList further down, and
        /// both take SearchParameters by ref.
        /// </summary>
        [OperationContract]
        List<WareHouseQueryDTO> GetQueryWareHouseModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region vendor
        [OperationContract]
        List<VendorQueryDTO> GetQueryVendorModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<VendorQueryDTO> GetQueryVendorModeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region owner
        /// <summary>
        /// Sits under the owner region but returns CustomerQueryDTO, the customer row type;
        /// GetQueryOwnerModeList returns OwnerQueryDTO.
        /// </summary>
        [OperationContract]
        List<CustomerQueryDTO> GetQueryCustomerBuModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region item

        [OperationContract]
        List<ItemQueryDTO> GetQueryItemModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Neither this member nor GetQueryItemModeListNoDataInsulate below has OperationContract,
        /// so a WCF client channel can call neither of them.
        /// </summary>
        List<ItemPackQueryDTO> GetItemPackList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        List<ItemQueryDTO> GetQueryItemModeListNoDataInsulate(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region package
        [OperationContract]
        List<PackageConvertQueryDTO> GetQueryPackageConvertModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<PackageConvertQueryDTO> GetQueryPackageConvertModeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #region 根据包装明细主档中的GID获取 包装类型 HQTY Item  UOM1 的Dictionary
        /// <summary>
        /// Result is cached on the client side with an absolute expiry of 600 (ten minutes). A pack
        /// edited within that window can still show old values.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 600)]
        Dictionary<string, string> GetPackageConvertDictionary(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Takes a search. GetPackageDetailList below takes a list of pack GIDs and
        /// GetPackageDetailDTOByGID takes a single GID; all three return PackageDetailQueryDTO
        /// rows.
        /// </summary>
        [OperationContract]
        List<PackageDetailQueryDTO> GetQueryPackageDetailConvertModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Has no OperationContract, so remote callers must use the search-based detail queries
        /// instead of this list-of-GIDs form.
        /// </summary>
        List<PackageDetailQueryDTO> GetPackageDetailList(List<string> packGids);
        [OperationContract]
        List<PackageDetailQueryDTO> GetQueryPackageDetailConvertModeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion
        #endregion

        #region loadservice
        /// <summary>
        /// The four service-provider queries in this region share one signature and return type, so
        /// calling one in place of another compiles unnoticed. None of them carries
        /// WcfApiLocalCache.
        /// </summary>
        [OperationContract]
        List<ServiceProviderQueryDTO> GetQueryServiceProviderModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<ServiceProviderQueryDTO> GetQueryServiceProviderModeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<ServiceProviderQueryDTO> GetQueryServiceProviderModeAllListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<ServiceProviderQueryDTO> GetQueryServiceProviderModeListDataInsulate(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region gloabl city
        /// <summary>
        /// 城市查询
        /// </summary>
        [OperationContract]
        List<CityQueryDTO> GetQueryNewCityModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters seachParameters);
        /// <summary>
        /// Returns CityInfoQueryDTO, a different row type from the CityQueryDTO of
        /// GetQueryNewCityModeList above. GetCacheQueryCityList in the API part returns the same
        /// type as this query.
        /// </summary>
        [OperationContract]
        List<CityInfoQueryDTO> GetCityList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters seachParameters);

        /// <summary>
        /// GetCountyByPage and GetCountyListByPage in the API part return the same
        /// CountyInfoQueryDTO rows. This query and GetCountyListByPage take the search by ref;
        /// GetCountyByPage does not.
        /// </summary>
        [OperationContract]
        List<CountyInfoQueryDTO> GetCountyList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters seachParameters);
        #endregion

        #region SpIcon
        /// <summary>
        /// Has no OperationContract, so this save is not callable over WCF; SaveAttachment and
        /// SaveAttachmentList are the attachment saves a client can call.
        /// </summary>
        void SaveAttachmentInSpIcon(AttachmentEditDTO attachmentEdit);
        #endregion

        #region street
        /// <summary>
        /// isAdd defaults to false. Defaults are copied into each caller at compile time from this
        /// declaration, so changing one here affects a caller only after that caller is rebuilt.
        /// </summary>
        void SaveStreetInfo(StreetEditDTO streetEditDTO, bool isAdd = false);
        [OperationContract]
        List<StreetQueryDTO> GetStreetList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters seachParameters);
        /// <summary>
        /// Of the street members, only GetStreetList carries OperationContract; the save, load and
        /// delete members are not callable over WCF.
        /// </summary>
        StreetEditDTO GetStreetEditDTOByGid(string gid);
        void DeleteStreet(List<string> listKey);
        #endregion
        #region province
        /// <summary>
        /// 省份查询
        /// </summary>
        [OperationContract]
        List<ProvinceQueryDTO> GetQueryNewProvinceModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters seachParameters);
        /// <summary>
        /// Returns ProvinceInfoQueryDTO, not the ProvinceQueryDTO of the query above, though both
        /// take the same ref search.
        /// </summary>
        [OperationContract]
        List<ProvinceInfoQueryDTO> GetProvinceList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters seachParameters);
        #endregion

        #region producttype
        [OperationContract]
        List<ProductTypeQueryDTO> GetQueryProductTypeModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<ProductTypeQueryDTO> GetQueryProductTypeModeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Takes ttID after a non-ref search, so the search object is not sent back as it is for
        /// the two product type queries above.
        /// </summary>
        [OperationContract]
        List<ProductTypeQueryDTO> GetProductTypeModeListByTTID(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters, string ttID);
        #endregion

        #region Zone
        [OperationContract]
        List<ZoneQueryDTO> GetQueryZoneModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region common search

        /// <summary>
        /// Takes the whole filter as one string instead of SearchParameters, so no search object
        /// comes back with the rows.
        /// </summary>
        [OperationContract]
        List<ServiceProviderQueryDTO> GetQueryServiceProviderModeListBySqlWhere(string sqlWhere);
        [OperationContract]
        List<TransportModeQueryDTO> GetQueryTransportModeBySqlWhere(string sqlWhere);
        [OperationContract]
        List<PrivateSysCodeQueryDTO> GetQueryPrivateSysCodeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<PrivateSysCodeTypeQueryDTO> GetQueryPrivateSysCodeTypeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<PublicSysCodeQueryDTO> GetQueryPublicSysCodeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Returns v_list_publicsyscodeQueryDTO, a different row type from the
        /// PublicSysCodeQueryDTO of the query above, for the same kind of search.
        /// </summary>
        [OperationContract]
        List<v_list_publicsyscodeQueryDTO> GetQueryPublicSysCodeTypeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<PlatformQueryDTO> GetPlatformQueryList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region OmsOwner
        [OperationContract]
        List<OmsOwnerQueryDTO> GetQueryOmsOwnerModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region Owner

        /// <summary>
        /// Pairs with GetQueryOwnerModeListNoCache. The customer, vendor, pack, lot template and
        /// UOM pairs follow the same pattern: both members of each pair share one signature and row
        /// type, and neither carries WcfApiLocalCache.
        /// </summary>
        [OperationContract]
        List<OwnerQueryDTO> GetQueryOwnerModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<OwnerQueryDTO> GetQueryOwnerModeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region Batch Template

        [OperationContract]
        List<LotTemplateQueryDTO> GetQueryLotTemplateModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<LotTemplateQueryDTO> GetQueryLotTemplateModeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion
        #region UOM
        [OperationContract]
        List<UomQueryDTO> GetQueryUomModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<UomQueryDTO> GetQueryUomModeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion


        #region Item
        /// <summary>
        /// Returns, keyed by item GID, the ItemEditDTO that SaveItemEditDTO, SaveItemList,
        /// BatchInsertItem and SaveItemEditFields take.
        /// </summary>
        [OperationContract]
        ItemEditDTO GetItemEditDTO(string itemGID);

        /// <summary>
        /// action defaults to SaveOrUpdate and import to false; most other saves with a SaveAction
        /// parameter use the same default.
        /// </summary>
        [OperationContract]
        void SaveItemEditDTO(ItemEditDTO itemEditDTO, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate, bool import = false);
        /// <summary>
        /// Has the same parameters and defaults as SaveItemEditDTO but no OperationContract, so a
        /// WCF client cannot save barcodes through it.
        /// </summary>
        void SaveItemBarcodeEditDTO(ItemEditDTO itemEditDTO, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate, bool import = false);
        /// <summary>
        /// Takes a list with no action or import flag and has no OperationContract. SaveItemList
        /// and BatchInsertItem are the item list saves callable over WCF.
        /// </summary>
        void SaveItemDtoList(List<ItemEditDTO> itemEditDTOs);
        /// <summary>
        /// This member, DeleteItem and DeleteItemAndSku each take one list of item GIDs. Their
        /// signatures do not tell them apart, so confirm which behaviour a caller needs before
        /// choosing.
        /// </summary>
        [OperationContract]
        void DeleteItemEditDTO(List<string> itemGIDList);
        #endregion
        #region customize
        #region others
        [OperationContract]
        void DeleteCustomer(List<string> customerGIDs);
        [OperationContract]
        CustomerEditDTO GetCustomerEditDTO(string customerGID);
        [OperationContract]
        CustomerEditDTO GetCustomerEditDTOByTTID(string customerGID, string ttID);
        /// <summary>
        /// Keyed by customer id, like GetEditCustomerModel, and returns the same CustomerEditDTO.
        /// </summary>
        [OperationContract]
        CustomerEditDTO GetCustomerEditDTOByID(string customerID);
        #endregion

        #region cache
        /// <summary>
        /// Carries WcfApiLocalCache with an absolute TimeOut of 60, a tenth of the 600 on the pack
        /// dictionary. A customer saved through SaveCustomer can therefore read back its earlier
        /// values until the entry expires. GetCustomerEditDTO carries no such attribute.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        CustomerEditDTO GetCacheCustomerEditDTO(string customerGID);
        /// <summary>
        /// Returns a list for one customer id under the same absolute cache window of 60; the list
        /// type allows several rows per id.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        List<CustomerQueryDTO> GetCacheCustomerByID(string customerID);
        #endregion

        #endregion
        #region locationedit
        /// <summary>
        /// Takes the acting userId as a separate argument, unlike the other location saves in this
        /// region.
        /// </summary>
        [OperationContract]
        void UpdateLocationEditDto(LocationEditDTO locationDto, string userId);
        [OperationContract]
        void SaveLocationModel(LocationEditDTO locationDTO);
        /// <summary>
        /// Equipment type GIDs and IDs each arrive as one string rather than a list, and isCommit
        /// defaults to true. Has no OperationContract, so it is not callable over WCF.
        /// </summary>
        void SaveLocationUsableEquipmentType(string locationGID, string equipmentTypeGIDs, string equipmentTypeIDs, bool isCommit = true);
        /// <summary>
        /// Four list saves share the signature List&lt;LocationEditDTO&gt;. In this contract the
        /// NotCheck pair differs from the other two only by name.
        /// </summary>
        [OperationContract]
        void SaveLocation(List<LocationEditDTO> locationDTOs);
        [OperationContract]
        void SaveLocationEditDtoList(List<LocationEditDTO> locationDTOs);
        [OperationContract]
        void SaveLocationListNotCheck(List<LocationEditDTO> locationDTOs);
        [OperationContract]
        void SaveLocationNotCheck(List<LocationEditDTO> locationDTOs);
        #endregion



        #region ServiceProvider
        /// <summary>
        /// Like GetCountryInfoEditDTO, but unlike most edit getters here, this getter carries
        /// WcfApiLocalCache with a TimeOut of 60. Reading it right after SaveServiceProvider can
        /// therefore return the earlier DTO.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        ServiceProviderEditDTO GetServiceProviderEditDTO(string serviceProviderGID);
        /// <summary>
        /// Keyed by service provider id rather than GID, and not cached, unlike
        /// GetServiceProviderEditDTO above.
        /// </summary>
        [OperationContract]
        ServiceProviderEditDTO GetServiceProviderByID(string serviceProviderID);

        [OperationContract]
        List<ServiceproviderTruckQueryDTO> GetQueryServiceProviderTruckList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<ServiceProviderBankQueryDTO> GetServiceProviderBankList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion
        #region TransportMode
        /// <summary>
        /// The tenant id comes first here.
        /// </summary>
        [OperationContract]
        TransportModeQueryDTO GetTransportModeQueryDTO(string ttid, string transportModeGID);
        [OperationContract]
        TransportModeEditDTO GetTransportModeEditDTO(string transportModeGID);
        /// <summary>
        /// Cached counterpart of GetTransportModeEditDTO for the same GID. After SaveTransportMode,
        /// read through the uncached one, because this one can still return the earlier DTO within
        /// its TimeOut of 60.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        TransportModeEditDTO GetCacheTransportModeEditDtoByGid(string transportModeGid);
        #endregion

        #region base Info
        /// <summary>
        /// Takes only a list with no SaveAction, so unlike SaveItemEditDTO its signature offers no
        /// update mode.
        /// </summary>
        [OperationContract]
        void BatchInsertItem(List<ItemEditDTO> itemList);
        #endregion

        #region costomer
        /// <summary>
        /// action defaults to SaveOrUpdate and IsSyncW to true; SaveVendor takes a flag of the same
        /// name with the same default.
        /// </summary>
        [OperationContract]
        void SaveCustomer(CustomerEditDTO customerDTO, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate, bool IsSyncW = true);
        /// <summary>
        /// Has the same signature and defaults as SaveCustomer, so calling one in place of the
        /// other compiles without warning.
        /// </summary>
        [OperationContract]
        void SaveCustomerNew(CustomerEditDTO customerDTO, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate, bool IsSyncW = true);
        #endregion

        #region PublicSysCode
        /// <summary>
        /// Has no OperationContract, so a WCF client cannot call this setter;
        /// GetDefaultPublicSysCodeByType below is the service operation of this region.
        /// </summary>
        void SetPublicSysCode(SetPublicSysCodeEditDTO v);
        [OperationContract]
        string GetDefaultPublicSysCodeByType(string type);
        #endregion

        #region 打包同步基础数据接口
        /// <summary>
        /// Takes zones and locations as full DTOs, items and codes only as id lists, plus one
        /// transportModeID and an optional customer that defaults to null. It returns a
        /// string-to-string dictionary. upperTTID and ttid are adjacent strings, so swapping them
        /// still compiles.
        /// </summary>
        [OperationContract]
        Dictionary<string, string> SaveBaseInfoByWander(string upperTTID, string ttid, List<ZoneEditDTO> zones, List<LocationEditDTO> locations, List<string> itemGIDs, List<string> codeIDs, string transportModeID, CustomerEditDTO customerEditDTO = null);
        #endregion

        #region Location-Customer

        /// <summary>
        /// UserFriendlyError is declared as a fault contract here and on the rest of this region. A
        /// service failure can therefore reach the client as a typed
        /// FaultException&lt;UserFriendlyError&gt; instead of an untyped fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Quantum.FrameWorkCore.ExceptionEx.UserFriendlyError))]
        List<CustomerLocationQueryDTO> GetCustomerLocations(string customerGID);

        /// <summary>
        /// The DTO arguments are not ref, so WCF does not send them back; values set during the
        /// save reach the caller only through the returned LocationEditDTO. isUpdate defaults to
        /// false.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Quantum.FrameWorkCore.ExceptionEx.UserFriendlyError))]
        LocationEditDTO SaveCustomerAndLocation(CustomerLocationEditDTO customerDTO, LocationEditDTO locationDTO, bool isUpdate = false);

        /// <summary>
        /// Each element is an object array. Through array covariance, a string[] can be stored in a
        /// List&lt;object[]&gt;, and its runtime type string[] is what the contract's
        /// ServiceKnownType(typeof(string[])) lets the serializer write in place of object[].
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Quantum.FrameWorkCore.ExceptionEx.UserFriendlyError))]
        void DeleteLocation(List<object[]> gids);

        /// <summary>
        /// searchParameters is not ref here, so the search object is not returned with the event
        /// logs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Quantum.FrameWorkCore.ExceptionEx.UserFriendlyError))]
        List<DTOEventLog> GetEventLogs(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        [FaultContract(typeof(Quantum.FrameWorkCore.ExceptionEx.UserFriendlyError))]
        void DeleteEventLogs(List<string> gids);
        #endregion

        #region 地区管理

        #region COUNTY
        /// <summary>
        /// The county get, save and delete members have no OperationContract. Over WCF, counties
        /// are read through the query operations and written through SaveCounties and
        /// SaveCountyByGenerateCode.
        /// </summary>
        CountyEditDTO GetCountyEditDTOByCode(string id);
        void SaveCountyInfo(CountyEditDTO countyDTO, bool isAdd = false);
        void DeleteCounty(List<string> listKey);
        #endregion

        #region CITY
        /// <summary>
        /// provinceID is optional and defaults to null; GetCityByID in the API part takes its
        /// province argument the same way.
        /// </summary>
        [OperationContract]
        CityEditDTO GetCityEditDTOByID(string id,string provinceID=null);
        /// <summary>
        /// Returns a single CityEditDTO from a search, not a list, while still sending the search
        /// object back by ref.
        /// </summary>
        [OperationContract]
        CityEditDTO GetCityEditDTOByPage(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// The city zone, save and delete members have no OperationContract; SaveCities is the city
        /// write callable over WCF.
        /// </summary>
        void SaveCityZone(CityEditDTO cityDTO);
        void SaveCityInfo(CityEditDTO cityDTO, bool isAdd = false);
        void DeleteCity(List<string> listKey);
        #endregion

        #region Province 
        [OperationContract]
        CityEditDTO GetCityEditDTOByCode(string id);
        /// <summary>
        /// Returns a list for one province code and has no OperationContract, unlike
        /// GetCityEditDTOByCode above, which returns one city.
        /// </summary>
        List<CityEditDTO> GetCityEditDTOByProviceCode(string id);

        /// <summary>
        /// countryCode3ID is optional and defaults to null, the same pattern as GetProvinceByID and
        /// GetCacheProvinceEditDTO in the API part.
        /// </summary>
        [OperationContract]
        ProvinceEditDTO GetProvinceEditDTOByID(string id,string countryCode3ID=null);

        [OperationContract]
        List<ProvinceQueryDTO> GetQueryProvinceModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<CityQueryDTO> GetQueryCityModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        /// <summary>
        /// Returns county_info rather than a QueryDTO like its neighbours, so the members of that
        /// type are what this operation serializes.
        /// </summary>
        [OperationContract]
        List<county_info> GetQueryCountyModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        ProvinceEditDTO GetProvinceEditDTOByCode(string id);

        /// <summary>
        /// From here to the end of the region, the province list, zone, save and delete members
        /// have no OperationContract; SaveProvinces is the province write callable over WCF.
        /// </summary>
        List<ProvinceEditDTO> GetProvinceListByCode(string id);

        void SaveProvinceZone(ProvinceEditDTO provinceDTO);

        void SaveProvince(ProvinceEditDTO provinceDTO, bool isAdd = false);

        void DeleteProvince(List<string> listKey);

        #endregion

        #endregion
        #region 互为主机  

        /// <summary>
        /// 服务提供者是否和客户互为主机
        /// </summary>
        /// <param name="ttid"></param>
        /// <param name="rttid"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(Quantum.FrameWorkCore.ExceptionEx.UserFriendlyError))]
        List<CustomerQueryDTO> CheckIsMutualByServiceProvider(string ttid, string rttid);

        /// <summary>
        /// 客户是否和服务提供者互为主机
        /// </summary> 
        [OperationContract]
        [FaultContract(typeof(Quantum.FrameWorkCore.ExceptionEx.UserFriendlyError))]
        List<ServiceProviderQueryDTO> CheckIsMutualByCustomer(string ttid, string rttid);
        #endregion 互为主机

        #region helprd xml

        /// <summary>
        /// Each of the four list saves in this region takes plain lists with no SaveAction or
        /// commit flag.
        /// </summary>
        [OperationContract]
        void SaveCustomerList(List<CustomerEditDTO> customerDTOs);

        [OperationContract]
        void SaveItemList(List<ItemEditDTO> itemEditDTOs);

        /// <summary>
        /// Pack headers and details arrive as two separate lists with no link between them in the
        /// signature. SavePackData takes one header with its own details, and CreatePackData pairs
        /// them in a dictionary.
        /// </summary>
        [OperationContract]
        void SavePackDataList(List<PackageConvertEditDTO> packageConvertEditDTOs, List<PackageDetailEditDTO> packDetailLists);

        [OperationContract]
        void SaveUomList(List<UomEditDTO> uomEditDTOs);
        #endregion

        #region 删除卡车提供者
        [OperationContract]
        void DeleteServiceProvider(List<string> listKey);
        #endregion

        #region  Attachment

        /// <summary>
        /// The search is not ref, so unlike the ref queries the search object is not sent back.
        /// </summary>
        [OperationContract]
        List<AttachmentQueryDTO> GetQueryAttachmentList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        #endregion

        /// <summary>
        /// Has no OperationContract, so this area query is not callable over WCF.
        /// </summary>
        List<ConfigrationAreaQueryDTO> GetConfigrationAreas(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        #region other
        [OperationContract]
        AttachmentQueryDTO GetAttachmentQueryDtoByPk(string guid);

        /// <summary>
        /// Deletes by one attachment guid. DeleteAttachment below keys on relatedKey and
        /// relatedType, and DeleteAttachments in a later region on a list of related keys.
        /// </summary>
        [OperationContract]
        void DeleteAttachmentByPk(string guid);

        [OperationContract]
        void SaveAttachment(AttachmentEditDTO attachmentEditDto);

        /// <summary>
        /// relatedKey and relatedType are adjacent strings, so passing them in the wrong order
        /// still compiles. The same pair appears in DeleteCommentaryAndAttchment and
        /// GetAttatchmentList.
        /// </summary>
        [OperationContract]
        void DeleteAttachment(string relatedKey, string relatedType);
        #endregion
        #endregion

        #region mark


        #region query 

        [OperationContract]
        List<CommentaryQueryDTO> GetQueryCommentaryList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        /// <summary>
        /// Returns edit DTOs, not query rows, for the lines under one commentary guid.
        /// </summary>
        [OperationContract]
        List<CommentaryLineEditDTO> GetQueryCommentaryLineList(string comGuid);

        #endregion
        #region save
        [OperationContract]
        void SaveCommentaryList(List<CommentaryEditDTO> commentaryDtos);

        [OperationContract]
        void SaveCommentary(CommentaryEditDTO commentaryEditDto);

        [OperationContract]
        void SaveCommentaryLine(CommentaryLineEditDTO commentaryLineEditDto);

        #endregion

        #endregion

        #region Attachment
        /// <summary>
        /// Takes relatedkey and relatedtype in the same order as DeleteAttachment;
        /// GetAttatchmentByQuery below takes a non-ref search instead.
        /// </summary>
        [OperationContract]
        List<AttachmentQueryDTO> GetAttatchmentList(string relatedkey, string relatedtype);
        [OperationContract]
        List<AttachmentQueryDTO> GetAttatchmentByQuery(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParams);
        /// <summary>
        /// Takes the same AttachmentModuleInfo type that CreateAttachmentInfos in the API part
        /// takes as its request items.
        /// </summary>
        [OperationContract]
        List<AttachmentInfoQueryDTO> GetAttachmentInfoByCondition(AttachmentModuleInfo moduleInfo);
        #endregion

        #region RelationTTID
        /// <summary>
        /// The search is passed by ref under the name searchParameter, so the caller's variable is
        /// replaced by the copy WCF sends back.
        /// </summary>
        [OperationContract]
        List<LocationQueryDTO> GetEmptyLatLongByTTID(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameter);

        /// <summary>
        /// isCheck is a string rather than a bool. ttid comes first, and lng still precedes lat as
        /// in SavevLocationLng.
        /// </summary>
        [OperationContract]
        void SavevLocationLngByTTID(string ttid, string locationGID, string lng, string lat, string isCheck);
        #endregion
        #region lotparr
        /// <summary>
        /// Group ids, code ids and IsSys flags arrive as three separate lists that are parallel by
        /// position only; nothing in the signature makes their lengths agree.
        /// </summary>
        [OperationContract]
        void DeleteLotAttrCode(List<string> grpID, List<string> codeID, List<string> IsSys);

        /// <summary>
        /// Returns a string and, like GetLotAttrCodeByLot below, has no OperationContract.
        /// </summary>
        string CheckLotAttrCodeGroupIdAndName(LotAttributeCodeEditDTO LotAttrCodeDTO);

        List<LotAttributeCodeEditDTO> GetLotAttrCodeByLot(string codeID);

        /// <summary>
        /// IsAdd and import both default to false.
        /// </summary>
        [OperationContract]
        void SaveLotAttrCode(LotAttributeCodeEditDTO LotAttrCodeDTO, bool IsAdd = false, bool import = false);

        #endregion

        #region Product Uom
        /// <summary>
        /// uomID and IsSys are two lists that are parallel by position only, the same pattern as
        /// DeleteLotAttrCode.
        /// </summary>
        [OperationContract]
        void DeleteUom(List<string> uomID, List<string> IsSys);

        /// <summary>
        /// Has no OperationContract; SaveUomList is the UOM save callable over WCF.
        /// </summary>
        void SaveUom(UomEditDTO UomDTO, bool IsAdd = false, bool import = false);
        #endregion

        #region PackConvert
        /// <summary>
        /// Takes one pack header with its detail list; import defaults to false.
        /// </summary>
        [OperationContract]
        void SavePackData(PackageConvertEditDTO PackDTO, List<PackageDetailEditDTO> PackDetailList, bool import = false);
        /// <summary>
        /// Keys the dictionary by PackageConvertEditDTO objects, so entries follow that type's
        /// equality. Under default reference equality, two headers with equal values are still
        /// separate keys. Has no OperationContract.
        /// </summary>
        void CreatePackData(Dictionary<PackageConvertEditDTO, List<PackageDetailEditDTO>> packDTOs);
        [OperationContract]
        void DeletePackData(List<string> Pack_GID);
        [OperationContract]
        void ServiceProviderTruckTransportCount(string spGID, string equipmentGID, int transportCount);

        #endregion

        #region Lot Template
        /// <summary>
        /// The lot template save and delete members have no OperationContract; only the lot
        /// template queries are callable over WCF.
        /// </summary>
        void SaveLotTemplateData(LotTemplateEditDTO LotDTO, List<LotTemplateDetailEditDTO> LotDetailList);

        void DeleteLotTemplateData(List<string> LotidList);
        #endregion
        /// <summary>
        /// Takes four adjacent strings. BindTenantRelation below takes the same four after an extra
        /// id, so a shifted argument list still compiles.
        /// </summary>
        [OperationContract]
        void UpdateRelationTTID(string taGID, string ttid, string relationTTID, string taType);
        #region loadService
        [OperationContract]
        void SaveServiceProvider(ServiceProviderEditDTO serviceProviderDTO, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate);
        #endregion
        #region 关系绑定

        /// <summary>
        /// Returns a string and takes id before the four strings that UpdateRelationTTID takes.
        /// </summary>
        [OperationContract]
        string BindTenantRelation(string id, string taGID, string ttid, string relationTTID, string taType);

        #endregion


        #region packconvert

        [OperationContract]
        PackageConvertEditDTO GetPackageConvertEditDTOByGID(string packGID);

        /// <summary>
        /// Same as GetPackageConvertEditDTOByGID, with an explicit ttid after the pack GID.
        /// </summary>
        [OperationContract]
        PackageConvertEditDTO GetPackageConvertEditDTOByGIDTTID(string packGID, string ttid);
        [OperationContract]
        List<PackageDetailQueryDTO> GetPackageDetailDTOByGID(string packGID);

        #endregion

        #region 通过GridView下载GridView模板
        #region LotAttrCode
        [OperationContract]
        List<LotAttributeCodeQueryDTO> GetQueryLotAttributeCodeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        /// <summary>
        /// Returns a string-to-string dictionary from a ref search with no WcfApiLocalCache, unlike
        /// GetPackageConvertDictionary.
        /// </summary>
        [OperationContract]
        Dictionary<string, string> GetQueryLotAttributeCodeGroupDic(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<LotAttributeCodeQueryDTO> GetQueryLotAttributeCodeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion
        #endregion
        #region Owner
        /// <summary>
        /// The owner DTO is fully qualified because SCM.WMS7.DTO.Edit, also imported, declares an
        /// OwnerEditDTO of its own, as BuildWMSOwners in the API part shows; a bare name would be
        /// ambiguous and would not compile.
        /// </summary>
        [OperationContract]
        void SaveOwner(SCM.Configration.DTO.Edit.OwnerEditDTO ownerDTO, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate);
        #region 供应商
        /// <summary>
        /// IsSyncW defaults to true, as in SaveCustomer.
        /// </summary>
        [OperationContract]
        void SaveVendor(VendorEditDTO vendorDTO, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate, bool IsSyncW = true);

        [OperationContract]
        void SaveVendorBatch(List<VendorEditDTO> vendorDTOList);
        #endregion
        #endregion

        #region ServiceProviderTruck   
        /// <summary>
        /// Takes a list of truck DTOs; DeleteServiceProviderTruckMst removes trucks by a list of
        /// GIDs.
        /// </summary>
        [OperationContract]
        void InsertServiceProviderTruckMst(List<ServiceProviderTruckEditDTO> sptEditDTO);
        [OperationContract]
        void DeleteServiceProviderTruckMst(List<string> itemGIDList);
        #endregion
        #region YT
        #region 站台
        /// <summary>
        /// DeletePlatform, the line save and delete, and GetPlatformLineQueryDtos have no
        /// OperationContract; the other platform members in this region do.
        /// </summary>
        [OperationContract]
        void SavePlatform(PlatformEditDTO platformDTO);
        void DeletePlatform(List<string> GIDs);
        /// <summary>
        /// The line save and delete both return a decimal, the same type DeletePlatformLine takes
        /// for line ids.
        /// </summary>
        decimal SavePlatformLine(PlatformLineEditDTO platformLineDTO);
        decimal DeletePlatformLine(string pGID, List<decimal> lineIDs);
        /// <summary>
        /// Keys the result by platform objects. WCF builds new instances on the client, so looking
        /// up a platform the client already holds matches only if that type defines value equality.
        /// </summary>
        [OperationContract]
        Dictionary<platform, List<platform_line>> GetPlatformLineByLocationGID(List<string> locationGIDs);
        [OperationContract]
        PlatformEditDTO GetPlatformByGID(string platformGID);
        [OperationContract]
        List<PlatformQueryDTO> GetPlatformQueryDtos(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Returns one line for a platform GID and a timeSegment string.
        /// </summary>
        [OperationContract]
        PlatformLineEditDTO GetPlatformLine(string platformGID, string timeSegment);
        List<PlatformLineQueryDTO> GetPlatformLineQueryDtos(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        #endregion
        #endregion


        [OperationContract]
        void DeleteCommentary(string relatedKey);

        #region Attachment2WhField
        [OperationContract]
        void SaveWhFieldSettingDetail(List<WhFieldSettingDetailEditDTO> WhFieldSettingDetailList);
        /// <summary>
        /// Takes only a table name, the same key GetWhFieldSettingDetail uses together with its
        /// ttid.
        /// </summary>
        [OperationContract]
        void RepeatWhFieldSetting(string tablename);
        #endregion

        /// <summary>
        /// The ref search is named UserSerarch; as with the other ref queries, the returned copy
        /// replaces the caller's variable.
        /// </summary>
        [OperationContract]
        List<OwnerWHQueryDTO> GetOwnerWhData(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters UserSerarch);

        #region base

        /// <summary>
        /// The four members of this region take ttid first, then a key, while
        /// GetLocationEditDTOByTTID and the other ByTTID members put it last.
        /// </summary>
        [OperationContract]
        string GetSpTypeNameByTransportMode(string ttid, string transportGid);

        [OperationContract]
        ServiceProviderEditDTO GetServiceProvicerDTO(string ttid, string gid);

        [OperationContract]
        TransportModeEditDTO GetTransportModeDTO(string ttid, string gid);

        [OperationContract]
        List<WhFieldSettingDetailEditDTO> GetWhFieldSettingDetail(string ttid, string tableName);
        #endregion
        #region 系统设置
        /// <summary>
        /// Returns void despite its Get name, so nothing comes back to the caller except faults;
        /// isCommit defaults to true.
        /// </summary>
        [OperationContract]
        void GetSysSetting(string ttID, bool isCommit = true);

        #endregion


        #region 云仓 百度 产品分类 仓库包装对象
        [OperationContract]
        string GetAddress(string defaultParameter, string version);
        /// <summary>
        /// Returns a list of ConfigrationSyncResult for the product types and has no
        /// OperationContract. SaveProductTypeList and SaveProductType are the callable saves.
        /// </summary>
        List<ConfigrationSyncResult> SaveProductTypes(List<ProductTypeEditDTO> productTypes);
        #endregion

        #region loaction,customer
        /// <summary>
        /// Takes the customer GID after the location DTO, as a separate argument.
        /// </summary>
        [OperationContract]
        void SaveCustomerLocation(CustomerLocationEditDTO cuslocdto, string customergid);


        /// <summary>
        /// Has no OperationContract, so it is not callable over WCF.
        /// </summary>
        void SendMsgOnRefreshLocatoinLat(List<string> content);
        #endregion

        #region owner,vendor,item
        [OperationContract]
        void DeleteOwner(List<string> gids);

        [OperationContract]
        void DeleteVendor(List<string> gids);

        [OperationContract]
        void DeleteItem(List<string> gids);
        /// <summary>
        /// Shares its List&lt;string&gt; signature with DeleteItem above, so the compiler will not
        /// catch a call to the wrong one.
        /// </summary>
        [OperationContract]
        void DeleteItemAndSku(List<string> itemGids);

        #endregion

        /// <summary>
        /// User ids, location GIDs and the default flag each arrive as one string, so lists must be
        /// packed into a string before the call. Has no OperationContract.
        /// </summary>
        void SaveUserLocations(string userids, string locgids, string isdefault);

        /// <summary>
        /// KeyList is an array of keys. SyncClassName is a plain string, so a misspelt name is not
        /// caught by the compiler.
        /// </summary>
        [OperationContract]
        string SyncConfigrtionInfo(string SyncClassName, string[] KeyList);

        [OperationContract]
        void SaveServiceProviderList(List<ServiceProviderEditDTO> serviceProviderDTOs);

        #region askY 相关
        /// <summary>
        /// Takes owner id and sku id, both strings, so swapping them still compiles.
        /// </summary>
        [OperationContract]
        List<LotTemplateDetailQueryDTO> GetLotTemplateList(string ownerID, string skuID);
        [OperationContract]
        List<LotAttributeCodeQueryDTO> GetLotAttributeList();
        #endregion
        [OperationContract]
        void SaveZone(List<ZoneEditDTO> zoneEditList);
        /// <summary>
        /// From here through SaveServiceProviderPaymentPlan, none of these saves or deletes has
        /// OperationContract.
        /// </summary>
        void SaveImportPlatform(PlatformImportDTO platformDTO);

        void SaveExchangeRateLine(ExchangeRateLineEditDTO exchangeRateLineDTO);

        void DeleteExchangeRateLine(List<string> GUIDs);

        void SaveCustomerReceiptPlan(CustomerReceiptPlanEditDTO customerReceiptPlanDTO);

        void SaveServiceProviderPaymentPlan(ServiceProviderPaymentPlanEditDTO serviceProviderPaymentPlanDTO);
        #region scoretemplate
        [OperationContract]
        void DeleteScoreTemplate(List<string> listKey);

        /// <summary>
        /// Here and in SaveScoreTemplateLine, saveAction has no default, unlike every other
        /// SaveAction parameter in the contract. isCommit defaults to true.
        /// </summary>
        [OperationContract]
        void SaveScoreTemplate(ScoreTemplateEditDTO itemDTO, Quantum.FrameWorkCore.EFEx.SaveAction saveAction,
            bool isCommit = true);

        [OperationContract]
        void SaveScoreTemplateLine(ScoreTemplateLineEditDTO lineEdit, Quantum.FrameWorkCore.EFEx.SaveAction saveAction, bool isCommit = true);
        #endregion
        [OperationContract]
        List<CustomerReceiptPlanQueryDTO> GetCustomerReceiptPlansByGID(string customerGID);

        [OperationContract]
        List<ServiceProviderPaymentPlanQueryDTO> GetServiceProviderPaymentPlansByGID(string serviceProviderGID);

        /// <summary>
        /// Returns a single default template and takes no argument; GetDefaultScoreTemplateByType
        /// returns a list for a given tplType.
        /// </summary>
        [OperationContract]
        ScoreTemplateDTO GetDefaultScoreTemplate();

        [OperationContract]
        List<ScoreTemplateDTO> GetDefaultScoreTemplateByType(string tplType);

        /// <summary>
        /// All five arguments are strings, zone1 and zone1Gid followed by zone2 and zone2Gid, so a
        /// shifted argument list still compiles. The same zone values apply to every GID in gids.
        /// </summary>
        [OperationContract]
        void SaveLocationDispatchZone(List<string> gids, string zone1, string zone1Gid, string zone2, string zone2Gid);
        #region customerFence
        [OperationContract]
        void SaveCustomerFence(CustomerFenceEditDTO customerFenceEditDto);

        [OperationContract]
        void SaveCustomerFenceList(List<CustomerFenceEditDTO> list);
        #endregion

        #region 客户提货急迫度
        /// <summary>
        /// The search is not ref. GetCustomerDeliveryCycleByCustomerGIds later returns the same row
        /// type for a list of customer GIDs.
        /// </summary>
        [OperationContract]
        List<CustomerDeliveryCycleQueryDTO> GetCustomerDeliveryCycleList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        void SaveCustomerDeliveryCycle(CustomerDeliveryCycleEditDTO customerDeliveryCycleEditDto);

        /// <summary>
        /// Has no OperationContract, so over WCF delivery cycles are saved one at a time through
        /// SaveCustomerDeliveryCycle.
        /// </summary>
        void SaveCustomerDeliveryCycleList(List<CustomerDeliveryCycleEditDTO> list);
        /// <summary>
        /// Carries WcfApiLocalCache with an absolute TimeOut of 120, twice the usual 60. A rate
        /// line saved through SaveExchangeRateLine may not appear here until the entry expires.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 120)]
        ExchangeRateLineQueryDTO GetCanUsedExchangeRateLine(string ruleValue, string currency, DateTime date);
        /// <summary>
        /// Uses the same window of 120 as the lookup above, with domainName added after the date.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 120)]
        ExchangeRateLineQueryDTO GetCanUsedExchangeRateLineByDomain(string ruleValue, string currency, DateTime date, string domainName);
        /// <summary>
        /// Returns all rate lines for one currency under the same window of 120.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 120)]
        List<ExchangeRateLineQueryDTO> GetAllExchangeRateLine(string currency);
        #endregion


        #region 文档模块相关接口
        /// <summary>
        /// Takes keys and a content string and returns AttachmentQueryDTO rows, like
        /// RestoreAttachment and DeleteAttachmentByGuids below.
        /// </summary>
        [OperationContract]
        List<AttachmentQueryDTO> CannelAttachment(List<string> listKey, string content);

        /// <summary>
        /// Keys on related keys plus a relatedType instead of attachment keys; content comes
        /// between them.
        /// </summary>
        [OperationContract]
        List<AttachmentQueryDTO> CannelAttachmentByRelatedKey(List<string> relatedKey, string content, string relatedType);

        [OperationContract]
        List<AttachmentQueryDTO> RestoreAttachment(List<string> listKey, string content);

        [OperationContract]
        List<AttachmentQueryDTO> DeleteAttachmentByGuids(List<string> listKey);

        [OperationContract]
        AttachmentEditDTO GetAttachmentByGID(string gid);



        #endregion

        #region  供应商库位Job

        [OperationContract]
        void InitVendorLoaction(List<string> vendorGIDs);
        #endregion

        #region 客户提货急迫度
        [OperationContract]
        List<CustomerDeliveryCycleQueryDTO> GetCustomerDeliveryCycleByCustomerGIds(List<string> customerGIds);


        #endregion

        [OperationContract]
        void SaveProductTypeList(List<ProductTypeEditDTO> productTypeEditDTOs);

        /// <summary>
        /// action defaults to SaveOrUpdate.
        /// </summary>
        [OperationContract]
        void SaveProductType(ProductTypeEditDTO productTypeEditDTO, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate);

        /// <summary>
        /// Each of the company, factory, cost center, project and warehouse list queries below
        /// takes a ref search.
        /// </summary>
        [OperationContract]
        List<CompanyQueryDTO> GetCompanyQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<FactoryQueryDTO> GetFactoryQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<CostCenterQueryDTO> GetCostCenterQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<ProjectQueryDTO> GetProjectQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<WareHouseQueryDTO> GetWareHouseQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        FactoryEditDTO GetFactoryEditDTO(string factoryGID);
        /// <summary>
        /// Takes a cost center GID. It is named the same as the type it returns, without the Get
        /// prefix of GetFactoryEditDTO above.
        /// </summary>
        [OperationContract]
        CostCenterEditDTO CostCenterEditDTO(string costCenterGID);


        #region 集装箱
        [OperationContract]
        void DeleteContainers(List<string> listKey);

        [OperationContract]
        void SaveImportContainer(ContainerImportDTO importDto);

        [OperationContract]
        List<ContainerQueryDTO> GetContainerQueryDtoList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region 节假日

        /// <summary>
        /// Takes one strholiday string rather than a search.
        /// </summary>
        [OperationContract]
        List<HolidayQueryDTO> GetHolidayQuerydtoList(string strholiday);

        #endregion

        #region 业务单元类型

        /// <summary>
        /// Takes no argument, so nothing in the call limits which cost centers it applies to;
        /// SaveCostCenterForYFJS below takes a full list.
        /// </summary>
        [OperationContract]
        void DeleteAllCostCenter();

        [OperationContract]
        void SaveCostCenterForYFJS(List<CostCenterEditDTO> dtolist);

        #endregion
        #region 部门

        [OperationContract]
        List<DepartmentQueryDTO> GetDepartmentQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        #endregion

        [OperationContract]
        void SaveProjectForYFJS(List<ProjectEditDTO> dtolist);
        /// <summary>
        /// isActive is a string here, not a bool, and one value applies to every code id in the
        /// list for a single codeType.
        /// </summary>
        [OperationContract]
        void SetPrivateSysCodeIsActive(string codeType, List<string> codeIds, string isActive);


        #region PrivateSysCodeUdf,PrivateSysCode排序

        /// <summary>
        /// isReset defaults to false.
        /// </summary>
        [OperationContract]
        void SaveUdfPrivateSysCodeSort(List<PrivateSysCodeUdfDTO> codeUdfDtos, string codeType, bool isReset = false);

        #endregion

        [OperationContract]
        void SaveCompanyForYFJS(List<CompanyEditDTO> dtolist);

        [OperationContract]
        void SaveFactoryForYFJS(List<FactoryEditDTO> dtolist);

        [OperationContract]
        void SaveWareHouseForYFJS(List<WareHouseEditDTO> dtolist);
        /// <summary>
        /// Names the field to change as a string, so a misspelt field is not caught by the
        /// compiler; one value applies to every GID. Has no OperationContract.
        /// </summary>
        void UpdateLocationField(List<string> gids, string field, string value);
        [OperationContract]
        void SaveWareHouse(WareHouseEditDTO wareHouseEdit);

        /// <summary>
        /// The tax rate save and delete have no OperationContract; GetTaxRateQueryDTOList is the
        /// tax rate member callable over WCF.
        /// </summary>
        void SaveTaxRate(TaxRateEditDTO taxRateEditDTO);

        void DeleteTaxRate(List<string> GUIDs);

        [OperationContract]
        List<TaxRateQueryDTO> GetTaxRateQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #region Business Survey
        /// <summary>
        /// action defaults to SaveOrUpdate. The audit, anti-audit, enable and disable members below
        /// each take only a key list.
        /// </summary>
        [OperationContract]
        void SaveBusiSurveyTemplate(BusiSurveyTemplateEditDTO busiSurveyTemplateEditDto, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate);

        [OperationContract]
        void DeleteBusiSurveyTemplate(List<string> listKey);

        [OperationContract]
        void AuditBusiSurveyTemplate(List<string> listKey);

        [OperationContract]
        void AntiAuditBusiSurveyTemplate(List<string> listKey);

        [OperationContract]
        void SetEnableBusiSurveyTemplate(List<string> listKey);

        [OperationContract]
        void SetDisableBusiSurveyTemplate(List<string> listKey);

        /// <summary>
        /// The signature carries one pair of dates for the whole key list, so templates that need
        /// different periods need separate calls.
        /// </summary>
        [OperationContract]
        void UpdateBusiSurveyTemplateValidity(List<string> listKey, DateTime newEffective, DateTime newExpiration);

        [OperationContract]
        void SaveBusiSurveyTemplateLine(BusiSurveyTemplateLineEditDTO busiSurveyTemplateLineEditDto);

        /// <summary>
        /// ttID, userID and gid are adjacent strings, so a swapped order still compiles.
        /// SaveBusiSurveyResult takes ttID and userID in the same order.
        /// </summary>
        [OperationContract]
        BusiSurveyTemplateEditDTO GetBusiSurveyTemplate(string ttID, string userID, string gid);

        [OperationContract]
        void SaveBusiSurveyResult(string ttID, string userID, BusiSurveyResultEditDTO resultEditDto);
        #endregion

        #region Flight
        /// <summary>
        /// In the flight region only the delete is a service operation; the import and save below
        /// have no OperationContract.
        /// </summary>
        [OperationContract]
        void DeleteFlightInfos(List<string> listKey);

        void SaveImportFlightInfo(FlightInfoImportDTO importDto);

        void SaveFlightInfo(FlightEditDTO flightEditDto);
        #endregion

        #region IChangeFiled

        #region Country
        [OperationContract]
        List<CountryCode3QueryDTO> GetQueryNewCountryModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters seachParameters);

        /// <summary>
        /// 国家查询
        /// </summary>
        [OperationContract]
        List<CountryInfoQueryDTO> GetCountryInfoList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters seachParameters);

        /// <summary>
        /// Cached for 60 under an absolute policy even though its name has no Cache prefix;
        /// GetCacheCountryInfoEditDTO in the API part uses the same window.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Absolute, TimeOut = 60)]
        CountryInfoEditDTO GetCountryInfoEditDTO(string countryCode3ID);

        /// <summary>
        /// Returns a string, takes the operation as a free string and has no OperationContract.
        /// </summary>
        string SaveCountryInfoEditDTO(CountryInfoEditDTO editDTO, string operation);

        void DeleteCountryInfo(List<string> countryCode3IDs);

        /// <summary>
        /// Applies one countryZonePsc to every country id in the list.
        /// </summary>
        [OperationContract]
        void SaveCountryZone(List<string> countryCode3IDs, string countryZonePsc);

        void SaveCountryInfoImport(CountryInfoImportDTO importDTO);
        #endregion

        #region Thermometer

        /// <summary>
        /// 保存温度计
        /// </summary>
        [OperationContract]
        string SaveThermometer(ThermometerEditDTO thermometerEditDto);

        [OperationContract]
        List<ThermometerQueryDTO> GetThermometerQueryList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        #endregion

        #region Attachment

        [OperationContract]
        void SaveAttachmentList(List<AttachmentEditDTO> attachmentList);

        #endregion

        #region PrivateSysCode

        /// <summary>
        /// SaveOrEditPrivateSysCode below takes the same list but has no OperationContract.
        /// </summary>
        [OperationContract]
        void SavePrivateSysCode(List<PrivateSysCodeWithLangEditDTO> newList);

        void SaveOrEditPrivateSysCode(List<PrivateSysCodeWithLangEditDTO> newList);

        #endregion

        #endregion

        #region WMS相关接口

        /// <summary>
        /// Each WMS builder in this region returns one string from a ref search. BuildWMSCustomer
        /// and the builders in the API part return typed lists and have no OperationContract.
        /// </summary>
        [OperationContract]
        string BuildWMSVendors(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        string BuildWMSPacks(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        string BuildWMSItems(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        string BuildWMSBoms(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        string BuildWMSSkuClass(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        #endregion

        #region 同步Id

        /// <summary>
        /// model is a plain string, so a misspelt value is not caught by the compiler; ids lists
        /// the records the call covers.
        /// </summary>
        [OperationContract]
        void SetSyncW(string model, List<string> ids);

        #endregion

        #region 若卡车

        [OperationContract]
        List<CarInfoQueryDTO> GetCarInfoModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        [OperationContract]
        List<CarAttachmentQueryDTO> GetCarAttachmentModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        #endregion


        /// <summary>
        /// fieldlist is one string, so the caller must pack the fields to write into it; id comes
        /// between the DTO and that string.
        /// </summary>
        [OperationContract]
        string SaveItemEditFields(ItemEditDTO ItemDto, string id, string fieldlist);

        [OperationContract]
        void DeleteCommentaryAndAttchment(string relatedKey, string relatedType);

        /// <summary>
        /// Takes a list of related keys with one relatedType for all of them; isCommit defaults to
        /// true.
        /// </summary>
        [OperationContract]
        void DeleteCommentaryAndAttchmentList(List<string> relatedKey, string relatedType, bool isCommit = true);

        #region 批量修改

        /// <summary>
        /// Groupid is optional and defaults to null; DataType is a free string.
        /// </summary>
        [OperationContract]
        string BatchModifyIsSyncW(List<string> gids, string DataType, List<string> Groupid = null);

        #endregion



        #region 运输方式和承运商关系
        /// <summary>
        /// None of the six relation writers in this region has OperationContract, so over WCF only
        /// the two GetAvailable queries below can be called. isdefault is a string in both save
        /// forms.
        /// </summary>
        void SaveServiceProviderTMRelaion(string spgid, string tm_gid, string isdefault);

        void DeleteServiceProviderTMRelaion(List<string> guidList);
        void SetDefaultTransportMode(string guid, string spgid);

        void SaveTransportModeSPRelaion(string spgid, string tm_gid, string isdefault);

        void DeleteTransportModeSpRelaion(List<string> guidList);

        void SetDefaultServiceProvider(string guid, string tmgid);

        [OperationContract]
        List<ServiceProvider_TMQueryDTO> GetAvailableTransport(string sp_gid);

        [OperationContract]
        List<TransportMode_SPQueryDto> GetAvailableServiceProvider(string tm_gid);
        #endregion



        /// <summary>
        /// DeleteTransportMode and BatchSaveFactory have no OperationContract.
        /// </summary>
        void DeleteTransportMode(List<string> listKey);

        void BatchSaveFactory(List<FactoryEditDTO> datas);


        [OperationContract]
        void SaveTransportMode(TransportModeEditDTO transportModeDTO, Quantum.FrameWorkCore.EFEx.SaveAction action = Quantum.FrameWorkCore.EFEx.SaveAction.SaveOrUpdate);


        /// <summary>
        /// isNcc defaults to false here and in the cost center, factory and company saves below.
        /// </summary>
        [OperationContract]
        void SaveProject(ProjectEditDTO Dto, bool isNcc = false);
        /// <summary>
        /// Takes a string array rather than the List&lt;string&gt; most deletes here use.
        /// </summary>
        [OperationContract]
        void DelProject(string[] projectGids);
        [OperationContract]
        void SaveCostCenter(CostCenterEditDTO Dto, bool isNcc = false);
        [OperationContract]
        void SaveFactory(FactoryEditDTO Dto, bool isNcc = false);
        [OperationContract]
        void SaveCompany(CompanyEditDTO Dto, bool isNcc = false);



        #region 承运商激活停用,货主停用
        /// <summary>
        /// Selects the providers through a ref search rather than a key list, with ttid first.
        /// isActive defaults to true, so deactivating requires passing false.
        /// </summary>
        [OperationContract]
        void UpdateServiceProviderActive(string ttid, ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters, bool isActive = true);

        [OperationContract]
        void UpdateItemActive(string ttid, ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters, bool isActive = true);


        [OperationContract]
        List<ServiceProviderSimpleQueryDTO> GetQueryServiceProviderSimpleModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region 客户激活停用
        [OperationContract]
        List<CustomerSimpleQueryDTO> GetQueryCustomerSimpleModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Same shape as UpdateServiceProviderActive, with isActive also defaulting to true.
        /// </summary>
        [OperationContract]
        void UpdateCustomerActiveTON(string ttid, ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters, bool isActive = true);
        #endregion

        #region 增值服务
        [OperationContract]
        void DeleteVasClass(List<string> ids);
        #endregion
        #region 新批属属性

        [OperationContract]
        bool CheckExistLotAttrCode(string groupId, string lotAttrCode);//判断批属性代码是否存在
        #endregion

        #region 物料计量单位相关
        [OperationContract]
        List<ItemMeasureQueryDTO> GetQueryItemMeasureModelList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Takes owner and item pairs as ComboxClass&lt;string, string&gt; entries and returns a
        /// list of strings.
        /// </summary>
        [OperationContract]
        List<string> CreateItemMeasure(List<ComboxClass<string, string>> owenrItems);
        /// <summary>
        /// autoSync defaults to true, and the result is a string.
        /// </summary>
        [OperationContract]
        string SaveItemMeasure(ItemMeasureEditDTO itemMeasureEditDTO, bool autoSync = true);
        #endregion
        #region 集装箱平台物料映射
        /// <summary>
        /// Returns an int and has no OperationContract.
        /// </summary>
        int SavePlatformItemMapping(PlatformItemMappingEditDTO pimDto);
        #endregion 集装箱平台物料映射

        #region 物料映射
        void SaveSkuMap(SkuMapEditDTO impData);
        #endregion
        #region 增值服务
        [OperationContract]
        List<VasClassQueryDTO> GetVasClassList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region 系统设置
        /// <summary>
        /// Returns con_sys_setting rows directly rather than a QueryDTO, and takes ttID after a
        /// non-ref search.
        /// </summary>
        [OperationContract]
        List<con_sys_setting> GetSysSettingList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters, string ttID);
        #endregion

        #region BOM
        [OperationContract]
        List<string> SaveBomList(List<BomEditDTO> bomList);
        #endregion

        #region 工时维护
        /// <summary>
        /// The working-hours saves return an int, and DeleteWorkingHours below takes all ids in one
        /// string rather than a list.
        /// </summary>
        [OperationContract]
        int SaveWorkingHours(WorkingHoursEditDTO workingHoursDto);

        [OperationContract]
        int SaveWorkingHoursDetail(WorkingHoursDetailEditDTO workingHoursDetailDto);

        [OperationContract]
        void DeleteWorkingHours(string ids);

        /// <summary>
        /// Returns void, so import results reach the caller only as faults; the two safety
        /// assessment imports below have the same shape.
        /// </summary>
        [OperationContract]
        /// 清空工时明细
        /// 根据明细已存在后 修改明细数据
        /// 导入明细判断是否已存在,更新标志改为Y
        void ImportWorkingHoursInfo(WorkingHoursImportDTO workingHoursModel);
        #endregion

        #region 安全评估
        [OperationContract]
        int SaveSafetyAssessment(SafetyAssessmentEditDTO safetyAssessmentDto);

        [OperationContract]
        int SaveSafetyAssessmentJedgmentDetail(SafetyAssessmentJudgmentDetailEditDTO safetyAssessmentJedgmentetailDto);

        [OperationContract]
        int SaveSafetyAssessmentChooseDetail(SafetyAssessmentChooseDetailEditDTO safetyAssessmentChooseDetailDto);

        /// <summary>
        /// Like DeleteWorkingHours, takes ids as one string.
        /// </summary>
        [OperationContract]
        void DeleteSafetyAssessment(string ids);

        [OperationContract]
        /// 清空评估明细
        /// 根据明细已存在后 修改明细数据
        /// 导入明细判断是否已存在,更新标志改为Y
        void ImportSafetyAssessmentJudgmentInfo(SafetyAssessmentJudgmentDetailImportDTO safetyAssessmentJudgmentDetailDTO);

        [OperationContract]
        /// 清空评估明细
        /// 根据明细已存在后 修改明细数据
        /// 导入明细判断是否已存在,更新标志改为Y
        void ImportSafetyAssessmentChooseInfo(SafetyAssessmentChooseDetailImportDTO safetyAssessmentChooseDetailDTO);
        #endregion

        #region 物料分组
        /// <summary>
        /// Has no OperationContract.
        /// </summary>
        void UpdateSkuGroup(SkuGroupDTO dto);


        #region UDF

        [OperationContract]
        Sys_FormatModel GetSysFromat(string sysId, string columnName);

        /// <summary>
        /// List form of GetSysFromat above, taking several column names for one sysId.
        /// </summary>
        [OperationContract]
        List<Sys_FormatModel> GetSysFromatList(string sysId, List<string> columnNameList);

        #endregion
        #endregion

        #region 区域管理
        [OperationContract]
        List<DistrictInfoQueryDTO> GetDistrictInfoList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters seachParameters);
        /// <summary>
        ///  删除区域信息
        /// </summary>
        [OperationContract]
        void DeleteDistrict(List<string> listKey);
        /// <summary>
        /// 区域的激活和取消激活
        /// </summary>
        [OperationContract]
        void ActiveDistrict(List<string> listKey, string isActive = "Y");
        /// <summary>
        /// 获取区域编辑页面数据
        /// </summary>
        [OperationContract]
        DistrictEditDTO GetDistrictInfo(string gid);
        /// <summary>
        /// 获取区域编辑页面明细的数据
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        [OperationContract]
        string GetDistrictDetail(string gid);
        /// <summary>
        /// 保存区域信息
        /// </summary>
        [OperationContract]
        string SaveDistruct(List<SaveData> list, string gid, string id, string name,
            string domainName, string isActive, string isUsed, string createdBy = "", Nullable<System.DateTime> createdDate = null, string updatedBy = "", Nullable<System.DateTime> updatedDate = null);
        /// <summary>
        /// 检索区域的明细信息
        /// </summary>
        [OperationContract]
        List<DistrictInfoQueryDTO> GetDistrictLocationInfoList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters,
        string countryCode, string provinceID, string cityID, string countyID);
        #endregion
        /// <summary>
        /// Returns DistrictImportDTO rows from a ref search, unlike GetDistrictInfoList, which
        /// returns DistrictInfoQueryDTO.
        /// </summary>
        [OperationContract]
        List<DistrictImportDTO> GetQueryDistrictModeList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        #region 公共方法移至此处
        /// <summary>
        /// Has no OperationContract, unlike SaveProjectItem and the region saves below.
        /// </summary>
        void SavePackage(PackageConvertEditDTO packageConvertEditDto);
        /// <summary>
        /// 保存(若存在 修改 ,不存在新增)
        /// </summary>
        [OperationContract]
        void SaveProjectItem(ProjectEditDTO dto, string createBy = "");

        #region 省市地区
        /// <summary>
        /// 保存(若存在 修改 ,不存在新增)
        /// </summary>
        [OperationContract]
        void SaveProvinces(ProvinceEditDTO param, string createBy = "");

        /// <summary>
        /// 新增城市
        /// </summary> 
        [OperationContract]
        void SaveCities(CityEditDTO param, string createBy);

        /// <summary>
        ///  新增地区
        /// </summary>
        [OperationContract]
        void SaveCounties(CountyEditDTO param, string createBy);
        /// <summary>
        /// 带编码新增地区
        /// </summary> 
        [OperationContract]
        void SaveCountyByGenerateCode(CountyEditDTO param, string createBy);
        #endregion

        #endregion

        #region 装载能力模块
        //装载能力模块
        [OperationContract]
        List<TransportPackageQueryDTO> GetTransportPackageQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion
        #region 干仓库存管理系统
        //干仓库存管理系统
        [OperationContract]
        List<TTStockAreaQueryDTO> GetTTStockAreaQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        [OperationContract]
        List<TTStockItemQueryDTO> GetTTStockItemQueryDTOList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region 根据客户ID取相应的库区OR交货点
        /// <summary>
        /// Takes a list of customer ids, while GetCustomerLocations takes one customer GID.
        /// </summary>
        [OperationContract]
        List<CustomerLocationQueryDTO> GetCustomerLocationsById(List<string> customerIds);

        #endregion

        #region 物料  
        /// <summary>
        /// WCF writes message into the reply, so the caller's out variable is set only when the
        /// call returns without a fault. SaveMaterial2 below returns nothing and has no
        /// OperationContract.
        /// </summary>
        [OperationContract]
        bool SaveMaterial(IList<SolnorenMaterialDTO> materials, out string message);

        void SaveMaterial2(IList<SolnorenMaterialDTO> materials);

        #endregion



        /// <summary>
        /// Like BatchSaveWareHouse below, this is not a service operation; SearchItems between them
        /// carries OperationContract.
        /// </summary>
        void BatchSaveCostCenter(List<CostCenterEditDTO> datas);

        [OperationContract]
        List<ItemAllQueryDTO> SearchItems(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        void BatchSaveWareHouse(List<WareHouseEditDTO> datas);

        /// <summary>
        /// guid comes before customerGID, and both are strings, so a swapped pair still compiles.
        /// </summary>
        [OperationContract]
        CustomerExchangeRateEditDTO GetCustomerRate(string guid, string customerGID);

        //根据代码 查询所有数据 但是不使用缓存 Only Use For BostRule
        [OperationContract]
        List<PrivateSysCodeQueryDTO> GetQueryPrivateSysCodeListNoCache(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        /// <summary>
        /// Neither this query nor CreateItemMeasureList below has OperationContract.
        /// </summary>
        List<ItemMeasureQueryDTO> GetQueryItemMeasureModelNoCacheList(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        List<string> CreateItemMeasureList(List<ItemMeasureEditDTO> datas);
        #region 删除附件

        [OperationContract]
        void DeleteAttachments(List<string> relatedKey, string relatedType);
        #endregion

        #region 电子保单

        #region 批属性
        List<SCM.Configration.DTO.Query.TtLfInvSerialQueryDTO> GetQueryTtLfInvSerial(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region 批备注、附件
        [OperationContract]
        List<SCM.Configration.DTO.Query.CommentaryQueryDTO> GetQueryCommentaryAndAttachmentQuery(string relatedKey, string relatedType);
        #endregion
        #endregion
        /// <summary>
        /// From here to SaveBilling, the billing period members have no OperationContract.
        /// </summary>
        List<SCM.Configration.DTO.Query.BillingPeriodQueryDTO> GetBillingPeriodList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        List<SCM.Configration.DTO.Query.BillingPeriodDetailQueryDTO> GetQueryBillingperiodDetailModelList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        SCM.Configration.DTO.Query.BillingPeriodDetailQueryDTO GetQueryBillingperiodDetailModel(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        List<SCM.Configration.DTO.Query.OwnerWHQueryDTO> GetOwnerWhList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        List<SCM.Configration.DTO.Edit.BillingPeriodEditDTO> GetBillingPeriodListByOwner(string ownerid);
        bool SaveBilling(SCM.Configration.DTO.Edit.BillingPeriodEditDTO billingPeriodEditDTO);

        #region WMS
        /// <summary>
        /// 构造WMS客户档信息
        /// </summary>
        /// <returns></returns>
        List<CustomerWMSEditDTO> BuildWMSCustomer(ref Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        #endregion

        #region APP相关
        /// <summary>
        /// Takes four strings with comfrom last; GetAppConfirm reads the agreement back by comfrom.
        /// </summary>
        [OperationContract]
        void SaveAppAgreement(string title, string content, string isActive, string comfrom);

        [OperationContract]
        void InsertAppSignRecord(AppSignRecordEditDTO appSignRecordEditDTO, string comfrom);

        [OperationContract]
        void InsertAppDocumentSignRecord(string documentGID, DateTime signDate);

        [OperationContract]
        AppAgreementEditDTO GetAppConfirm(string comfrom);
        /// <summary>
        /// Takes one accountID and a list of document GIDs.
        /// </summary>
        [OperationContract]
        List<AppSignRecordEditDTO> GetAppSignRecordConfirm(string accountID, List<string> documentGID);

        [OperationContract]
        List<AppSignRecordEditDTO> GetAppSignRecordConfirmList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);

        #endregion
    }
}
