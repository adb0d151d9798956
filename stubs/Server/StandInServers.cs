// Starts the stand-in servers over one data store and registers each with RemoteProxy for the
// interfaces it answers.
using Quantum.Framework.Core.StandardLib.ActionPermissonCheck;
using Quantum.Framework.Core.StandardLib.Cfg;
using Quantum.Framework.Core.StandardLib.Resource;
using Quantum.Framework.ImportExport.DTO.Import;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.Cloud.DTO.CommonData;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Model;
using SCM.Configration.DTO.Query;
using SCM.Configration.Service.Interface;
using SCM.Contract.Cloud.IService;
using SCM.Contract.Mobile.IService;
using SCM.Contract.RoleManage.IService;
using SCM.Mobile.DTO.Query;
using SCM.RoleManage.DTO;

namespace SCM.StandIn.Server
{
    public static class StandInServers
    {
        /// <summary>
        /// The DTOs the servers keep tables of, by name in the data file.
        /// </summary>
        public static readonly Type[] RowTypes =
        {
            typeof(PrivateSysCodeQueryDTO), typeof(PrivateSysCodeTypeQueryDTO), typeof(PublicSysCodeQueryDTO), typeof(con_sys_setting),
            typeof(StatusValueDTO), typeof(SysModule), typeof(CountryQueryDTO), typeof(CountryInfoQueryDTO), typeof(CountryCode3QueryDTO),
            typeof(ProvinceInfoQueryDTO), typeof(CityInfoQueryDTO), typeof(CountyInfoQueryDTO), typeof(StreetQueryDTO), typeof(DivisionQueryDTO),
            typeof(DivisionEditDTO), typeof(CustomerQueryDTO), typeof(CustomerEditDTO), typeof(CustomerLocationQueryDTO), typeof(ItemQueryDTO),
            typeof(ItemEditDTO), typeof(LocationQueryDTO), typeof(OwnerQueryDTO), typeof(FactoryQueryDTO), typeof(WareHouseQueryDTO),
            typeof(DepartmentQueryDTO), typeof(CompanyQueryDTO), typeof(CostCenterQueryDTO), typeof(ProjectQueryDTO), typeof(BusinessUnitQueryDTO),
            typeof(ServiceProviderQueryDTO), typeof(ServiceProviderEditDTO), typeof(TransportModeQueryDTO), typeof(TransportModeEditDTO),
            typeof(PackageConvertQueryDTO), typeof(ProductTypeQueryDTO), typeof(LotTemplateQueryDTO), typeof(VendorQueryDTO), typeof(UomQueryDTO),
            typeof(ZoneQueryDTO), typeof(LotAttributeCodeQueryDTO), typeof(VasClassQueryDTO), typeof(UdfImportConfigDTO), typeof(ModuleKey),
            typeof(LanguageTypeDTO), typeof(PermissionMapDTO), typeof(DTOQueryDomain), typeof(WHConfigQueryDTO), typeof(EquipmentTypeQueryDTO),
            typeof(TruckMstQueryDTO)
        };

        /// <summary>
        /// Starts the servers over the store and names them to RemoteProxy; returns the
        /// configuration server.
        /// </summary>
        public static ConfigurationServer Start(DataStore store)
        {
            var configuration = new ConfigurationServer(store);
            RemoteProxy.Register<IBaseInfoService>(configuration);
            RemoteProxy.Register<IDivisionService>(configuration);
            RemoteProxy.Register<ICountryService>(configuration);
            RemoteProxy.Register<IImportExportConfigService>(configuration);
            RemoteProxy.Register<IUdfService>(configuration);
            RemoteProxy.Register<ISystemInfoService>(new SystemInfoServer(store));
            var roleManage = new RoleManageServer(store);
            RemoteProxy.Register<IPermissionService>(roleManage);
            RemoteProxy.Register<IDomainService>(roleManage);
            RemoteProxy.Register<IUserInfoService>(roleManage);
            RemoteProxy.Register<IDriverService>(new DriverServer(store));
            return configuration;
        }
    }
}
