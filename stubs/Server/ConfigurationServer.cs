// Stand-in for the configuration server: answers, from its in-memory tables, the members of
// IBaseInfoService, IDivisionService, ICountryService, IImportExportConfigService and IUdfService
// that the contract calls.
using Quantum.Framework.Core.StandardLib.Cfg;
using Quantum.Framework.ImportExport.DTO.Import;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.QtBarStandard;
using SCM.Cloud.DTO.CommonData;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Model;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.TMS7;

namespace SCM.StandIn.Server
{
    public class ConfigurationServer
    {
        private const string Public = "PUBLIC";
        private readonly DataStore store;

        public ConfigurationServer(DataStore store)
        {
            this.store = store;
        }

        /// <summary>
        /// The UDF query caches that callers asked to rebuild, as (tenant, type name).
        /// </summary>
        public List<(string Ttid, string TypeName)> RebuiltUdfQueryCaches { get; } = new List<(string, string)>();

        private static string LoginTtid => UserContext.GetLoginUser()?.TTID;

        #region system codes
        public List<PrivateSysCodeQueryDTO> GetPrivateSysCodeByCache(string codeType, string ttid)
        {
            var tenant = ttid ?? LoginTtid;
            return store.Table<PrivateSysCodeQueryDTO>().Where(x => x.CodeType == codeType && (x.TTID == Public || x.TTID == tenant)).ToList();
        }

        public List<PrivateSysCodeQueryDTO> GetAllPrivateSysCodeByCache()
        {
            return store.Table<PrivateSysCodeQueryDTO>().Where(x => x.TTID == Public || x.TTID == LoginTtid).ToList();
        }

        /// <summary>
        /// The private codes of PUBLIC and of the signed-in tenant that the search selects.
        /// </summary>
        public List<PrivateSysCodeQueryDTO> GetQueryPrivateSysCodeList(ref SearchParameters searchParameters)
        {
            return store.Query(searchParameters, GetAllPrivateSysCodeByCache());
        }

        public List<PrivateSysCodeTypeQueryDTO> GetQueryPrivateSysCodeTypeList(ref SearchParameters searchParameters) => store.Query<PrivateSysCodeTypeQueryDTO>(searchParameters);

        public List<PublicSysCodeQueryDTO> GetQueryPublicSysCodeList(ref SearchParameters searchParameters) => store.Query<PublicSysCodeQueryDTO>(searchParameters);

        public List<PublicSysCodeQueryDTO> GetCachePublicsyscodes(string codeType)
        {
            return store.Table<PublicSysCodeQueryDTO>().Where(x => x.CodeType == codeType).ToList();
        }

        /// <summary>
        /// The value of a TMS rule in the given domain, or null where the domain has none.
        /// </summary>
        public string GetTMSSysRule(GetSysRuleParam param)
        {
            return store.Table<con_sys_setting>().FirstOrDefault(x => x.RULE_ID == param.RuleID && x.DOMAIN == param.DomainName)?.RULE_VALUE;
        }

        public List<con_sys_setting> GetSysSettingList(SearchParameters searchParameters, string ttID)
        {
            return store.Query(searchParameters, store.Table<con_sys_setting>().Where(x => x.TTID == ttID));
        }
        #endregion

        #region status values and system names
        public List<StatusValueDTO> GetStatusValuesByType(string statusType, string ttid)
        {
            return store.Table<StatusValueDTO>().Where(x => x.STATUS_TYPE == statusType && (ttid == null || x.TTID == ttid)).ToList();
        }

        /// <summary>
        /// The signed-in tenant's steps of a status type; a step whose id is among the key values is the current one.
        /// </summary>
        public List<StatusBarPara> GetStatusBarParas(string statusType, object[] keyValue)
        {
            var keys = (keyValue ?? new object[0]).Select(Convert.ToString).ToList();
            return GetStatusValuesByType(statusType, LoginTtid)
                .Select(x => new StatusBarPara { STATUS_ID = x.STATUS_ID, DESCRIPTION = x.DESCRIPTION, IsCurrent = keys.Contains(x.STATUS_ID) })
                .ToList();
        }

        public List<SysModule> GetAllSystemModule() => store.Table<SysModule>().ToList();

        /// <summary>
        /// English system names to their display names.
        /// </summary>
        public Dictionary<string, string> GetSysNameConvertDictionary()
        {
            return store.Table<SysModule>().GroupBy(x => x.SysEnName).ToDictionary(g => g.Key, g => g.First().SysName);
        }

        /// <summary>
        /// English module names to their display names, within the given system or all of them.
        /// </summary>
        public Dictionary<string, string> GetModuleNameConvertDictionary(string param)
        {
            return store.Table<SysModule>().Where(x => string.IsNullOrEmpty(param) || x.SysId == param)
                .SelectMany(x => x.Modules).GroupBy(x => x.ModuleEnName).ToDictionary(g => g.Key, g => g.First().ModuleName);
        }
        #endregion

        #region geography
        public List<CountryQueryDTO> GetCacheQueryCountryList(ref SearchParameters seachParameters) => store.Query<CountryQueryDTO>(seachParameters);

        public List<CountryQueryDTO> GetCountryList(ref SearchParameters search) => store.Query<CountryQueryDTO>(search);

        public List<CountryInfoQueryDTO> GetCacheQueryCountryInfoList(ref SearchParameters seachParameters) => store.Query<CountryInfoQueryDTO>(seachParameters);

        public List<CountryInfoQueryDTO> GetCountryInfoList(ref SearchParameters seachParameters) => store.Query<CountryInfoQueryDTO>(seachParameters);

        public List<CountryCode3QueryDTO> GetQueryNewCountryModeList(ref SearchParameters seachParameters) => store.Query<CountryCode3QueryDTO>(seachParameters);

        public List<ProvinceInfoQueryDTO> GetCacheQueryProvinceList(ref SearchParameters seachParameters) => store.Query<ProvinceInfoQueryDTO>(seachParameters);

        public List<ProvinceInfoQueryDTO> GetProvinceList(ref SearchParameters seachParameters) => store.Query<ProvinceInfoQueryDTO>(seachParameters);

        public List<CityInfoQueryDTO> GetCacheQueryCityList(ref SearchParameters seachParameters) => store.Query<CityInfoQueryDTO>(seachParameters);

        public List<CountyInfoQueryDTO> GetCacheQueryCountyList(ref SearchParameters seachParameters) => store.Query<CountyInfoQueryDTO>(seachParameters);

        public List<CountyInfoQueryDTO> GetCountyByPage(SearchParameters seachParameters) => store.Query<CountyInfoQueryDTO>(seachParameters);

        public List<StreetQueryDTO> GetCacheQueryStreetList(ref SearchParameters seachParameters) => store.Query<StreetQueryDTO>(seachParameters);

        public List<StreetQueryDTO> GetStreetList(ref SearchParameters seachParameters) => store.Query<StreetQueryDTO>(seachParameters);

        public List<DivisionQueryDTO> GetCacheQueryDivisionList(ref SearchParameters searchParameters) => store.Query<DivisionQueryDTO>(searchParameters);

        /// <summary>
        /// The division of that country, level and code; an empty one where there is none.
        /// </summary>
        public DivisionEditDTO GetDivisionEditDTO(string countryCode2, int divisionLevel, string divisionCode)
        {
            return store.Table<DivisionEditDTO>().FirstOrDefault(x => x.CHAR2_CODE == countryCode2 && x.DIVISION_LEVEL == divisionLevel && x.DIVISION_CODE == divisionCode)
                ?? new DivisionEditDTO();
        }
        #endregion

        #region master data
        /// <summary>
        /// A customer user sees only its own customer.
        /// </summary>
        public List<CustomerQueryDTO> GetQueryCustomerModeList(ref SearchParameters searchParameters)
        {
            var user = UserContext.GetLoginUser();
            var rows = store.Table<CustomerQueryDTO>().Where(x => user?.UserIdentity != SCM.TMS7.DTO.Enum.UserIdentity.Customer || x.CustomerGID == user.CustomerGID);
            return store.Query(searchParameters, rows);
        }

        public List<CustomerQueryDTO> GetQueryCustomerModeListNoUserIdentityFilter(ref SearchParameters searchParameters) => store.Query<CustomerQueryDTO>(searchParameters);

        public List<CustomerQueryDTO> GetQueryCustomerBuModeList(ref SearchParameters searchParameters)
        {
            return store.Query(searchParameters, store.Table<CustomerQueryDTO>().Where(x => x.IsBU == "Y"));
        }

        public CustomerEditDTO GetCustomerEditDTO(string customerGID) => store.Table<CustomerEditDTO>().FirstOrDefault(x => x.CustomerGID == customerGID);

        public List<CustomerLocationQueryDTO> GetCustomerLocationsByPage(SearchParameters searchParameters) => store.Query<CustomerLocationQueryDTO>(searchParameters);

        /// <summary>
        /// Data isolation: a user with domains sees the items of those domains only.
        /// </summary>
        public List<ItemQueryDTO> GetQueryItemModeList(ref SearchParameters searchParameters)
        {
            var domains = UserContext.GetLoginUser()?.AllDomain;
            var rows = store.Table<ItemQueryDTO>().Where(x => domains == null || !domains.Any() || domains.Contains(x.DOMAIN));
            return store.Query(searchParameters, rows);
        }

        public List<ItemQueryDTO> GetQueryItemModeListNoDataInsulate(ref SearchParameters searchParameters) => store.Query<ItemQueryDTO>(searchParameters);

        public ItemEditDTO GetItemEditDTO(string itemGID) => store.Table<ItemEditDTO>().FirstOrDefault(x => x.ItemGID == itemGID);

        public List<LocationQueryDTO> GetQueryLocationModeList(ref SearchParameters searchParameters) => store.Query<LocationQueryDTO>(searchParameters);

        public List<OwnerQueryDTO> GetQueryOwnerModeList(ref SearchParameters searchParameters) => store.Query<OwnerQueryDTO>(searchParameters);

        public List<FactoryQueryDTO> GetFactoryQueryDTOList(ref SearchParameters searchParameters) => store.Query<FactoryQueryDTO>(searchParameters);

        public List<WareHouseQueryDTO> GetQueryWareHouseModeList(ref SearchParameters searchParameters) => store.Query<WareHouseQueryDTO>(searchParameters);

        public List<WareHouseQueryDTO> GetWareHouseQueryDTOList(ref SearchParameters searchParameters) => store.Query<WareHouseQueryDTO>(searchParameters);

        public List<DepartmentQueryDTO> GetDepartmentQueryDTOList(ref SearchParameters searchParameters) => store.Query<DepartmentQueryDTO>(searchParameters);

        public List<CompanyQueryDTO> GetCompanyQueryDTOList(ref SearchParameters searchParameters) => store.Query<CompanyQueryDTO>(searchParameters);

        public List<CostCenterQueryDTO> GetCostCenterQueryDTOList(ref SearchParameters searchParameters) => store.Query<CostCenterQueryDTO>(searchParameters);

        public List<ProjectQueryDTO> GetProjectQueryDTOList(ref SearchParameters searchParameters) => store.Query<ProjectQueryDTO>(searchParameters);

        public List<BusinessUnitQueryDTO> GetQueryBusinessUnitList(string ttid, SearchParameters searchParameters)
        {
            return store.Query(searchParameters, store.Table<BusinessUnitQueryDTO>().Where(x => x.TTID == ttid));
        }

        public List<ServiceProviderQueryDTO> GetQueryServiceProviderModeList(ref SearchParameters searchParameters) => store.Query<ServiceProviderQueryDTO>(searchParameters);

        public ServiceProviderEditDTO GetServiceProviderEditDTO(string serviceProviderGID) => store.Table<ServiceProviderEditDTO>().FirstOrDefault(x => x.ServiceProviderGID == serviceProviderGID);

        public List<TransportModeQueryDTO> GetQueryTransportModeModeList(ref SearchParameters searchParameters) => store.Query<TransportModeQueryDTO>(searchParameters);

        public TransportModeEditDTO GetCacheTransportModeEditDtoByGid(string transportModeGid) => store.Table<TransportModeEditDTO>().FirstOrDefault(x => x.TransportModeGID == transportModeGid);

        public List<PackageConvertQueryDTO> GetQueryPackageConvertModeList(ref SearchParameters searchParameters) => store.Query<PackageConvertQueryDTO>(searchParameters);

        /// <summary>
        /// Pack GIDs to pack names, from the same search as the pack list.
        /// </summary>
        public Dictionary<string, string> GetPackageConvertDictionary(ref SearchParameters searchParameters)
        {
            return store.Query<PackageConvertQueryDTO>(searchParameters).GroupBy(x => x.PackGID).ToDictionary(g => g.Key, g => g.First().PackName);
        }

        public List<ProductTypeQueryDTO> GetQueryProductTypeModeList(ref SearchParameters searchParameters) => store.Query<ProductTypeQueryDTO>(searchParameters);

        public List<LotTemplateQueryDTO> GetQueryLotTemplateModeListNoCache(ref SearchParameters searchParameters) => store.Query<LotTemplateQueryDTO>(searchParameters);

        public List<VendorQueryDTO> GetQueryVendorModeListNoCache(ref SearchParameters searchParameters) => store.Query<VendorQueryDTO>(searchParameters);

        public List<UomQueryDTO> GetQueryUomModeList(ref SearchParameters searchParameters) => store.Query<UomQueryDTO>(searchParameters);

        public List<ZoneQueryDTO> GetQueryZoneModeList(ref SearchParameters searchParameters) => store.Query<ZoneQueryDTO>(searchParameters);

        public List<LotAttributeCodeQueryDTO> GetQueryLotAttributeCodeList(ref SearchParameters searchParameters) => store.Query<LotAttributeCodeQueryDTO>(searchParameters);

        /// <summary>
        /// Group ids to group names, from the same search as the lot attribute code list.
        /// </summary>
        public Dictionary<string, string> GetQueryLotAttributeCodeGroupDic(ref SearchParameters searchParameters)
        {
            return store.Query<LotAttributeCodeQueryDTO>(searchParameters).GroupBy(x => x.GROUP_ID).ToDictionary(g => g.Key, g => g.First().GROUP_NAME);
        }

        public List<VasClassQueryDTO> GetVasClassList(SearchParameters searchParameters) => store.Query<VasClassQueryDTO>(searchParameters);
        #endregion

        #region import and UDF
        public Task<UdfImportConfigDTO> GetUdfImportConfigAsync(string configId)
        {
            return Task.FromResult(store.Table<UdfImportConfigDTO>().FirstOrDefault(x => x.ConfigId == configId));
        }

        /// <summary>
        /// The import configurations of the signed-in user's tenant.
        /// </summary>
        public Task<List<UdfImportConfigDTO>> GetAuthorizedImportConfigs()
        {
            return Task.FromResult(store.Table<UdfImportConfigDTO>().Where(x => x.TTID == LoginTtid).ToList());
        }

        public void RebuildUdfQueryCache(string ttid, string typeName)
        {
            RebuiltUdfQueryCaches.Add((ttid, typeName));
        }
        #endregion
    }
}
