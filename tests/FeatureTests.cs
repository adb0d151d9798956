/*
 * Each test builds a TestHost, which gives it an empty store and a tenant id of its own. It then
 * seeds DTO rows into that store, resolves one framework contract from the host's lifetime scope
 * and checks what the service returns, so each assertion shows which seeded rows the service reads
 * and which it leaves out.
 */
using Autofac;
using Quantum.Framework.Core.StandardLib.ActionPermissonCheck;
using Quantum.Framework.Core.StandardLib.Resource;
using Quantum.Framework.ImportExport.Abstractions.Interfaces;
using Quantum.Framework.ImportExport.DTO.Import;
using Quantum.FrameWorkCore.ExceptionEx;
using Quantum.FrameWorkCore.WebUI.UDF;
using SCM.Cloud.DTO.CommonData;
using SCM.Configration.DTO.Query;
using SCM.Contract.Configration.IService.Proxy;

namespace Backend.Tests
{
    /// <summary>
    /// The services the contract's registrars put into the host's container, each against the
    /// stand-in servers.
    /// </summary>
    public class FeatureTests
    {
        [Fact]
        public void ResourceBaseGivesModulesAndLanguagesOfTheSystemInfoService()
        {
            var host = new TestHost();
            host.Add(new ModuleKey { SysId = "CFG", ModuleId = "BaseInfo" });
            host.Add(new LanguageTypeDTO { LANGUAGE_TYPE = "zh-CN" }, new LanguageTypeDTO { LANGUAGE_TYPE = "en-US" });

            var resourceBase = host.Scope.Resolve<IResourceBase>();

            // Only one module row is seeded, so Assert.Single both checks the count and yields the
            // module to compare; languages come back in the order they were added.
            Assert.Equal("BaseInfo", Assert.Single(resourceBase.GetSysModules()).ModuleId);
            Assert.Equal(new[] { "zh-CN", "en-US" }, resourceBase.GetSysSupportLanguages());
        }

        [Fact]
        public void ConfigSysCodeServiceGivesActiveCodesOfTheTypeInTheirOrder()
        {
            var host = new TestHost();
            // Of the five rows only G and KG are expected. LB belongs to another tenant, T is
            // inactive and L is of type Size, while G's PUBLIC tenant still counts. G comes first
            // because its SORT_NO 1 is below KG's 2.
            host.Add(
                new PrivateSysCodeQueryDTO { CodeType = "Unit", CodeID = "KG", CodeName = "Kilogram", IS_ACTIVE = "Y", SORT_NO = 2, TTID = host.Ttid },
                new PrivateSysCodeQueryDTO { CodeType = "Unit", CodeID = "G", CodeName = "Gram", IS_ACTIVE = "Y", SORT_NO = 1, TTID = "PUBLIC" },
                new PrivateSysCodeQueryDTO { CodeType = "Unit", CodeID = "LB", CodeName = "Pound", IS_ACTIVE = "Y", SORT_NO = 3, TTID = "OTHER" },
                new PrivateSysCodeQueryDTO { CodeType = "Unit", CodeID = "T", CodeName = "Ton", IS_ACTIVE = "N", SORT_NO = 0, TTID = host.Ttid },
                new PrivateSysCodeQueryDTO { CodeType = "Size", CodeID = "L", CodeName = "Large", IS_ACTIVE = "Y", SORT_NO = 0, TTID = host.Ttid });
            host.Add(
                new PublicSysCodeQueryDTO { CodeType = "Mode", CodeID = "20", CodeName = "Air", IS_ACTIVE = "Y" },
                new PublicSysCodeQueryDTO { CodeType = "Mode", CodeID = "10", CodeName = "Road", IS_ACTIVE = "Y" });

            var service = host.Scope.Resolve<IConfigSysCodeService>();

            var privateCodes = service.GetPrivateCodeDetail("Unit");
            Assert.Equal(new[] { "G", "KG" }, privateCodes.Select(x => x.CodeId));
            Assert.All(privateCodes, x => Assert.True(x.IsActive && x.CodeType == "Unit"));
            // Air was added before Road yet is expected second, so the result is not in insertion
            // order; it agrees with ascending CodeID, 10 before 20.
            Assert.Equal(new[] { "Road", "Air" }, service.GetPublicCodeDetail("Mode").Select(x => x.CodeName));
        }

        [Fact]
        public async Task ExcelTemplateGetterGivesTheConfigAndTheTenantsConfigs()
        {
            var host = new TestHost();
            host.Add(
                new UdfImportConfigDTO { ConfigId = "IMP1", TTID = host.Ttid },
                new UdfImportConfigDTO { ConfigId = "IMP2", TTID = "OTHER" });

            var getter = host.Scope.Resolve<IExcelTemplateGetter>();

            // Fetching by id finds IMP2 although it belongs to tenant OTHER, whereas the
            // authorized list holds only IMP1 of the signed-in tenant.
            Assert.Equal("IMP2", (await getter.GetImportConfigAsync("IMP2")).ConfigId);
            Assert.Equal("IMP1", Assert.Single(await getter.GetAuthorizedImportConfigs()).ConfigId);
        }

        [Fact]
        public void ActionPermissonCheckGivesThePermissionMapOfTheSystem()
        {
            var host = new TestHost();
            host.Add(
                new PermissionMapDTO { SysId = "CFG", Url = "/customer/save", Prm = "CUSTOMER_EDIT" },
                new PermissionMapDTO { SysId = "TMS", Url = "/order/save", Prm = "ORDER_EDIT" });

            // The request names CFG, so the TMS row must be left out of the map.
            var map = host.Scope.Resolve<IActionPermissonCheck>().GetPermissionMap(new PermissionCheckRequest { SysId = "CFG" });

            Assert.Equal("CUSTOMER_EDIT", Assert.Single(map).Prm);
        }

        [Fact]
        public void ResourceGetterGivesTheDisplayTextOfTheKey()
        {
            var getter = new TestHost().Scope.Resolve<IResourceGetter>();

            // No resource rows are seeded, and the expected text is the key itself, with or
            // without a system and module.
            Assert.Equal("客户", getter.GetResource("客户"));
            Assert.Equal("客户", getter.GetResource("客户", "CFG", "BaseInfo"));
        }

        [Fact]
        public void BusinessExceptionFactoryKeepsMessageAndInnerException()
        {
            var factory = new TestHost().Scope.Resolve<IBusinessExceptionFactory>();
            var inner = new InvalidOperationException("row 3");

            // Assert.IsType demands the exact type, so a subclass of BusinessException would fail
            // here.
            var plain = Assert.IsType<BusinessException>(factory.NewBusinessException("bad file"));
            var wrapped = Assert.IsType<BusinessException>(factory.NewBusinessException("bad row", inner));

            Assert.Equal("bad file", plain.Message);
            Assert.Equal("bad row", wrapped.Message);
            Assert.Same(inner, wrapped.InnerException);
        }

        [Fact]
        public void UdfQueryCacheFallbackProviderAsksTheUdfServiceToRebuild()
        {
            var host = new TestHost();

            host.Scope.Resolve<IUdfQueryCacheFallbackProvider>().RebuildUdfQueryCache(host.Ttid, "CustomerQueryDTO");

            // The server records each rebuild request as a pair of tenant and DTO name; a single
            // pair shows that the provider passed the call on once with both values unchanged.
            Assert.Equal((host.Ttid, "CustomerQueryDTO"), Assert.Single(host.Server.RebuiltUdfQueryCaches));
        }
    }
}
