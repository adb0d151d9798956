/*
 * Tests for the configuration cache helpers and the proxy shortcut extensions, run against a
 * TestHost whose rows live in its data store. Most tests load rows with host.Add and call a helper
 * or proxy method. Several then clear the store's tables and call again, so any row still returned
 * must come from a cache, and any empty result must come from a fresh server call. Two tests write
 * CacheManager entries directly to show that group lookups read the shared cache before the
 * server. The last test registers a bare object as the service, so any call that gets through
 * throws.
 */
using Quantum.FrameWorkCore.Cache;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Model;
using SCM.Configration.DTO.Query;
using SCM.Configration.Service.Interface;
using SCM.Contract.Configration.IService.Proxy;
using static SCM.Contract.Configration.IService.Proxy.ConfigCacheHelper;
using SCM.Contract.Configration.IService.Proxy.ClientCacheExtension;
using SCM.Contract.Configration.IService.Proxy.Extension;
using SCM.Mobile.DTO.Query;
using SCM.TMS7.DTO.Enum;

namespace Backend.Tests
{
    public class CacheTests
    {
        /// <summary>
        /// Builds a city row; the city code is optional and stays null when left out.
        /// </summary>
        private static CityInfoQueryDTO City(string id, string country, string active, string code = null) =>
            new CityInfoQueryDTO { CityID = id, CityCode = code, CountryCode3ID = country, IS_ACTIVE = active };

        /// <summary>
        /// Builds a transport mode row; the GID defaults to null, which only the service-provider
        /// test overrides.
        /// </summary>
        private static TransportModeQueryDTO Tm(string id, string active, string gid = null) =>
            new TransportModeQueryDTO { TransportModeID = id, TransportModeGID = gid, IS_ACTIVE = active };

        /// <summary>
        /// Argument order is ID, tenant, then optional code type; the cache-seeding test leaves the
        /// type null.
        /// </summary>
        private static PrivateSysCodeQueryDTO Code(string id, string ttid, string type = null) =>
            new PrivateSysCodeQueryDTO { CodeType = type, CodeID = id, TTID = ttid };

        private static EquipmentTypeQueryDTO EqType(string id, string active) => new EquipmentTypeQueryDTO { EQUIPMENT_TYPE_ID = id, IS_ACTIVE = active };

        private static TruckMstQueryDTO Truck(string id) => new TruckMstQueryDTO { EQUIPMENT_ID = id };

        /// <summary>
        /// Shorthand for the ID lists the list look-ups take.
        /// </summary>
        private static List<string> L(params string[] ids) => ids.ToList();

        /// <summary>
        /// Twenty-one IDs, "01" to "21". The "D2" format pads them to two digits, so string order
        /// and insertion order agree, which the ordered Assert.Equal checks below rely on.
        /// </summary>
        private static string[] IdsPastOnePage => Enumerable.Range(1, 21).Select(i => i.ToString("D2")).ToArray();

        [Fact]
        public void ConfigCacheHelperFullListsReturnEveryRowUnpaged()
        {
            var host = new TestHost();
            foreach (var n in IdsPastOnePage)
            {
                // Row "01" of every table is inactive, yet the expected lists below still hold it,
                // so these full-list helpers keep inactive rows.
                var active = n == "01" ? "N" : "Y";
                host.Add(new ProvinceInfoQueryDTO { ProvinceID = "P" + n, IS_ACTIVE = active });
                host.Add(new CityInfoQueryDTO { CityID = "C" + n, IS_ACTIVE = active });
                host.Add(new CountyInfoQueryDTO { CountyID = "X" + n, IS_ACTIVE = active });
                host.Add(new OwnerQueryDTO { OwnerID = "O" + n, IS_ACTIVE = active });
                host.Add(new CountryInfoQueryDTO { CountryCode3ID = "N" + n, IS_ACTIVE = active });
                host.Add(new FactoryQueryDTO { FACTORY_ID = "F" + n, IS_ACTIVE = active });
                host.Add(new WareHouseQueryDTO { WAREHOUSE_ID = "W" + n, IS_ACTIVE = active });
            }

            // Each helper must return all 21 rows in order, "01" included, whatever page size a
            // plain query would use.
            Assert.Equal(IdsPastOnePage.Select(n => "P" + n), GetAllProvinceByCache().Select(x => x.ProvinceID));
            Assert.Equal(IdsPastOnePage.Select(n => "C" + n), GetAllCityByCache().Select(x => x.CityID));
            Assert.Equal(IdsPastOnePage.Select(n => "X" + n), GetAllCountyByCache().Select(x => x.CountyID));
            Assert.Equal(IdsPastOnePage.Select(n => "O" + n), GetAllOwnerByCache().Select(x => x.OwnerID));
            Assert.Equal(IdsPastOnePage.Select(n => "N" + n), GetAllCountryInfoByCache().Select(x => x.CountryCode3ID));
            Assert.Equal(IdsPastOnePage.Select(n => "F" + n), GetFactoryQueryDTOList().Select(x => x.FACTORY_ID));
            Assert.Equal(IdsPastOnePage.Select(n => "W" + n), GetQueryWareHouseModeList().Select(x => x.WAREHOUSE_ID));
        }

        [Fact]
        public void KeyedLookupsReturnTheActiveRowsOfTheirKeysAndServeRepeatsFromTheCache()
        {
            var host = new TestHost();
            // C1 has an inactive row "BJ-OLD" and an active row "BJ". C3 is inactive. C4 is the
            // only city outside CHN.
            host.Add(City("C1", "CHN", "N", "BJ-OLD"), City("C1", "CHN", "Y", "BJ"), City("C2", "CHN", "Y", "SH"), City("C3", "CHN", "N", "GZ"), City("C4", "USA", "Y", "NY"));
            host.Add(Tm("TM1", "Y"), Tm("TM2", "Y"), Tm("TM3", "N"), Tm("TM4", "Y"));
            host.Add(EqType("ET1", "Y"), EqType("ET2", "N"));
            host.Add(Truck("E1"), Truck("E2"), Truck("E3"));
            // Only the active SH row matches, giving C2. GZ is a code of the inactive C3, so the
            // next line expects null.
            Assert.Equal("C2", GetCityCacheByCityCode("SH").CityID);
            Assert.Null(GetCityCacheByCityCode("GZ"));
            // Check runs twice: once while the rows exist and once after the tables are cleared,
            // so the second run can pass only from cached answers.
            void Check()
            {
                // Of C1's two rows only the active "BJ" is kept.
                Assert.Equal(new[] { "BJ" }, GetCityCacheListByCityID("C1").Select(x => x.CityCode));
                // CHN cities: C1 (BJ) and C2 (SH) are active, C3 is inactive and dropped, and C4
                // is in USA.
                Assert.Equal(new[] { "BJ", "SH" }, GetCityCacheListByCountryCodeID("CHN").Select(x => x.CityCode));
                Assert.Equal("TM2", GetTransportModeByID("TM2").TransportModeID);
                Assert.Null(GetTransportModeByID("TM3"));
                // TM3 is inactive, so the list keeps TM1 and TM4 in the order asked.
                Assert.Equal(new[] { "TM1", "TM4" }, GetTransportModeListByIDList(L("TM1", "TM3", "TM4")).Select(x => x.TransportModeID));
                Assert.Equal("ET1", GetEquipmentTypeByID("ET1").EQUIPMENT_TYPE_ID);
                Assert.Null(GetEquipmentTypeByID("ET2"));
                Assert.Equal("E2", GetEquipmentByID("E2").EQUIPMENT_ID);
                Assert.Equal(new[] { "E1", "E3" }, GetEquipmentListByIDList(L("E1", "E3")).Select(x => x.EQUIPMENT_ID));
            }
            Check();
            // The zero-minute call is made while the row still exists, so it returns BJ. After the
            // clear below, the same call must come back empty.
            Assert.Equal(new[] { "BJ" }, GetCityCacheListByCityID("C1", 0).Select(x => x.CityCode));
            // From here the tables are empty, so a non-empty answer can only be a cache hit.
            host.Store.Table<CityInfoQueryDTO>().Clear();
            host.Store.Table<TransportModeQueryDTO>().Clear();
            host.Store.Table<EquipmentTypeQueryDTO>().Clear();
            host.Store.Table<TruckMstQueryDTO>().Clear();

            // Within their minutes the repeat calls are answered from the cache.
            Check();
            // The key holds the minutes (zero minutes keeps nothing), the IDs and the user's tenant.
            Assert.Empty(GetCityCacheListByCityID("C1", 0));
            // Expected empty, so a five-minute call does not share a key with the calls Check
            // made.
            Assert.Empty(GetCityCacheListByCityID("C1", 5));
            // Check only looked up TM2 and TM3 by single ID. TM1 was fetched inside a list, which
            // gives no hit for the single-ID key.
            Assert.Null(GetTransportModeByID("TM1"));
            // The one-item list ("TM1") is a different key from Check's ("TM1", "TM3", "TM4"), so
            // the server is asked and finds nothing.
            Assert.Empty(GetTransportModeListByIDList(L("TM1")));
            Assert.Empty(GetEquipmentListByIDList(L("E1")));
            // After a fresh TestHost, the C1 and E2 calls that Check answered from the cache come
            // back empty, so those entries are not reached under the new host.
            new TestHost();
            Assert.Empty(GetCityCacheListByCityID("C1"));
            Assert.Null(GetEquipmentByID("E2"));
        }

        [Fact]
        public void GroupLookupsAskTheServerWhenTheSharedCacheHasNoEntry()
        {
            var host = new TestHost();
            // UNIT codes: B is PUBLIC, A is the host's tenant, C belongs to another tenant. R is a
            // PUBLIC code of another type.
            host.Add(Code("B", "PUBLIC", "UNIT"), Code("A", host.Ttid, "UNIT"), Code("C", "T-OTHER", "UNIT"), Code("R", "PUBLIC", "COLOR"));
            StatusValueDTO Status(string type, string id, string ttid) => new StatusValueDTO { STATUS_TYPE = type, STATUS_ID = id, TTID = ttid };
            host.Add(Status("ORDER", "10", host.Ttid), Status("ORDER", "20", "T-OTHER"), Status("SHIP", "30", host.Ttid));

            // The server path keeps B and A in the order they were added, not sorted. The other
            // tenant's C is dropped.
            Assert.Equal(new[] { "B", "A" }, GetPrivateSysCodeByCache("UNIT").Select(x => x.CodeID));
            // Every type's codes come back: the UNIT pair, then R. The other tenant's C is still
            // left out.
            Assert.Equal(new[] { "B", "A", "R" }, GetAllPrivateSysCodeByCache().Select(x => x.CodeID));
            // Only the own-tenant ORDER row is returned. Status 20 belongs to T-OTHER and 30 is of
            // type SHIP.
            Assert.Equal(new[] { "10" }, GetStatusValuesByType("ORDER").Select(x => x.STATUS_ID));
        }

        [Fact]
        public void GroupLookupsServeTheSharedConfigurationCache()
        {
            var host = new TestHost();
            // The server rows carry the ID "SERVER", so any answer fetched from the server would
            // show in the asserts below.
            host.Add(Code("SERVER", "PUBLIC", "UNIT"));
            host.Add(new StatusValueDTO { STATUS_TYPE = "ORDER", STATUS_ID = "SERVER", TTID = host.Ttid });
            // Writes straight into the shared cache under "{tenant}:{model type}:{group}" for five
            // minutes, the key the group lookups are expected to read.
            void Cache(string model, string group, object rows) => CacheManager.GetCache()
                .Set($"{host.Ttid}:SCM.Configration.Model.Models.{model}, SCM.Configration.Model:{group}", rows, DateTime.Now.AddMinutes(5));
            // The UNIT entry holds one row each of the host's tenant (C), another tenant (B) and
            // PUBLIC (A), in reverse code order.
            Cache("privatesyscode", "UNIT", new List<PrivateSysCodeQueryDTO> { Code("C", host.Ttid), Code("B", "T-OTHER"), Code("A", "PUBLIC") });
            Cache("privatesyscode", "", new List<PrivateSysCodeQueryDTO> { Code("Y", "T-OTHER"), Code("X", "PUBLIC") });
            Cache("status_value", "ORDER", new List<StatusValueDTO>());

            // A hit of one group keeps the PUBLIC and own-tenant rows, sorted by CodeID.
            Assert.Equal(new[] { "A", "C" }, GetPrivateSysCodeByCache("UNIT").Select(x => x.CodeID));
            // The all-codes lookup reads group "" and returns it as stored.
            Assert.Equal(new[] { "Y", "X" }, GetAllPrivateSysCodeByCache().Select(x => x.CodeID));
            // An empty cached list is a hit too: the server's row is not fetched.
            Assert.Empty(GetStatusValuesByType("ORDER"));
        }

        [Fact]
        public void EmptyOrMissingResultsAreAskedForAgain()
        {
            var host = new TestHost();
            // Seven lookups for keys that are not yet in the store. List results are joined with
            // commas, so an empty list shows as "" and a missing single row as null.
            string[] Answers() => new[]
            {
                string.Join(",", GetCityCacheListByCityID("C7").Select(x => x.CityID)),
                string.Join(",", GetCityCacheListByCountryCodeID("JPN").Select(x => x.CityID)),
                GetTransportModeByID("TM7")?.TransportModeID,
                string.Join(",", GetTransportModeListByIDList(L("TM7")).Select(x => x.TransportModeID)),
                GetEquipmentTypeByID("ET7")?.EQUIPMENT_TYPE_ID,
                GetEquipmentByID("E7")?.EQUIPMENT_ID,
                string.Join(",", GetEquipmentListByIDList(L("E7")).Select(x => x.EQUIPMENT_ID))
            };
            // Nothing is found: "" for each list lookup and null for each single lookup.
            Assert.Equal(new[] { "", "", null, "", null, null, "" }, Answers());
            // A null ID list is read as an empty one.
            Assert.Empty(GetTransportModeListByIDList(null));
            Assert.Empty(GetEquipmentListByIDList(null));

            // Once the rows exist, the same calls return them, so the earlier empty and null
            // results were not cached.
            host.Add(City("C7", "JPN", "Y"));
            host.Add(Tm("TM7", "Y"));
            host.Add(EqType("ET7", "Y"));
            host.Add(Truck("E7"));
            Assert.Equal(new[] { "C7", "C7", "TM7", "TM7", "ET7", "E7", "E7" }, Answers());
        }

        [Fact]
        public void ClientCacheExtensionKeepsEditDtosForTheRequestOnly()
        {
            var host = new TestHost();
            // Only the R1 edit rows exist at first.
            host.Add(new TransportModeEditDTO { TransportModeGID = "TMG-R1" });
            host.Add(new ServiceProviderEditDTO { ServiceProviderGID = "SPG-R1" });
            var proxy = BaseInfoServiceProxy.GetInstance();
            (string, string) Both(string n) =>
                (proxy.GetCacheTransportModeEditDTO("TMG-" + n)?.TransportModeGID, proxy.GetCacheServiceProviderEditDTO("SPG-" + n)?.ServiceProviderGID);
            Assert.Equal(("TMG-R1", "SPG-R1"), Both("R1"));
            // R2 is not in the store yet, so both lookups give null.
            Assert.Equal((null, null), Both("R2"));
            // After this swap R1 survives only in the request's cache and R2 only in the store, so
            // the next two asserts tell the two sources apart.
            host.Store.Table<TransportModeEditDTO>().Clear();
            host.Store.Table<ServiceProviderEditDTO>().Clear();
            host.Add(new TransportModeEditDTO { TransportModeGID = "TMG-R2" });
            host.Add(new ServiceProviderEditDTO { ServiceProviderGID = "SPG-R2" });

            // Same request: the found DTOs come from PerRequestData, the nulls were not kept.
            Assert.Equal(("TMG-R1", "SPG-R1"), Both("R1"));
            // R2 is found now, showing that the earlier null answers were not stored.
            Assert.Equal(("TMG-R2", "SPG-R2"), Both("R2"));

            // A new request (no flowed request data) asks the server again.
            (string, string) next = default;
            // The lambda writes its answer into next. Join below makes the thread finish before
            // next is read.
            var request = new Thread(() => next = Both("R1"));
            // SuppressFlow stops the current ExecutionContext, and with it the request data, from
            // flowing to a thread started inside the using block. Disposing the returned
            // AsyncFlowControl turns flow back on.
            using (ExecutionContext.SuppressFlow())
            {
                request.Start();
            }
            request.Join();
            // The new thread does not see the cached R1 DTOs and asks the cleared store, so both
            // come back null.
            Assert.Equal((null, null), next);
        }

        [Fact]
        public void ClientCacheExtensionCachesSysSettingsPerTenantAndSearch()
        {
            var host = new TestHost();
            // A fresh random tenant ID, so no cache entry made earlier can answer for it.
            var other = "T" + Guid.NewGuid().ToString("N");
            host.Add(
                new con_sys_setting { TTID = host.Ttid, RULE_ID = "R1", RULE_VALUE = "mine" },
                new con_sys_setting { TTID = other, RULE_ID = "R1", RULE_VALUE = "theirs" },
                new con_sys_setting { TTID = host.Ttid, RULE_ID = "R2", RULE_VALUE = "second" });
            var proxy = BaseInfoServiceProxy.GetInstance();
            // Builds a search with a single RULE_ID condition and passes the tenant explicitly, so
            // one rule can be asked for under two tenants.
            string[] Values(string rule, string ttid)
            {
                var search = new SearchParameters();
                search.QueryModel.Items.Add(new ConditionItem("RULE_ID", QueryMethod.Equal, rule));
                return proxy.GetCacheSysSettingList(search, ttid).Select(x => x.RULE_VALUE).ToArray();
            }

            // Each tenant sees only its own R1 value.
            Assert.Equal(new[] { "mine" }, Values("R1", host.Ttid));
            Assert.Equal(new[] { "theirs" }, Values("R1", other));
            // With the settings cleared, only cached answers can still return values.
            host.Store.Table<con_sys_setting>().Clear();

            // An equal search of the same tenant is served from the cache; another search is not.
            Assert.Equal(new[] { "mine" }, Values("R1", host.Ttid));
            Assert.Equal(new[] { "theirs" }, Values("R1", other));
            // R2 was never searched before, so the server is asked and the cleared table gives
            // nothing.
            Assert.Empty(Values("R2", host.Ttid));
        }

        [Fact]
        public void LocationShortcutsSelectByTheirConditions()
        {
            var host = new TestHost();
            LocationQueryDTO Loc(string n, string name, string city, string address, string active) =>
                new LocationQueryDTO { LocationID = "L" + n, LocationGID = "LG" + n, LocationName = name, CityID = city, Address = address, IsActive = active };
            // Rows are added out of ID order, and L3 is the only inactive one.
            host.Add(Loc("2", "Dock", "C2", "Road 2", "Y"), Loc("4", "Gate", "C1", "Road 3", "Y"), Loc("1", "Dock", "C1", "Road 1", "Y"), Loc("3", "Yard", "C1", "Road 1", "N"));
            var proxy = BaseInfoServiceProxy.GetInstance();
            string[] Ids(List<LocationQueryDTO> rows) => rows.Select(x => x.LocationID).ToArray();

            // Key look-ups include inactive rows and sort by LocationGID descending.
            Assert.Equal(new[] { "L3", "L1" }, Ids(proxy.GetLocationByGIDs(new[] { "LG1", "LG3" })));
            // All three C1 rows come back, the inactive L3 included, ordered LG4, LG3, LG1.
            Assert.Equal(new[] { "L4", "L3", "L1" }, Ids(proxy.GetLocationQuery("CityID", new[] { "C1" })));
            Assert.Equal("LG2", proxy.GetLocationByID("L2").LocationGID);
            Assert.Null(proxy.GetLocationByID("L9"));
            Assert.Equal("L3", proxy.GetLocationByGID("LG3").LocationID);
            // With "20" the result also holds L2, whose city is C2, so that last argument widens
            // the match past the city. With "10" only the C1 Dock row L1 is left.
            Assert.Equal(new[] { "L2", "L1" }, Ids(proxy.GetLocationQueryByCityLocationName("C1", "Dock", "D1", "20")));
            Assert.Equal(new[] { "L1" }, Ids(proxy.GetLocationQueryByCityLocationName("C1", "Dock", "D1", "10")));
            // The mode lists keep active rows only and sort by LocationID.
            Assert.Equal(new[] { "L1", "L4" }, Ids(proxy.GetLocationModeList(new List<ConditionItem> { new ConditionItem("CityID", QueryMethod.Equal, "C1") })));
            // A null condition list applies no condition, giving every active row.
            Assert.Equal(new[] { "L1", "L2", "L4" }, Ids(proxy.GetLocationModeList((List<ConditionItem>)null)));
            // Dock matches L1 and L2. The only Yard row, L3, is inactive.
            Assert.Equal(new[] { "L1", "L2" }, Ids(proxy.GetLocationModeListByName("Dock", "Yard")));
            // The keys mix an ID (L1) and GIDs (LG2, LG3). The inactive LG3 is dropped.
            Assert.Equal(new[] { "L1", "L2" }, Ids(proxy.GetLocationModeList("L1", "LG2", "LG3")));
            // Both Road 1 rows match the address, but only the active L1 is returned.
            Assert.Equal(new[] { "L1" }, Ids(proxy.GetLocationModeListByAddress("Road 1")));
        }

        [Fact]
        public void CustomerShortcutsSelectByTheirConditions()
        {
            var host = new TestHost();
            CustomerQueryDTO Customer(string n, string active, string bu) => new CustomerQueryDTO { CustomerID = "K" + n, CustomerGID = "KG" + n, IS_ACTIVE = active, IsBU = bu };
            // K1 is an active BU, K2 and K4 are active non-BU customers, and K3 is an inactive BU.
            host.Add(Customer("1", "Y", "Y"), Customer("2", "Y", null), Customer("3", "N", "Y"), Customer("4", "Y", null));
            var proxy = BaseInfoServiceProxy.GetInstance();
            string[] Ids(List<CustomerQueryDTO> rows) => rows.Select(x => x.CustomerID).ToArray();

            // A plain ID lookup keeps the inactive K3.
            Assert.Equal(new[] { "K1", "K3" }, Ids(proxy.GetCustomerList(L("K1", "K3"))));
            // The keys may be IDs or GIDs: K1 matches by ID and KG2 by GID, while the inactive KG3
            // is dropped.
            Assert.Equal(new[] { "K1", "K2" }, Ids(proxy.GetCustomerByGIDList(L("K1", "KG2", "KG3"))));
            // The params form returns K1 before K4 although K4 is asked first, so the result is
            // sorted by ID.
            Assert.Equal(new[] { "K1", "K4" }, Ids(proxy.GetCustomerByGIDList("K4", "KG1")));
            // The single mode lookup returns the inactive KG3 and gives null for an unknown key.
            Assert.Equal("K3", proxy.GetCustomerMode("KG3").CustomerID);
            Assert.Null(proxy.GetCustomerMode("K9"));
            Assert.Equal("K1", proxy.GetCustomerBuMode("KG1").CustomerID);
            // K2 is not a BU, so the BU lookup gives null.
            Assert.Null(proxy.GetCustomerBuMode("K2"));
            // K2 is not a BU and K3 is inactive, which leaves K1.
            Assert.Equal(new[] { "K1" }, Ids(proxy.GetCustomerBuByGIDList(L("K1", "K2", "KG3"))));
            Assert.Equal(new[] { "K1" }, Ids(proxy.GetCustomerBuByGIDList("KG1", "K3")));

            // A customer user sees its own customer, except through the NoDataInsulate look-ups.
            host.User.UserIdentity = UserIdentity.Customer;
            host.User.CustomerGID = "KG2";
            // Signed in as customer KG2, the user gets only K2 back from a request for K1 and K2.
            Assert.Equal(new[] { "K2" }, Ids(proxy.GetCustomerByGIDList("K1", "K2")));
            // The customer limit is lifted here, but the inactive K3 is still dropped.
            Assert.Equal(new[] { "K1", "K2" }, Ids(proxy.GetCustomerByIDListNoDataInsulate(new[] { "K1", "K2", "K3" })));
            Assert.Equal(new[] { "K1", "K4" }, Ids(proxy.GetCustomerByGIDListNoDataInsulate(new[] { "KG1", "KG3", "KG4" })));
        }

        [Fact]
        public void ServiceProviderAndTransportModeShortcutsSelectByTheirConditions()
        {
            var host = new TestHost();
            ServiceProviderQueryDTO Sp(string n, string active) => new ServiceProviderQueryDTO { ServiceProviderID = "S" + n, ServiceProviderGID = "SG" + n, IsActive = active };
            host.Add(Sp("1", "Y"), Sp("2", "N"), Sp("3", "Y"));
            host.Add(Tm("T1", "Y", "TG1"), Tm("T2", "N", "TG2"), Tm("T3", "Y", "TG3"));
            var proxy = BaseInfoServiceProxy.GetInstance();

            // The mode lookup matches by GID or ID and keeps the inactive S2.
            Assert.Equal("S2", proxy.GetServiceProviderMode("SG2").ServiceProviderID);
            Assert.Equal("S3", proxy.GetServiceProviderMode("S3").ServiceProviderID);
            // GetServiceProviderByID matches IDs only: the GID "SG1" gives null on the next line.
            Assert.Equal("S2", BaseInfoServiceExtension.GetServiceProviderByID(proxy, "S2").ServiceProviderID);
            Assert.Null(BaseInfoServiceExtension.GetServiceProviderByID(proxy, "SG1"));
            // The list keeps S1 (by ID) and SG3 (by GID) and drops the inactive SG2.
            Assert.Equal(new[] { "S1", "S3" }, proxy.GetServiceProviderModeList(L("S1", "SG2", "SG3")).Select(x => x.ServiceProviderID));
            // The same rules hold for transport modes: T2 is inactive but found, and T3 matches by
            // ID.
            Assert.Equal("T2", proxy.GetTransportMode("TG2").TransportModeID);
            Assert.Equal("T3", proxy.GetTransportMode("T3").TransportModeID);
            Assert.Equal(new[] { "T1", "T3" }, proxy.GetTransportModeList("T1", "TG2", "TG3").Select(x => x.TransportModeID));
        }

        [Fact]
        public void ItemShortcutsSelectByTheirConditions()
        {
            // The third argument gives the user domain D1, which the data-isolated item queries
            // below filter on.
            var host = new TestHost("20", null, "D1");
            ItemQueryDTO Item(string n, string active, string owner, string domain) =>
                new ItemQueryDTO { ItemID = "I" + n, ItemGID = "IG" + n, IsActive = active, OwnerGID = owner, DOMAIN = domain };
            // I1 has no IsActive value and no owner, I2 belongs to owner OTHER, I4 is inactive,
            // and I5 is the only item in domain D2.
            host.Add(Item("3", "Y", "OWN", "D1"), Item("1", null, null, "D1"), Item("2", "Y", "OTHER", "D1"), Item("4", "N", "OWN", "D1"), Item("5", "Y", "OWN", "D2"));
            // The edit rows include one with an empty ItemGID.
            host.Add(new ItemEditDTO { ItemGID = "IG1" }, new ItemEditDTO { ItemGID = "" });
            var proxy = BaseInfoServiceProxy.GetInstance();
            string[] Ids(List<ItemQueryDTO> rows) => rows.Select(x => x.ItemID).ToArray();

            // The plain look-ups go through the data-isolated query (domain D1 only).
            Assert.Equal(new[] { "I1", "I4" }, Ids(proxy.GetItemByIds(L("I1", "I4", "I5"))));
            // Without the data filter I5 is returned too.
            Assert.Equal(new[] { "I1", "I5" }, Ids(proxy.GetItemByIdsNoDataInsulate(L("I1", "I5"))));
            Assert.Equal(new[] { "I2" }, Ids(proxy.GetItemByGIDs(L("IG2", "IG5"))));
            Assert.Equal(new[] { "I2", "I5" }, Ids(proxy.GetItemByGIDsNoDataInsulate(L("IG2", "IG5"))));
            // Single ID lookups follow the same domain rule: inactive I4 is found, D2's I5 gives
            // null.
            Assert.Equal("IG4", proxy.GetItemByID("I4").ItemGID);
            Assert.Null(proxy.GetItemByID("I5"));
            Assert.Equal("IG1", proxy.GetItemByGID("IG1").ItemGID);
            // Even with an edit row whose ItemGID is empty, an empty key gives null.
            Assert.Null(proxy.GetItemByGID(""));

            // Only IsActive "N" is dropped; a customer user also gets the items without an owner.
            var all = new[] { "I1", "I2", "I3", "I4", "I5" };
            // I4 is dropped as inactive and I5 for its domain. I1, whose IsActive is null, stays.
            Assert.Equal(new[] { "I1", "I2", "I3" }, Ids(proxy.GetItemModeList(all)));
            host.User.UserIdentity = UserIdentity.Customer;
            host.User.CustomerGID = "OWN";
            // As a customer of owner OWN, the user keeps I3 and the ownerless I1 and loses I2 of
            // owner OTHER.
            Assert.Equal(new[] { "I1", "I3" }, Ids(proxy.GetItemModeList(all)));
        }

        [Fact]
        public void OtherMasterDataShortcutsSelectByTheirConditions()
        {
            var host = new TestHost();
            ZoneQueryDTO Zone(string n, string active, string type) => new ZoneQueryDTO { ZoneID = "Z" + n, ZoneGID = "ZG" + n, IS_ACTIVE = active, ZoneTypePSC = type };
            host.Add(Zone("1", "Y", "PICK"), Zone("2", "Y", "PUT"), Zone("3", "N", "PICK"));
            host.Add(new StreetQueryDTO { STREET_NAME = "Main", IS_ACTIVE = "Y" }, new StreetQueryDTO { STREET_NAME = "Side", IS_ACTIVE = "N" }, new StreetQueryDTO { STREET_NAME = "Back", IS_ACTIVE = "Y" });
            host.Add(new CountyInfoQueryDTO { CountyID = "X1", IS_ACTIVE = "Y" }, new CountyInfoQueryDTO { CountyID = "X2", IS_ACTIVE = "N" }, new CountyInfoQueryDTO { CountyID = "X3", IS_ACTIVE = "Y" });
            foreach (var n in new[] { "1", "2", "3" })
            {
                // Row "1" of each of these tables is inactive.
                var active = n == "1" ? "N" : "Y";
                host.Add(new CompanyQueryDTO { COMPANY_ID = "CO" + n, COMPANY_GID = "COG" + n, IS_ACTIVE = active });
                host.Add(new FactoryQueryDTO { FACTORY_ID = "F" + n, FACTORY_GID = "FG" + n, IS_ACTIVE = active });
                host.Add(new CostCenterQueryDTO { COST_CENTER_ID = "CC" + n, COST_CENTER_GID = "CCG" + n, IS_ACTIVE = active });
                host.Add(new ProjectQueryDTO { PROJECT_ID = "P" + n, PROJECT_GID = "PG" + n, IS_ACTIVE = active });
                host.Add(new WareHouseQueryDTO { WAREHOUSE_ID = "W" + n, WAREHOUSE_GID = "WG" + n, IS_ACTIVE = active });
                host.Add(new PackageConvertQueryDTO { PackID = "PK" + n, PackGID = "PKG" + n });
            }
            // Customer locations are added in reverse order; the assert at the end expects them
            // sorted by ID.
            foreach (var n in new[] { "3", "2", "1" })
            {
                host.Add(new CustomerLocationQueryDTO { CustomerID = "K" + n, CustomerGID = "KG" + n });
            }
            var proxy = BaseInfoServiceProxy.GetInstance();

            // The inactive Z3 is found for type PICK, and Z2 is a PUT zone, so the next line
            // expects null.
            Assert.Equal("ZG3", proxy.GetZoneMode("Z3", "PICK").ZoneGID);
            Assert.Null(proxy.GetZoneMode("Z2", "PICK"));
            // Z1 is kept by ID and ZG2 by GID. ZG3 is inactive.
            Assert.Equal(new[] { "Z1", "Z2" }, proxy.GetZoneModeList(L("Z1", "ZG2", "ZG3")).Select(x => x.ZoneID));
            // Side is inactive, so only Main is returned.
            Assert.Equal(new[] { "Main" }, proxy.GetStreetModeListByStreetName("Main", "Side").Select(x => x.STREET_NAME));
            // X2 is inactive.
            Assert.Equal(new[] { "X1" }, proxy.GetCountyModeList("X1", "X2").Select(x => x.CountyID));
            // Companies and factories keep inactive rows; the others do not.
            Assert.Equal(new[] { "CO1", "CO2" }, proxy.GetCompanyModeList("CO1", "COG2").Select(x => x.COMPANY_ID));
            Assert.Equal(new[] { "F1", "F2" }, proxy.GetFactoryModeList("F1", "FG2").Select(x => x.FACTORY_ID));
            // The inactive CC1, P1 and W1 are dropped below, unlike CO1 and F1 above.
            Assert.Equal(new[] { "CC2" }, proxy.GetCostCenterModeList("CC1", "CCG2").Select(x => x.COST_CENTER_ID));
            Assert.Equal(new[] { "P2" }, proxy.GetProjectModeList("P1", "PG2").Select(x => x.PROJECT_ID));
            Assert.Equal(new[] { "W2" }, proxy.GetWareHouseModeList("W1", "WG2").Select(x => x.WAREHOUSE_ID));
            // The keys come in as GID then ID, and the result is sorted as K1, K3.
            Assert.Equal(new[] { "K1", "K3" }, proxy.GetCustomerLocationModeList("KG3", "K1").Select(x => x.CustomerID));
            // The packages have no IS_ACTIVE value and both match: PK1 by ID and PKG3 by GID.
            // Select turns the array into a plain lazy sequence before the call.
            Assert.Equal(new[] { "PK1", "PK3" }, proxy.GetPackageConvertQueryDTOList(new[] { "PK1", "PKG3" }.Select(x => x)).Select(x => x.PackID));
        }

        [Fact]
        public void GuardedShortcutsReturnEmptyWithoutCallingTheServer()
        {
            new TestHost();
            // A plain object that implements none of the service methods is registered for
            // IBaseInfoService.
            RemoteProxy.Register<IBaseInfoService>(new object());
            var proxy = BaseInfoServiceProxy.GetInstance();
            // Any call that reaches the server now fails.
            Assert.Throws<NotSupportedException>(() => proxy.GetItemModeList("I1"));

            // Each call below passes null, an empty list or array, or no params. A server call
            // would throw, so each empty result must come from a check made before the call.
            Assert.Empty(proxy.GetCustomerByGIDList());
            Assert.Empty(proxy.GetCustomerByIDListNoDataInsulate(null));
            Assert.Empty(proxy.GetCustomerByGIDListNoDataInsulate(new string[0]));
            Assert.Empty(proxy.GetCustomerBuByGIDList((List<string>)null));
            Assert.Empty(proxy.GetCustomerBuByGIDList());
            Assert.Empty(proxy.GetTransportModeList(null));
            Assert.Empty(proxy.GetItemByIds(L()));
            Assert.Empty(proxy.GetItemByIdsNoDataInsulate(null));
            Assert.Empty(proxy.GetItemByGIDs(null));
            Assert.Empty(proxy.GetItemByGIDsNoDataInsulate(L()));
            Assert.Empty(proxy.GetZoneModeList(null));
            Assert.Empty(proxy.GetStreetModeListByStreetName());
            Assert.Empty(proxy.GetCountyModeList(null));
            Assert.Empty(proxy.GetCompanyModeList());
            Assert.Empty(proxy.GetFactoryModeList(null));
            Assert.Empty(proxy.GetCostCenterModeList());
            Assert.Empty(proxy.GetProjectModeList(null));
            Assert.Empty(proxy.GetWareHouseModeList());
            Assert.Empty(proxy.GetItemModeList(null));
            Assert.Empty(proxy.GetLocationModeListByName());
            Assert.Empty(proxy.GetLocationModeList());
            Assert.Empty(proxy.GetLocationModeListByAddress(null));
            Assert.Empty(proxy.GetCustomerLocationModeList());
            Assert.Empty(proxy.GetPackageConvertQueryDTOList(null));
            Assert.Empty(proxy.GetPackageConvertQueryDTOList(Enumerable.Empty<string>()));
        }
    }
}
