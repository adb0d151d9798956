/*
 * Each test loads rows into a TestHost, resolves a converter by interface and compares its map,
 * flattened by Get into comma-joined "key=value" pairs in map order, with a literal. The literals
 * fix which rows each converter keeps (tenant, domain, IS_ACTIVE, customer), its order and its
 * DefaultValue entry. The builders at the bottom name every code "N" plus its ID, so "10=N10" is a
 * code with its name. Some tests change the signed-in user or the per-request data between calls,
 * and one changes the tables between two passes to show answers served from a cache.
 */
using Quantum.Framework.Core.StandardLib.Cfg;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Cloud.DTO.CommonData;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Model;
using SCM.Configration.DTO.Query;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.ConvertValue.RoleManage;
using SCM.TMS7.DTO.Enum;

namespace Backend.Tests
{
    /// <summary>
    /// Converters as a screen of the host uses them: resolved by interface from the register and
    /// asked for their code-to-text map over rows loaded into the stand-in servers.
    /// </summary>
    public class ConverterTests
    {
        /// <summary>
        /// A tenant that is neither the host's nor PUBLIC, for rows that must not show up.
        /// </summary>
        private const string OtherTtid = "T-other";

        [Fact]
        public void PrivateCodesKeepActiveTenantRowsOfTheUsersDomainsWithTheDefault()
        {
            // The third argument gives the user domain D1.
            var host = new TestHost("20", null, "D1");
            // The kept AddressType rows are Airport (0), Office (1), Depot (2, default), Home (3)
            // and Near (4, D1). Shop (other tenant), Old (inactive) and Far (domain D2) drop out
            // everywhere.
            host.Add(
                Psc("AddressType", "Home", host.Ttid, 3), Psc("AddressType", "Office", "PUBLIC", 1),
                Psc("AddressType", "Depot", host.Ttid, 2, isDefault: "Y"), Psc("AddressType", "Airport", "PUBLIC", 0),
                Psc("AddressType", "Shop", OtherTtid, 0), Psc("AddressType", "Old", host.Ttid, 0, active: "N"),
                Psc("AddressType", "Far", host.Ttid, 5, "D2"), Psc("AddressType", "Near", host.Ttid, 4, "D1"));
            // Nine tenant charge codes whose SORT_NO is their index 0 to 8. Code "10" is the
            // default.
            var charges = new[] { "10", "20", "30", "40", "N50", "N60", "S70", "S80", "S90" };
            host.Add(charges.Select((c, i) => Psc("ChargeTypePSC", c, host.Ttid, i, "D1", isDefault: c == "10" ? "Y" : null)).ToArray());
            // A PUBLIC "50" that sorts after all of them, with SORT_NO 9.
            host.Add(Psc("ChargeTypePSC", "50", "PUBLIC", 9, "D1"));
            host.Add(
                new PrivateSysCodeTypeQueryDTO { CodeType = "AddressType", GroupName = "Bcode", TTID = "PUBLIC" },
                new PrivateSysCodeTypeQueryDTO { CodeType = "AddressType", GroupName = "Acode", TTID = host.Ttid },
                new PrivateSysCodeTypeQueryDTO { CodeType = "Charge", GroupName = "Fees", TTID = host.Ttid },
                new PrivateSysCodeTypeQueryDTO { CodeType = "Secret", GroupName = "Hidden", TTID = OtherTtid });

            // The default Depot comes first, then the rest by SORT_NO: Airport 0, Office 1, Home
            // 3, Near 4, then a DefaultValue entry.
            Assert.Equal("Depot=NDepot,Airport=NAirport,Office=NOffice,Home=NHome,Near=NNear,DefaultValue=Depot", Get<IPrivateSysCodeConvert>("AddressType"));
            // The same map without Airport.
            Assert.Equal("Depot=NDepot,Office=NOffice,Home=NHome,Near=NNear,DefaultValue=Depot", Get<IAddressTypePSCConvert>("AddressType"));
            // The TMS converter keeps pure SORT_NO order with the default in third place, but
            // still adds DefaultValue.
            Assert.Equal("Airport=NAirport,Office=NOffice,Depot=NDepot,Home=NHome,Near=NNear,DefaultValue=Depot", Get<ITMSPrivateSysCodeConvert>("AddressType"));
            // AddressType has a PUBLIC and a tenant type row, and the tenant's "Acode" wins. The
            // other tenant's Secret is dropped.
            Assert.Equal("AddressType=Acode,Charge=Fees", Get<IConvertPrivateSysCodeType>());
            // Of the ten charge rows each converter keeps its own subset. This one and the invoice
            // one keep only 10 and 50.
            Assert.Equal("10=N10,50=N50,DefaultValue=10", Get<IChargeTypeConvert>());
            Assert.Equal("10=N10,50=N50,DefaultValue=10", Get<IChargeTypeByInvoiceConvert>("ChargeTypePSC"));
            // The import converter keeps 10, 40, N50, N60, S70 and the PUBLIC 50, and drops 20,
            // 30, S80 and S90.
            Assert.Equal("10=N10,40=N40,N50=NN50,N60=NN60,S70=NS70,50=N50,DefaultValue=10", Get<IImportPrivateSysCodeConvert>("ChargeTypePSC"));
            Assert.Equal("10=N10,N60=NN60,50=N50,DefaultValue=10", Get<IIncludeBaseChargeTypeConvert>());
        }

        [Fact]
        public void ChargeCodesAfterBarLoseStandardFeeWhereTheDomainRuleForbidsIt()
        {
            var host = new TestHost("20", null, "D1");
            host.Add(Psc("ChargeTypePSC", "10", host.Ttid, 1, isDefault: "Y"), Psc("ChargeTypePSC", "50", host.Ttid, 2));
            // A domain rule for D1 with value "20" that the invoice converter reads.
            host.Add(new con_sys_setting { RULE_ID = "手工附加费是否允许添加标准费", DOMAIN = "D1", RULE_VALUE = "20" });

            // Text after the bar turns the rule on: the default code 10 and the DefaultValue entry
            // drop out, leaving 50.
            Assert.Equal("50=N50", Get<IChargeTypeByInvoiceConvert>("ChargeTypePSC|manual"));
            // An empty tail after the bar leaves the full map.
            Assert.Equal("10=N10,50=N50,DefaultValue=10", Get<IChargeTypeByInvoiceConvert>("ChargeTypePSC|"));
        }

        [Theory]
        [InlineData("D1", "S1=NS1,S2=NS2,DefaultValue=S2", "S1=NS1,S2=NS2,S4=NS4,DefaultValue=S2")]
        [InlineData(null, "S1=NS1,S2=NS2,S3=NS3,S4=NS4,DefaultValue=S2", "S1=NS1,S2=NS2,S3=NS3,S4=NS4,DefaultValue=S2")]
        [InlineData("D2", "S3=NS3", "S3=NS3,S4=NS4")]
        public void DataFilterKeepsUserDomainsAndDropsBlankDomainUnlikeTmsCodes(string domain, string filtered, string tms)
        {
            // A null domain signs in a user with no domains.
            var host = new TestHost("20", null, domain == null ? new string[0] : new[] { domain });
            // S1 (D1), S2 (PUBLIC, D1, default), S3 (D2), S4 (no domain) and S5 (D1, inactive).
            host.Add(Psc("ServiceLevel", "S1", host.Ttid, 1, "D1"), Psc("ServiceLevel", "S2", "PUBLIC", 2, "D1", isDefault: "Y"),
                Psc("ServiceLevel", "S3", host.Ttid, 3, "D2"), Psc("ServiceLevel", "S4", host.Ttid, 4),
                Psc("ServiceLevel", "S5", host.Ttid, 5, "D1", active: "N"));

            // The filtered converter drops S4, which has no domain, when the user has domains. For
            // D2 the default S2 is out of reach, so no DefaultValue is added.
            Assert.Equal(filtered, Get<IConvertServiceLevel>("ServiceLevel"));
            // The TMS converter keeps the domainless S4 in every case.
            Assert.Equal(tms, Get<ITMSPrivateSysCodeConvert>("ServiceLevel"));
        }

        [Fact]
        public void CustomerUserSeesOnlyItsUsableServiceLevelsAndTransportModes()
        {
            // Signs in a customer user whose customer GID is CG1.
            var host = new TestHost(UserIdentity.Customer, "CG1");
            host.Add(Psc("ServiceLevel", "S1", "PUBLIC", 1, isDefault: "Y"), Psc("ServiceLevel", "S2", "PUBLIC", 2), Psc("ServiceLevel", "S3", host.Ttid, 3));
            // CG1 may use service levels S2 and S3 and transport mode TMG2. CG2's settings must
            // not apply.
            host.Add(new CustomerEditDTO { CustomerGID = "CG2", USABLE_SERVICE_LEVEL = "S1", USABLE_TM_GID = "TMG1" },
                new CustomerEditDTO { CustomerGID = "CG1", USABLE_SERVICE_LEVEL = "S2,S3", USABLE_TM_GID = "TMG2" });
            host.Add(new TransportModeQueryDTO { TransportModeGID = "TMG1", TransportModeID = "ROAD", PRIORITY = 1 },
                new TransportModeQueryDTO { TransportModeGID = "TMG2", TransportModeID = "AIR", PRIORITY = 2 });

            // The default S1 is not usable by CG1, so it and the DefaultValue entry are gone.
            Assert.Equal("S2=NS2,S3=NS3", Get<IConvertServiceLevel>("ServiceLevel"));
            Assert.Equal("S2=NS2,S3=NS3", Get<ITMSPrivateSysCodeConvert>("ServiceLevel"));
            Assert.Equal("TMG2=AIR", Get<ITransportModeConvert>());
        }

        [Fact]
        public void NobodySignedInGetsEmptyMapsOrNullWhereTheCodeLeavesIt()
        {
            var host = new TestHost();
            host.Add(Psc("ChargeTypePSC", "10", host.Ttid, 1), Psc("ServiceLevel", "S1", host.Ttid, 1));
            host.Add(new PrivateSysCodeTypeQueryDTO { CodeType = "ServiceLevel", GroupName = "Levels", TTID = host.Ttid });
            host.Add(new StatusValueDTO { STATUS_TYPE = "ORDER", STATUS_ID = "10", DESCRIPTION = "Open" });
            host.Add(new VasClassQueryDTO { VAS_CLASS_ID = "V1", VAS_CLASS_NAME = "Pack", IS_ACTIVE = "Y" });
            host.Add(new LotAttributeCodeQueryDTO { CODE_ID = "R", GROUP_ID = "COLOR", GROUP_NAME = "Colour", TTID = "PUBLIC" });
            host.Add(new CityInfoQueryDTO { CityID = "C1", IS_ACTIVE = "Y" });
            host.Add(new CountyInfoQueryDTO { CountyID = "K1", IS_ACTIVE = "Y" });
            host.Add(new ProvinceInfoQueryDTO { ProvinceID = "P1", IS_ACTIVE = "Y" });
            host.Add(new StreetQueryDTO { STREET_NAME = "Main", IS_ACTIVE = "Y" });
            host.Add(new CountryInfoQueryDTO { CountryCode2ID = "DE", CountryCode3ID = "DEU", CountryName = "Germany" });
            host.Add(new OwnerQueryDTO { OwnerID = "O1", OwnerName = "Alpha", IS_ACTIVE = "Y", TTID = host.Ttid });
            host.Add(new FactoryQueryDTO { FACTORY_ID = "F1", FACTORY_NAME = "Plant", IS_ACTIVE = "Y" });
            host.Add(new WareHouseQueryDTO { WAREHOUSE_ID = "W1", WAREHOUSE_NAME = "Hub", IS_ACTIVE = "Y" });
            host.Add(new DepartmentQueryDTO { DEPARTMENT_ID = "D1", DEPARTMENT_NAME = "Ops" });
            host.Add(new ServiceProviderQueryDTO { ServiceProviderGID = "SPG1", ServiceProviderID = "SP1" });
            host.Add(new TransportModeQueryDTO { TransportModeGID = "TMG1", TransportModeID = "ROAD", IS_ACTIVE = "Y", TTID = host.Ttid });
            host.Add(new PackageConvertQueryDTO { PackGID = "PG1", PackID = "PLT", PackName = "Pallet", IS_ACTIVE = "Y", IS_USED_TMS = "Y" });
            // The rows are loaded first and the user is signed out afterwards.
            UserContext.SetLoginUser(null);

            // These three converters return a null map with nobody signed in; Get would turn that
            // into null.
            Assert.Null(Resolve<IPrivateSysCodeConvert>().GetConvertDictionary("ChargeTypePSC"));
            Assert.Null(Resolve<IConverConfigurationTblCode>().GetConvertDictionary("VAS_CLASS"));
            Assert.Null(Resolve<IConvertConfigrationTblCode>().GetConvertDictionary("VAS_CLASS"));
            // These converters return an empty map with nobody signed in.
            var gated = new IConvertValue[]
            {
                Resolve<ITMSPrivateSysCodeConvert>(), Resolve<IChargeTypeConvert>(), Resolve<IChargeTypeByInvoiceConvert>(), Resolve<IImportPrivateSysCodeConvert>(),
                Resolve<IIncludeBaseChargeTypeConvert>(), Resolve<IConvertServiceLevel>(), Resolve<IConvertPrivateSysCodeType>(), Resolve<IConfigrationStatusValueConvert>(),
                Resolve<IConvertVasClassGroupId>(), Resolve<IConvertCity>(), Resolve<IConvertCounty>(), Resolve<IConvertProvince>(), Resolve<IConvertStreet>(),
                Resolve<IConvertCountryID>(), Resolve<IConvertCountryInfoCode3ID>(), Resolve<IConvertOwners>(), Resolve<IConvertConfigrationInfo>(), Resolve<IConvertFactorys>(),
                Resolve<IConvertWareHouses>(), Resolve<IConvertDepartment>(), Resolve<IServiceProviderConvert>(), Resolve<IConvertTransportMode>(),
                Resolve<ITransportModeConvert>(), Resolve<IPackageUomConvert>(), Resolve<IPackageIdUomConvert>()
            };
            // Every gated converter is asked with each parameter, including ones that match rows
            // above.
            foreach (var param in new[] { "ChargeTypePSC", "ServiceLevel", "ORDER", "OWNER", "CountryCode2ID" })
            {
                Assert.All(gated, c => Assert.Empty(c.GetConvertDictionary(param)));
            }
        }

        [Fact]
        public void SecondCallInTheSameFlowAnswersFromTheRequestOrCallCache()
        {
            var host = new TestHost();
            host.Add(new StatusValueDTO { STATUS_TYPE = "ORDER", STATUS_ID = "10", DESCRIPTION = "Open", TTID = host.Ttid },
                new StatusValueDTO { STATUS_TYPE = "ORDER", STATUS_ID = "20", DESCRIPTION = "Shipped", TTID = host.Ttid });
            host.Add(Psc("Incoterm", "FOB", host.Ttid, 1), Psc("Incoterm", "CIF", host.Ttid, 2));
            host.Add(new VasClassQueryDTO { VAS_CLASS_ID = "V1", VAS_CLASS_NAME = "Pack", IS_ACTIVE = "Y" });

            // The first pass stores these answers. The store is changed between the passes.
            Assert.Equal("10=Open,20=Shipped", Get<IConfigrationStatusValueConvert>("ORDER"));
            Assert.Equal("", Get<IConfigrationStatusValueConvert>("TASK"));
            Assert.Equal("FOB=NFOB,CIF=NCIF", Get<ITMSPrivateSysCodeConvert>("Incoterm"));
            Assert.Equal("", Get<IConvertCountryID>("CountryCode2ID"));
            Assert.Equal("V1=Pack", Get<IConverConfigurationTblCode>("VAS_CLASS"));
            // ORDER rows vanish and a TASK row appears. The codes and VAS classes are cleared, and
            // a country row is added.
            host.Store.Table<StatusValueDTO>().Clear();
            host.Add(new StatusValueDTO { STATUS_TYPE = "TASK", STATUS_ID = "10", DESCRIPTION = "Todo", TTID = host.Ttid });
            host.Store.Table<PrivateSysCodeQueryDTO>().Clear();
            host.Store.Table<VasClassQueryDTO>().Clear();
            host.Add(new CountryInfoQueryDTO { CountryCode2ID = "DE", CountryCode3ID = "DEU", CountryName = "Germany" });

            // ORDER still has both statuses, and TASK stays empty, so an empty answer is kept as
            // well.
            Assert.Equal("10=Open,20=Shipped", Get<IConfigrationStatusValueConvert>("ORDER"));
            Assert.Equal("", Get<IConfigrationStatusValueConvert>("TASK"));
            Assert.Equal("FOB=NFOB,CIF=NCIF", Get<ITMSPrivateSysCodeConvert>("Incoterm"));
            // The country converter returns the new row, so its earlier empty answer was not kept.
            Assert.Equal("DE=DE", Get<IConvertCountryID>("CountryCode2ID"));
            // This interface differs from the one asked in the first pass, yet it returns V1 with
            // the table cleared, so both share the stored answer.
            Assert.Equal("V1=Pack", Get<IConvertConfigrationTblCode>("VAS_CLASS"));
        }

        [Fact]
        public void PublicCodesKeepActiveRowsAndDropTheCodesEachScreenExcludes()
        {
            var host = new TestHost();
            // P2 is inactive but marked default, and P3 is active and default.
            host.Add(Pub("PayTerm", "P1", "Y", null), Pub("PayTerm", "P2", "N", "Y"), Pub("PayTerm", "P3", "Y", "Y"),
                Pub("ProcutTypeClassPSC", "00", "Y", null), Pub("ProcutTypeClassPSC", "HD", "Y", null),
                Pub("MercyTypeSC", "12", "Y", null), Pub("MercyTypeSC", "30", "Y", null), Pub("MercyTypeSC", "120", "Y", null), Pub("MercyTypeSC", "40", "Y", null));

            // The inactive P2 is left out and the default goes to P3.
            Assert.Equal("P1=NP1,P3=NP3,DefaultValue=P3", Get<IPublicSysCodeConvert>("PayTerm"));
            // Code 00 is dropped and HD kept.
            Assert.Equal("HD=NHD", Get<IProcutTypeClass>());
            // 12, 30 and 120 are dropped and 40 kept.
            Assert.Equal("40=N40", Get<IMercyTypeByQualityProblem>());
        }

        [Fact]
        public void GeographyConvertersListCountriesAndActiveDivisions()
        {
            var host = new TestHost();
            // CN has three rows: CHN twice (China, Zhongguo) and CHX. US has a row with a null
            // code 3.
            host.Add(Cc3("CN", "CHN", "China"), Cc3("US", "USA", "America"), Cc3("CN", "CHX", "Cathay"), Cc3("CN", "CHN", "Zhongguo"), Cc3("US", null, "Nowhere"));
            AddCountries(host);
            // P1 appears twice and P2 is inactive. The map holds P1 once.
            host.Add(new ProvinceInfoQueryDTO { ProvinceID = "P1", IS_ACTIVE = "Y" }, new ProvinceInfoQueryDTO { ProvinceID = "P2", IS_ACTIVE = "N" },
                new ProvinceInfoQueryDTO { ProvinceID = "P1", IS_ACTIVE = "Y" });
            host.Add(new CityInfoQueryDTO { CityID = "C1", IS_ACTIVE = "Y" }, new CityInfoQueryDTO { CityID = "C2", IS_ACTIVE = "N" });
            // K1's IS_ACTIVE is a lowercase "y", and the map leaves it out.
            host.Add(new CountyInfoQueryDTO { CountyID = "K1", IS_ACTIVE = "y" }, new CountyInfoQueryDTO { CountyID = "K2", IS_ACTIVE = "Y" });
            host.Add(new StreetQueryDTO { STREET_NAME = "Main", IS_ACTIVE = "Y" }, new StreetQueryDTO { STREET_NAME = "Old", IS_ACTIVE = "N" },
                new StreetQueryDTO { STREET_NAME = "Main", IS_ACTIVE = "Y" });

            // Each code 2 appears once.
            Assert.Equal("CN=CN,US=US", Get<IConvertCountry2Code>());
            // The first name wins for the duplicate CHN, and the row with a null code 3 is
            // dropped.
            Assert.Equal("CHN=China,USA=America,CHX=Cathay", Get<IConvertCountryCode3ID>());
            Assert.Equal("DE=DE,FR=FR,FX=FX", Get<IConvertCountryInfoCode2ID>());
            // FRA keeps its first name, France. The DE row with a null code 3 is dropped.
            Assert.Equal("DEU=Germany,FRA=France,DEX=Alemania", Get<IConvertCountryInfoCode3ID>());
            Assert.Equal("P1=P1", Get<IConvertProvince>());
            Assert.Equal("C1=C1", Get<IConvertCity>());
            Assert.Equal("K2=K2", Get<IConvertCounty>());
            Assert.Equal("Main=Main", Get<IConvertStreet>());
        }

        [Theory]
        [InlineData("CountryCode2ID", "FR=FR,FX=FX")]
        [InlineData("CountryCode2ID_Name", "FR=France,FX=Francia")]
        [InlineData("CountryCode3ID", "DEU=DEU,DEX=DEX")]
        [InlineData("CountryCode3ID_Name", "DEU=Germany,DEX=Alemania")]
        [InlineData("CountryCode3ID_2ID", "DEU=DE,DEX=DE")]
        [InlineData("CountryCode2ID_3ID", "FR=FRA,FX=FRA")]
        [InlineData("Unknown", "")]
        public void CountryIdModesDropCodesSharedByTwoCountries(string mode, string expected)
        {
            var host = new TestHost();
            AddCountries(host);

            Assert.Equal(expected, Get<IConvertCountryID>(mode));
        }

        [Fact]
        public void MasterDataConvertersListActiveRowsOfTheirTables()
        {
            var host = new TestHost("20", null, "D1");
            // Two active owners, added O2 first, and the inactive O3.
            host.Add(Owner("O2", "Beta", "Y", host.Ttid), Owner("O1", "Alpha", "Y", host.Ttid), Owner("O3", "Gamma", "N", host.Ttid));
            host.Add(new FactoryQueryDTO { FACTORY_ID = "F1", FACTORY_NAME = "Plant", IS_ACTIVE = "Y" }, new FactoryQueryDTO { FACTORY_ID = "F2", FACTORY_NAME = "Shed", IS_ACTIVE = "N" });
            host.Add(new WareHouseQueryDTO { WAREHOUSE_ID = "W1", WAREHOUSE_NAME = "Hub", IS_ACTIVE = "Y" }, new WareHouseQueryDTO { WAREHOUSE_ID = "W2", WAREHOUSE_NAME = "Barn", IS_ACTIVE = "N" });
            host.Add(new DepartmentQueryDTO { DEPARTMENT_ID = "D2", DEPARTMENT_NAME = "Sales" }, new DepartmentQueryDTO { DEPARTMENT_ID = "D1", DEPARTMENT_NAME = "Ops" });
            host.Add(new ServiceProviderQueryDTO { ServiceProviderGID = "SPG2", ServiceProviderID = "SP2", ServiceProviderName = "Swift" },
                new ServiceProviderQueryDTO { ServiceProviderGID = "SPG3", ServiceProviderID = "SP3", ServiceProviderName = "Zoom" },
                new ServiceProviderQueryDTO { ServiceProviderGID = "SPG1", ServiceProviderID = "SP1", ServiceProviderName = "Acme" });
            host.Add(Tm("TMG1", "ROAD", "Y", host.Ttid, 2, "D1"), Tm("TMG2", "AIR", "Y", host.Ttid, 1, "D1"), Tm("TMG3", "SEA", "N", host.Ttid, 3, "D1"),
                Tm("TMG4", "RAIL", "Y", OtherTtid, 3, "D1"), Tm("TMG5", "PIPE", "Y", host.Ttid, 3, "D2"));
            host.Add(Pack("PG1", "PLT", "Pallet", "Y", "Y", 2), Pack("PG2", "CTN", "Carton", "Y", "Y", 1), Pack("PG3", "BOX", "Box", "Y", "N", 0), Pack("PG4", "BAG", "Bag", "N", "Y", 0));

            // The map keeps insertion order, O2 before O1.
            Assert.Equal("O2=Beta,O1=Alpha", Get<IConvertOwners>());
            // The other tenant's owner is added only after the IConvertOwners check.
            host.Add(Owner("O0", "Other", "Y", OtherTtid));
            // This map is sorted by ID and leaves out the other tenant's O0.
            Assert.Equal("O1=Alpha,O2=Beta", Get<IConvertConfigrationInfo>("OWNER"));
            // There are no customer rows, so the map is empty.
            Assert.Equal("", Get<IConvertConfigrationInfo>("CUSTOMER"));
            Assert.Equal("F1=Plant", Get<IConvertFactorys>());
            Assert.Equal("W1=Hub", Get<IConvertWareHouses>());
            Assert.Equal("D1=Ops,D2=Sales", Get<IConvertDepartment>());
            // Sorted by GID, each value is the ID with the name in brackets.
            Assert.Equal("SPG1=SP1(Acme),SPG2=SP2(Swift),SPG3=SP3(Zoom)", Get<IServiceProviderConvert>());
            // "page@2" limits the map to the first two entries.
            Assert.Equal("SPG1=SP1(Acme),SPG2=SP2(Swift)", Get<IServiceProviderConvert>("page@2"));
            // Only active, own-tenant D1 modes are kept, ordered by PRIORITY: AIR (1), then ROAD
            // (2). SEA is inactive, RAIL belongs to another tenant, and PIPE is in D2.
            Assert.Equal("TMG2=AIR,TMG1=ROAD", Get<IConvertTransportMode>());
            // Only active packages used for TMS are kept, by PRIORITY: Carton (1), then Pallet
            // (2). Box is not used for TMS and Bag is inactive.
            Assert.Equal("PG2=Carton,PG1=Pallet", Get<IPackageUomConvert>());
            Assert.Equal("PG2=CTN,PG1=PLT", Get<IPackageIdUomConvert>());
        }

        [Fact]
        public void LotAttributeAndVasClassConvertersListCodesGroupsAndSteps()
        {
            var host = new TestHost();
            // Red is PUBLIC, Blue and Small belong to the host, and Round belongs to another
            // tenant.
            host.Add(Lot("R", "Red", "COLOR", "Colour", "PUBLIC"), Lot("B", "Blue", "COLOR", "Colour", host.Ttid),
                Lot("S", "Small", "SIZE", "Size", host.Ttid), Lot("R", "Round", "SHAPE", "Shape", OtherTtid));
            host.Add(new VasClassQueryDTO { VAS_CLASS_ID = "V2", VAS_CLASS_NAME = "Label", IS_ACTIVE = "Y", SEQ_NO = 2 },
                new VasClassQueryDTO { VAS_CLASS_ID = "V1", VAS_CLASS_NAME = "Pack", IS_ACTIVE = "Y", SEQ_NO = 1 },
                new VasClassQueryDTO { VAS_CLASS_ID = "V3", VAS_CLASS_NAME = "Old", IS_ACTIVE = "N", SEQ_NO = 0 });

            // COLOR gives Blue and Red sorted by code. The other tenant's R is ignored.
            Assert.Equal("B=Blue,R=Red", Get<IConvertLotAttributeCode>("COLOR"));
            // An empty group gives every visible code.
            Assert.Equal("B=Blue,R=Red,S=Small", Get<IConvertLotAttributeCode>(""));
            // The filter "SI" matches only the SIZE group.
            Assert.Equal("SIZE=Size", Get<IConvertLotAttributeCodeGroup>("SI"));
            Assert.Equal("B=Blue,R=Red,S=Small", Get<IConvertLotAttributeCodeInGroup>("COLOR,SIZE"));
            // A PUBLIC SIZE row with another group name is added. The map after it still names
            // SIZE as Size, one entry per group.
            host.Add(Lot("S", "Small", "SIZE", "Dimension", "PUBLIC"));
            Assert.Equal("COLOR=Colour,SIZE=Size", Get<IConvertVasClassGroupId>());
            // Active classes only, in SEQ_NO order: V1 (1), then V2 (2).
            Assert.Equal("V1=Pack,V2=Label", Get<IConvertConfigrationTblCode>("VAS_CLASS"));
            Assert.Equal("", Get<IConvertConfigrationTblCode>("OTHER"));
            // The two fixed Assemble and Dissemble entries come before the VAS classes.
            Assert.Equal("Assemble=组装,Dissemble=拆装,V1=Pack,V2=Label", Get<IConvertManufactureProcesses>());
            // The per-request "MANUFACTURE_REQUIRED_TYPE_SC" value picks the entries: Outbound
            // drops the fixed pair, and Assemble keeps only its own entry.
            PerRequestData.SetValue("MANUFACTURE_REQUIRED_TYPE_SC", "Outbound");
            Assert.Equal("V1=Pack,V2=Label", Get<IConvertManufactureProcesses>());
            PerRequestData.SetValue("MANUFACTURE_REQUIRED_TYPE_SC", "Assemble");
            Assert.Equal("Assemble=组装", Get<IConvertManufactureProcesses>());
        }

        [Fact]
        public void ServiceBuiltMapsAndStatusBarComeFromTheServer()
        {
            var host = new TestHost();
            host.Add(new StatusValueDTO { STATUS_TYPE = "ORDER", STATUS_ID = "10", DESCRIPTION = "Open", TTID = host.Ttid },
                new StatusValueDTO { STATUS_TYPE = "ORDER", STATUS_ID = "30", DESCRIPTION = "Lost", TTID = OtherTtid },
                new StatusValueDTO { STATUS_TYPE = "TASK", STATUS_ID = "10", DESCRIPTION = "Todo", TTID = host.Ttid },
                new StatusValueDTO { STATUS_TYPE = "TASK", STATUS_ID = "20", DESCRIPTION = "Done", TTID = host.Ttid },
                new StatusValueDTO { STATUS_TYPE = "TASK", STATUS_ID = "15", DESCRIPTION = "Held", TTID = OtherTtid });
            host.Add(new SysModule { SysId = "TMS", SysName = "Transport", SysEnName = "TMS", Modules = { Module("M1", "Orders", "Order"), Module("M2", "Bills", "Bill") } },
                new SysModule { SysId = "WMS", SysName = "Warehouse", SysEnName = "WMS", Modules = { Module("M1", "Stock orders", "StockOrder"), Module("M3", "Stock", "Stock") } });

            // Only the own-tenant ORDER status is shown.
            Assert.Equal("10=Open", Get<IConfigrationStatusValueConvert>("ORDER"));
            // Asks for the TASK bar with 20 as the current status.
            var bar = Resolve<IConfigrationStatusBarConvert>().GetStatusBarParas("TASK", "20");
            // The other tenant's 15 is left out, and only 20 is flagged current.
            Assert.Equal("10:Todo:False,20:Done:True", string.Join(",", bar.Select(b => $"{b.STATUS_ID}:{b.DESCRIPTION}:{b.IsCurrent}")));
            Assert.Equal("TMS=Transport,WMS=Warehouse", Get<IConvertSysName>());
            // The WMS modules, keyed by English name.
            Assert.Equal("StockOrder=Stock orders,Stock=Stock", Get<IConvertModuleName>("WMS"));
            // Modules of every system by ID. M1 appears once, named Orders from TMS, the first
            // system.
            Assert.Equal("M1=Orders,M2=Bills,M3=Stock", Get<IConvertAttachmentModuleName>());
        }

        [Fact]
        public void FixedListsGiveTheirLiteralCodes()
        {
            // These maps need no rows; each is compared with its literal code list.
            Assert.Equal("10=附件,20=评论,30=图标", Get<IConvertAttachmentFrom>());
            Assert.Equal("10=开放,20=取消", Get<IConvertAttachmentStatus>());
            Assert.Equal("10=货物,20=包装,30=从段包装主段货品", Get<IConvertCustomerPODRule>());
            Assert.Equal("0=星期天,1=星期一,2=星期二,3=星期三,4=星期四,5=星期五,6=星期六", Get<IConvertDayOfWeek>());
            Assert.Equal("10=%RH", Get<IConvertHumidityUnit>());
            Assert.Equal("10=签收附件,20=回单附件", Get<IConvertPodAttachment>());
            Assert.Equal("1=天,2=小时", Get<IConvertTimeUnit>());
            Assert.Equal("D=天,H=小时", Get<ITimeLinessUOMConvert>());
            Assert.Equal("10=不需要,20=需要,30=需要且包含凭证", Get<IIsCheckContainerConvert>());
        }

        [Fact]
        public void EnumConvertersNameMembersAndStripTheDescriptionPrefix()
        {
            Assert.Equal("Province=省,City=市,County=区县,Street=街道", Get<IConvertEnumCode>("DivisionLevel"));
            // The lowercase "divisionlevel" still finds the enum, and these keys are its numeric
            // values.
            Assert.Equal("1=省,2=市,3=区县,4=街道", Get<IConvertEnumValue>("divisionlevel"));
            Assert.Equal("", Get<IConvertEnumCode>("NoSuchEnum"));
            Assert.Equal("DCToCustomerID=DCToCustomerID", Get<IOrgChangeValidation>());
            Assert.Equal("Customer=客户,Owner=货主,Item=商品,Location=地址,ServiceProvider=承运商", Get<IConvertLogModule>());
        }

        private static T Resolve<T>() => ConvertValueRegister.ResolveConvertValue<T>();

        /// <summary>
        /// Joins the map in its own enumeration order, and keeps a null map as null so tests can
        /// tell null from empty.
        /// </summary>
        private static string Get<T>(string param = null) where T : IConvertValue
        {
            var map = Resolve<T>().GetConvertDictionary(param);
            return map == null ? null : string.Join(",", map.Select(x => x.Key + "=" + x.Value));
        }

        /// <summary>
        /// Gives each code the name "N" plus its ID. By default it is active, has no domain and is
        /// not the default.
        /// </summary>
        private static PrivateSysCodeQueryDTO Psc(string type, string id, string ttid, int sort, string domain = null, string active = "Y", string isDefault = null)
        {
            return new PrivateSysCodeQueryDTO { CodeType = type, CodeID = id, CodeName = "N" + id, TTID = ttid, SORT_NO = sort, DOMAIN = domain, IS_ACTIVE = active, IS_DEFAULT = isDefault };
        }

        private static PublicSysCodeQueryDTO Pub(string type, string id, string active, string isDefault)
        {
            return new PublicSysCodeQueryDTO { CodeType = type, CodeID = id, CodeName = "N" + id, IS_ACTIVE = active, ISDEFAULT = isDefault };
        }

        private static CountryCode3QueryDTO Cc3(string code2, string code3, string name)
        {
            return new CountryCode3QueryDTO { CountryCode2ID = code2, CountryCode3ID = code3, CountryName = name };
        }

        /// <summary>
        /// DE appears on three rows (DEU, DEX, null) and FRA on two (FR, FX). The country-mode test
        /// depends on these overlaps.
        /// </summary>
        private static void AddCountries(TestHost host)
        {
            host.Add(new CountryInfoQueryDTO { CountryCode2ID = "DE", CountryCode3ID = "DEU", CountryName = "Germany" },
                new CountryInfoQueryDTO { CountryCode2ID = "FR", CountryCode3ID = "FRA", CountryName = "France" },
                new CountryInfoQueryDTO { CountryCode2ID = "DE", CountryCode3ID = "DEX", CountryName = "Alemania" },
                new CountryInfoQueryDTO { CountryCode2ID = "FX", CountryCode3ID = "FRA", CountryName = "Francia" },
                new CountryInfoQueryDTO { CountryCode2ID = "DE", CountryCode3ID = null, CountryName = "Deutschland" });
        }

        private static OwnerQueryDTO Owner(string id, string name, string active, string ttid)
        {
            return new OwnerQueryDTO { OwnerID = id, OwnerName = name, IS_ACTIVE = active, TTID = ttid };
        }

        private static TransportModeQueryDTO Tm(string gid, string id, string active, string ttid, int priority, string domain)
        {
            return new TransportModeQueryDTO { TransportModeGID = gid, TransportModeID = id, IS_ACTIVE = active, TTID = ttid, PRIORITY = priority, DOMAIN = domain };
        }

        private static PackageConvertQueryDTO Pack(string gid, string id, string name, string active, string tms, int priority)
        {
            return new PackageConvertQueryDTO { PackGID = gid, PackID = id, PackName = name, IS_ACTIVE = active, IS_USED_TMS = tms, PRIORITY = priority };
        }

        private static LotAttributeCodeQueryDTO Lot(string code, string name, string group, string groupName, string ttid)
        {
            return new LotAttributeCodeQueryDTO { CODE_ID = code, CODE_NAME = name, GROUP_ID = group, GROUP_NAME = groupName, TTID = ttid };
        }

        private static SysModuleItem Module(string id, string name, string enName)
        {
            return new SysModuleItem { ModuleId = id, ModuleName = name, ModuleEnName = enName };
        }
    }
}
