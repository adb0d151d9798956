/*
 * Drives the configuration validators end to end. Each test seeds master-data rows into a
 * TestHost, builds a validator for a ValidationType through ValidatorFactory over the current work
 * context, and asserts the success flag, error code, resolved ID, GID and name, and message. Two
 * IUnifyValid request classes show ToConfigurationValid reading ConfigurationValidate attributes,
 * writing matched values into sibling properties and reporting failures by field. Other tests
 * cover comma-separated code lists, division codes by country and level, and a warehouse check
 * that keeps answering from rows loaded before its table was cleared. Every test creates its host
 * before its first Validator call.
 */
using System.Text.Json.Serialization;
using Quantum.Framework.QuantumContexts;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Common.Util.Validation.Attribute;
using SCM.Contract.Configration.IService.Validation;
using SCM.Contract.Configration.IService.Validation.Extensions;
using SCM.RoleManage.DTO;
using Code = SCM.Contract.Common.Util.Validation.ValidationResultErrorCode;
using static SCM.Contract.Common.Util.Validation.ValidationType;
using Outcome = (bool, SCM.Contract.Common.Util.Validation.ValidationResultErrorCode, string, string, string, string);

namespace Backend.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Builds a new ValidatorFactory on each call and reads Context.CurrentWorkContext at that
        /// moment, not once for the class. A validator therefore belongs to whichever context is
        /// current when this runs.
        /// </summary>
        private static IOpenApiValidation Validator(ValidationType type) => new ValidatorFactory(Context.CurrentWorkContext).GetValidator(type);

        /// <summary>
        /// Flattens a result into one tuple in the order Success, ErrorCode, IdValue, GidValue,
        /// NameValue, ErrorMsg. A single Assert.Equal then compares all six values and reports
        /// which ones differ.
        /// </summary>
        private static Outcome OutcomeOf<T>(ValidationResult<T> r) =>
            (r.Success, r.ErrorCode, r.IdValue, r.GidValue, r.NameValue, r.ErrorMsg);

        [Fact]
        public void EachRegisteredCheckerFindsItsRecordByIdAndByGid()
        {
            var host = new TestHost("20", null, "D1");
            host.Add(new LocationQueryDTO { LocationID = "L1", LocationGID = "LG1", LocationName = "Dock", IsActive = "Y", DOMAIN = "D1" });
            host.Add(new ServiceProviderQueryDTO { ServiceProviderID = "S1", ServiceProviderGID = "SG1", ServiceProviderName = "Fast", IsActive = "Y", DOMAIN = "D1" });
            host.Add(new CustomerQueryDTO { CustomerID = "C1", CustomerGID = "CG1", CustomerName = "Acme", IS_ACTIVE = "Y", IsBU = "Y", DOMAIN = "D1" });
            host.Add(new VendorQueryDTO { VendorID = "V1", VendorGID = "VG1", VendorName = "Vend", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new TransportModeQueryDTO { TransportModeID = "T1", TransportModeGID = "TG1", TransportModeName = "Road", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new ItemQueryDTO { ItemID = "I1", ItemGID = "IG1", ItemName = "Bolt", IsActive = "Y", DOMAIN = "D1" });
            host.Add(new PackageConvertQueryDTO { PackID = "K1", PackGID = "KG1", PackName = "Box", IS_ACTIVE = "Y", DOMAIN = "D1" });
            // The three product types differ only in PRODUCTTYPE_CLASS_PSC ("00", "20", "10"). In
            // the case table, ProductType resolves P0, ProductType1 resolves P1 and ProductType2
            // resolves P2, each through the same ProductTypeCheck.
            host.Add(new ProductTypeQueryDTO { ProductTypeID = "P0", ProductTypeGID = "PG0", ProductTypeName = "Any", PRODUCTTYPE_CLASS_PSC = "00", IS_ACTIVE = "Y", DOMAIN = "D1" },
                new ProductTypeQueryDTO { ProductTypeID = "P1", ProductTypeGID = "PG1", ProductTypeName = "Class20", PRODUCTTYPE_CLASS_PSC = "20", IS_ACTIVE = "Y", DOMAIN = "D1" },
                new ProductTypeQueryDTO { ProductTypeID = "P2", ProductTypeGID = "PG2", ProductTypeName = "Class10", PRODUCTTYPE_CLASS_PSC = "10", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new CompanyQueryDTO { COMPANY_ID = "CO1", COMPANY_GID = "COG1", COMPANY_NAME = "Corp", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new FactoryQueryDTO { FACTORY_ID = "F1", FACTORY_GID = "FG1", FACTORY_NAME = "Mill", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new WareHouseQueryDTO { WAREHOUSE_ID = "W1", WAREHOUSE_GID = "WG1", WAREHOUSE_NAME = "Store", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new CostCenterQueryDTO { COST_CENTER_ID = "CC1", COST_CENTER_GID = "CCG1", COST_CENTER_NAME = "Ops", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new ProjectQueryDTO { PROJECT_ID = "PR1", PROJECT_GID = "PRG1", PROJECT_NAME = "Roll", IS_ACTIVE = "Y", DOMAIN = "D1" });
            // Business unit, warehouse config and province rows carry TTID = host.Ttid. The other
            // rows here carry no TTID.
            host.Add(new BusinessUnitQueryDTO { BUSINESS_UNIT_ID = "B1", BUSINESS_UNIT_GID = "BG1", BUSINESS_UNIT_NAME = "Unit", IS_ACTIVE = "Y", TTID = host.Ttid, DOMAIN = "D1" });
            host.Add(new DepartmentQueryDTO { DEPARTMENT_ID = "DP1", DEPARTMENT_GID = "DPG1", DEPARTMENT_NAME = "Sales", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new LotTemplateQueryDTO { LOT_TEMPLATE_ID = "LT1", LOT_TEMPLATE_NAME = "Lots", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new WHConfigQueryDTO { WH_ID = "WH1", WH_GID = "WHG1", WH_NAME = "Main", TTID = host.Ttid, IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new OwnerQueryDTO { OwnerID = "O1", OwnerGID = "OG1", OwnerName = "Own", IS_ACTIVE = "Y", DOMAIN = "D1" });
            // Country rows have no DOMAIN. The matching cases pass a null domain, and their
            // lambdas discard it, because CountryCheck takes only the code.
            host.Add(new CountryInfoQueryDTO { CountryCode3ID = "CHN", CountryName = "China", IS_ACTIVE = "Y" });
            // Five zones whose ZoneTypePSC is "1" to "5". The Zone1 to Zone5 cases each expect the
            // zone with the same number.
            host.Add(Enumerable.Range(1, 5).Select(n => new ZoneQueryDTO { ZoneID = $"Z{n}", ZoneGID = $"ZG{n}", ZoneName = $"Zone {n}", ZoneTypePSC = $"{n}", IS_ACTIVE = "Y", DOMAIN = "D1" }).ToArray());
            host.Add(new ProvinceInfoQueryDTO { ProvinceID = "PV1", ProvinceCode = "PVC1", ProvinceName = "Hebei", IS_ACTIVE = "Y", TTID = host.Ttid, DOMAIN = "D1" });
            host.Add(new CityInfoQueryDTO { CityID = "CT1", CityCode = "CTC1", CityName = "Baoding", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new CountyInfoQueryDTO { CountyID = "CY1", CountyCode = "CYC1", CountyName = "Li", IS_ACTIVE = "Y", DOMAIN = "D1" });
            // The street row has no ID field. Its case uses the name "Main St" as both the code to
            // check and the expected IdValue.
            host.Add(new StreetQueryDTO { STREET_NAME = "Main St", STREET_GID = "STG1", IS_ACTIVE = "Y", DOMAIN = "D1" });
            host.Add(new CountryQueryDTO { CHAR2_CODE = "CN", CHAR3_CODE = "CHN", COUNTRY_NAME = "China", ENABLE = "Y" });
            // The division row is keyed by CHAR2_CODE, not DOMAIN. The Division case passes "CN"
            // in the domain slot, which DivisionCheck uses as the country.
            host.Add(new DivisionQueryDTO { DIVISION_CODE = "110000", DIVISION_NAME = "Beijing", CHAR2_CODE = "CN", ENABLE = "Y" });
            // UOM has no named check method. Its case goes through the generic Validate with
            // IdFildName "UOM_ID" and expects null GID and name.
            host.Add(new UomQueryDTO { UOM_ID = "KG", IS_ACTIVE = "Y" });

            // Each row holds a ValidationType, a lambda that adapts its check method to
            // (validator, code, domain), the domain to pass, and the expected ID, GID and name. A
            // null Gid marks a kind whose records have no GID.
            var cases = new (ValidationType Type, Func<IOpenApiValidation, string, string, Outcome> Check, string Domain, string Id, string Gid, string Name)[]
            {
                (Location, (v, c, d) => OutcomeOf(v.LocationCheck(c, d)), "D1", "L1", "LG1", "Dock"),
                (ServiceProvider, (v, c, d) => OutcomeOf(v.ServiceProviderCheck(c, d)), "D1", "S1", "SG1", "Fast"),
                (Customer, (v, c, d) => OutcomeOf(v.CustomerCheck(c, d)), "D1", "C1", "CG1", "Acme"),
                (Customer2, (v, c, d) => OutcomeOf(v.BuCustomerCheck(c, d)), "D1", "C1", "CG1", "Acme"),
                (Vendor, (v, c, d) => OutcomeOf(v.VendorCheck(c, d)), "D1", "V1", "VG1", "Vend"),
                (TransportMode, (v, c, d) => OutcomeOf(v.TransportModeCheck(c, d)), "D1", "T1", "TG1", "Road"),
                (Item, (v, c, d) => OutcomeOf(v.ItemCheck(c, d)), "D1", "I1", "IG1", "Bolt"),
                (Package, (v, c, d) => OutcomeOf(v.PackageCheck(c, d)), "D1", "K1", "KG1", "Box"),
                (ProductType, (v, c, d) => OutcomeOf(v.ProductTypeCheck(c, d)), "D1", "P0", "PG0", "Any"),
                (ProductType1, (v, c, d) => OutcomeOf(v.ProductTypeCheck(c, d)), "D1", "P1", "PG1", "Class20"),
                (ProductType2, (v, c, d) => OutcomeOf(v.ProductTypeCheck(c, d)), "D1", "P2", "PG2", "Class10"),
                (Company, (v, c, d) => OutcomeOf(v.CompanyCheck(c, d)), "D1", "CO1", "COG1", "Corp"),
                (Factory, (v, c, d) => OutcomeOf(v.FactoryCheck(c, d)), "D1", "F1", "FG1", "Mill"),
                (InventoryLocation, (v, c, d) => OutcomeOf(v.InventoryLocationCheck(c, d)), "D1", "W1", "WG1", "Store"),
                (CostCenter, (v, c, d) => OutcomeOf(v.CostCenterCheck(c, d)), "D1", "CC1", "CCG1", "Ops"),
                (Project, (v, c, d) => OutcomeOf(v.ProjectCheck(c, d)), "D1", "PR1", "PRG1", "Roll"),
                (BusinessOrg, (v, c, d) => OutcomeOf(v.BusinessOrgCheck(c, d)), "D1", "B1", "BG1", "Unit"),
                (BusinessDept, (v, c, d) => OutcomeOf(v.BusinessDeptCheck(c, d)), "D1", "DP1", "DPG1", "Sales"),
                (LotTemplate, (v, c, d) => OutcomeOf(v.LotTemplateCheck(c, d)), "D1", "LT1", null, "Lots"),
                (WH, (v, c, d) => OutcomeOf(v.WHCheck(c, d)), "D1", "WH1", "WHG1", "Main"),
                (Owner, (v, c, d) => OutcomeOf(v.OwnerCheck(c, d)), "D1", "O1", "OG1", "Own"),
                (Country, (v, c, _) => OutcomeOf(v.CountryCheck(c)), null, "CHN", null, "China"),
                (Zone1, (v, c, d) => OutcomeOf(v.ZoneCheck(c, d)), "D1", "Z1", "ZG1", "Zone 1"),
                (Zone2, (v, c, d) => OutcomeOf(v.ZoneCheck(c, d)), "D1", "Z2", "ZG2", "Zone 2"),
                (Zone3, (v, c, d) => OutcomeOf(v.ZoneCheck(c, d)), "D1", "Z3", "ZG3", "Zone 3"),
                (Zone4, (v, c, d) => OutcomeOf(v.ZoneCheck(c, d)), "D1", "Z4", "ZG4", "Zone 4"),
                (Zone5, (v, c, d) => OutcomeOf(v.ZoneCheck(c, d)), "D1", "Z5", "ZG5", "Zone 5"),
                (Province, (v, c, d) => OutcomeOf(v.ProvinceCheck(c, d)), "D1", "PV1", "PVC1", "Hebei"),
                (City, (v, c, d) => OutcomeOf(v.CityCheck(c, d)), "D1", "CT1", "CTC1", "Baoding"),
                (County, (v, c, d) => OutcomeOf(v.CountyCheck(c, d)), "D1", "CY1", "CYC1", "Li"),
                (Street, (v, c, d) => OutcomeOf(v.StreetCheck(c, d)), "D1", "Main St", "STG1", "Main St"),
                (CountryChar2Code, (v, c, _) => OutcomeOf(v.CountryChar2CodeCheck(c)), null, "CN", null, "China"),
                (CountryChar3Code, (v, c, _) => OutcomeOf(v.CountryChar3CodeCheck(c)), null, "CHN", null, "China"),
                (Division, (v, c, d) => OutcomeOf(v.DivisionCheck(c, d)), "CN", "110000", null, "Beijing"),
                (UOM, (v, c, _) => OutcomeOf(v.Validate<UomQueryDTO>(new ValidationParam { IdValue = c, IdFildName = "UOM_ID" })), null, "KG", null, null),
            };
            // Every case must succeed with Code.None and a null message, whichever accepted code
            // form is given.
            foreach (var (type, check, domain, id, gid, name) in cases)
            {
                // When the case has a GID, the check runs twice, once with the ID and once with
                // the GID, and both must give the same full outcome. For Location, "L1" and "LG1"
                // must each yield (true, None, "L1", "LG1", "Dock", null). When the GID is null,
                // only the ID is tried.
                foreach (var code in gid == null ? new[] { id } : new[] { id, gid })
                {
                    // A new validator is built for each code through Validator.
                    Assert.Equal((true, Code.None, id, gid, name, null), check(Validator(type), code, domain));
                }
            }
        }

        /// <summary>
        /// Six CustomerCheck scenarios against five customer rows in two domains. Each row gives
        /// the code, the domain, and the expected success, error code, GID and message.
        /// </summary>
        [Theory]
        [InlineData("", "D1", true, Code.Empty, null, null)]
        [InlineData("C1", "D2", true, Code.None, "CG2", null)]
        [InlineData("C1", "", false, Code.MultipleMatch, null, "[CustomerID(C1)]匹配到多条主数据")]
        [InlineData("C1", "D3", false, Code.NotMatch, null, "[DOMAIN(D3)]/[CustomerID(C1)]未匹配到基础数据")]
        [InlineData("C9", "D1", false, Code.NotMatch, null, "[CustomerID(C9)]未匹配到基础数据")]
        [InlineData("CG4", "D1", false, Code.MultipleMatch, null, "[CustomerID(CG4)]匹配到多条主数据")]
        public void DefaultCheckDemandsOneActiveRecordOfTheDomain(string code, string domain, bool success, Code error, string gid, string message)
        {
            var host = new TestHost("20", null, "D1");
            host.Add(new CustomerQueryDTO { CustomerID = "C1", CustomerGID = "CG1", IS_ACTIVE = "Y", DOMAIN = "D1" },
                new CustomerQueryDTO { CustomerID = "C1", CustomerGID = "CG2", IS_ACTIVE = "Y", DOMAIN = "D2" },
                new CustomerQueryDTO { CustomerID = "C9", CustomerGID = "CG9", IS_ACTIVE = "N", DOMAIN = "D1" },
                new CustomerQueryDTO { CustomerID = "C4", CustomerGID = "CG4", IS_ACTIVE = "Y", DOMAIN = "D1" },
                new CustomerQueryDTO { CustomerID = "CG4", CustomerGID = "CG5", IS_ACTIVE = "Y", DOMAIN = "D1" });
            // Captures what the check hands to its callback, so the test can verify the matched
            // row is passed on.
            CustomerQueryDTO handed = null;

            var result = Validator(CustomerCheck).CustomerCheck(code, domain, x => handed = x);

            // Compares only success, error code, GID and message. IdValue and NameValue are not
            // part of this scenario.
            Assert.Equal((success, error, gid, message), (result.Success, result.ErrorCode, result.GidValue, result.ErrorMsg));
            // The callback sees a row with the expected GID on both successful lookups. In every
            // failing or empty scenario it ends up with no row carrying a GID.
            Assert.Equal(gid, handed?.CustomerGID);
        }

        /// <summary>
        /// A request whose attributed code properties ToConfigurationValid resolves. The attribute
        /// names the sibling properties that receive the resolved ID, GID and name, and the
        /// property that supplies the domain.
        /// </summary>
        private class OrderRequest : IUnifyValid
        {
            /// <summary>
            /// Returned by NeedAutoFillDomain, and so decides whether a missing Domain may be
            /// filled.
            /// </summary>
            public bool AutoFill { get; set; }
            public string Domain { get; set; }

            /// <summary>
            /// The JSON name becomes the Field of this property's error ("customerCode").
            /// LocationCode has no such attribute, so its errors use the property name.
            /// </summary>
            [JsonPropertyName("customerCode")]
            [ConfigurationValidate(ValidType = CustomerCheck, IDField = nameof(CustomerID), GidField = nameof(CustomerGID), NameField = nameof(CustomerName), DomainField = nameof(Domain))]
            public string CustomerCode { get; set; }
            public string CustomerID { get; set; }
            public string CustomerGID { get; set; }
            public string CustomerName { get; set; }

            /// <summary>
            /// Only the ID is written back for locations. No GID or name field is named.
            /// </summary>
            [ConfigurationValidate(ValidType = LocationCheck, IDField = nameof(LocationID), DomainField = nameof(Domain))]
            public string LocationCode { get; set; }
            public string LocationID { get; set; }

            public bool NeedAutoFillDomain() => AutoFill;

            public void SetDomainValue(string domainName) => Domain = domainName;
        }

        [Fact]
        public void ToConfigurationValidWritesResolvedValuesBackOrNamesTheJsonField()
        {
            // Unlike the other hosts, this one is given both "D1" and "D2".
            var host = new TestHost("20", null, "D1", "D2");
            host.Add(new CustomerQueryDTO { CustomerID = "C1", CustomerGID = "CG1", CustomerName = "Acme", IS_ACTIVE = "Y", DOMAIN = "D1" },
                new CustomerQueryDTO { CustomerID = "C1", CustomerGID = "CG2", CustomerName = "Acme East", IS_ACTIVE = "Y", DOMAIN = "D2" });
            host.Add(new LocationQueryDTO { LocationID = "L1", LocationGID = "LG1", IsActive = "Y", DOMAIN = "D1" });

            // With AutoFill on and no Domain, Domain becomes "D1" before the checks run. C1
            // therefore resolves to the D1 row alone (CG1, Acme), and "LG1" resolves by GID to the
            // ID L1.
            var filled = new OrderRequest { AutoFill = true, CustomerCode = "C1", LocationCode = "LG1" };
            Assert.Empty(filled.ToConfigurationValid().Validators);
            Assert.Equal(("D1", "C1", "CG1", "Acme", "L1"), (filled.Domain, filled.CustomerID, filled.CustomerGID, filled.CustomerName, filled.LocationID));

            // An explicit Domain of "D2" is kept, so C1 resolves to CG2 "Acme East". L1 exists
            // only in D1, so the location fails with a message that names D2.
            var given = new OrderRequest { AutoFill = true, Domain = "D2", CustomerCode = "C1", LocationCode = "L1" };
            var errors = given.ToConfigurationValid().Validators;
            Assert.Equal(("D2", "CG2", "Acme East"), (given.Domain, given.CustomerGID, given.CustomerName));
            Assert.Equal(new[] { ("LocationCode", "[DOMAIN(D2)]/[LocationID(L1)]未匹配到基础数据") }, errors.Select(x => (x.Field, x.ErrorMessage)));

            // With AutoFill off, Domain stays null. C1 then matches rows in both domains, and
            // CustomerID is left unwritten after the failed match. The test expects the customer
            // error before the location error.
            var unfilled = new OrderRequest { AutoFill = false, CustomerCode = "C1", LocationCode = "L9" };
            errors = unfilled.ToConfigurationValid().Validators;
            Assert.Null(unfilled.Domain);
            Assert.Null(unfilled.CustomerID);
            Assert.Equal(new[] { ("customerCode", "[CustomerID(C1)]匹配到多条主数据"), ("LocationCode", "[LocationID(L9)]未匹配到基础数据") },
                errors.Select(x => (x.Field, x.ErrorMessage)));
        }

        /// <summary>
        /// Each property uses an alias check type and names itself as IDField, so a successful
        /// match overwrites the GID input with the record's ID. Domain filling is switched off.
        /// </summary>
        private class AliasRequest : IUnifyValid
        {
            [ConfigurationValidate(ValidType = OrderTypeCheck, IDField = nameof(OrderType))] public string OrderType { get; set; }
            [ConfigurationValidate(ValidType = TransTypeCheck, IDField = nameof(TransType))] public string TransType { get; set; }
            [ConfigurationValidate(ValidType = PalletTypeCheck, IDField = nameof(PalletType))] public string PalletType { get; set; }
            [ConfigurationValidate(ValidType = ZoneCheck, IDField = nameof(Zone))] public string Zone { get; set; }
            [ConfigurationValidate(ValidType = PickZoneCheck, IDField = nameof(PickZone))] public string PickZone { get; set; }
            [ConfigurationValidate(ValidType = PutawayZoneCheck, IDField = nameof(PutawayZone))] public string PutawayZone { get; set; }
            [ConfigurationValidate(ValidType = AllocateZoneCheck, IDField = nameof(AllocateZone))] public string AllocateZone { get; set; }
            [ConfigurationValidate(ValidType = ReplenishZoneCheck, IDField = nameof(ReplenishZone))] public string ReplenishZone { get; set; }
            [ConfigurationValidate(ValidType = BuCustomerCheck, IDField = nameof(BuCustomer))] public string BuCustomer { get; set; }

            public bool NeedAutoFillDomain() => false;

            public void SetDomainValue(string domainName) { }
        }

        [Fact]
        public void CheckAliasesReachTheKindsThatServeThem()
        {
            var host = new TestHost("20", null, "D1");
            // These product types have no DOMAIN. Their classes are "20" and "10", and those
            // classes decide which aliases accept them.
            host.Add(new ProductTypeQueryDTO { ProductTypeID = "P1", ProductTypeGID = "PG1", PRODUCTTYPE_CLASS_PSC = "20", IS_ACTIVE = "Y" },
                new ProductTypeQueryDTO { ProductTypeID = "P2", ProductTypeGID = "PG2", PRODUCTTYPE_CLASS_PSC = "10", IS_ACTIVE = "Y" });
            host.Add(Enumerable.Range(1, 5).Select(n => new ZoneQueryDTO { ZoneID = $"Z{n}", ZoneGID = $"ZG{n}", ZoneTypePSC = $"{n}", IS_ACTIVE = "Y" }).ToArray());
            // The two customers differ only in IsBU, which is what BuCustomerCheck distinguishes.
            host.Add(new CustomerQueryDTO { CustomerID = "CB", CustomerGID = "CGB", IS_ACTIVE = "Y", IsBU = "Y" },
                new CustomerQueryDTO { CustomerID = "CN", CustomerGID = "CGN", IS_ACTIVE = "Y", IsBU = "N" });

            // The accepted mapping is: TransType takes class "20" (PG1); OrderType and PalletType
            // take class "10" (PG2); Zone, PickZone, PutawayZone, AllocateZone and ReplenishZone
            // take zone types 1 to 5 in that order; BuCustomer takes the IsBU "Y" customer.
            var right = new AliasRequest { OrderType = "PG2", TransType = "PG1", PalletType = "PG2", Zone = "ZG1", PickZone = "ZG2", PutawayZone = "ZG3", AllocateZone = "ZG4", ReplenishZone = "ZG5", BuCustomer = "CGB" };
            Assert.Empty(right.ToConfigurationValid().Validators);
            Assert.Equal(new[] { "P2", "P1", "P2", "Z1", "Z2", "Z3", "Z4", "Z5", "CB" },
                new[] { right.OrderType, right.TransType, right.PalletType, right.Zone, right.PickZone, right.PutawayZone, right.AllocateZone, right.ReplenishZone, right.BuCustomer });

            // Every code here is swapped to the wrong class, zone type or IsBU flag.
            var wrong = new AliasRequest { OrderType = "PG1", TransType = "PG2", PalletType = "PG1", Zone = "ZG2", PickZone = "ZG1", PutawayZone = "ZG4", AllocateZone = "ZG5", ReplenishZone = "ZG3", BuCustomer = "CGN" };
            var errors = wrong.ToConfigurationValid().Validators;
            // OrderType also accepts the class "20" PG1 and resolves it to P1. It is the only
            // property missing from the error list that follows.
            Assert.Equal("P1", wrong.OrderType);
            Assert.Equal(new[] { "TransType", "PalletType", "Zone", "PickZone", "PutawayZone", "AllocateZone", "ReplenishZone", "BuCustomer" }, errors.Select(x => x.Field));
            // A zone alias labels the rejected code as ZoneID, whichever alias was used.
            Assert.Equal("[ZoneID(ZG1)]未匹配到基础数据", errors.Single(x => x.Field == "PickZone").ErrorMessage);
        }

        [Fact]
        public void CommaListCheckersNameEveryUnknownCode()
        {
            var host = new TestHost("20", null, "D1");
            // Only domains D1 and D2 are seeded. PUBLIC is not.
            host.Add(new DTOQueryDomain { DomainName = "D1" }, new DTOQueryDomain { DomainName = "D2" });
            // G3 has a CodeType other than ServiceProviderGroup, so the group check must not
            // accept it.
            host.Add(new PrivateSysCodeQueryDTO { CodeType = "ServiceProviderGroup", CodeID = "G1", TTID = host.Ttid },
                new PrivateSysCodeQueryDTO { CodeType = "ServiceProviderGroup", CodeID = "G2", TTID = host.Ttid },
                new PrivateSysCodeQueryDTO { CodeType = "Other", CodeID = "G3", TTID = host.Ttid });
            // The only country row, CN, has ENABLE "N".
            host.Add(new CountryQueryDTO { CHAR2_CODE = "CN", ENABLE = "N" });

            var domain = Validator(Domain);
            // The empty entry and the repeated D1 do not fail the check. IdValue echoes the input
            // unchanged, and ResultDtoList holds D1 once plus a PUBLIC entry with its own display
            // name, although no PUBLIC row was seeded.
            var found = domain.DomainCheck("D1,,D1,PUBLIC", "D1");
            Assert.Equal((true, Code.None, "D1,,D1,PUBLIC"), (found.Success, found.ErrorCode, found.IdValue));
            Assert.Equal(new[] { ("D1", null), ("PUBLIC", "通用") }, found.ResultDtoList.Select(x => (x.DomainName, x.DISPLAY_DOMAIN_NAME)));
            // D2 is known, so only X and Y are listed after the arrow, and ResultDto is the D2
            // record that was found.
            var missing = domain.DomainCheck("D2,X,Y", "D1");
            Assert.Equal((false, Code.NotMatch, "域无效=>X,Y", "D2"), (missing.Success, missing.ErrorCode, missing.ErrorMsg, missing.ResultDto.DomainName));
            // A 10,000-character input fails with the over-limit message instead of being looked
            // up code by code.
            var tooLong = domain.DomainCheck(new string('D', 10000), "D1");
            Assert.Equal((false, Code.NotMatch, "域已超出上限"), (tooLong.Success, tooLong.ErrorCode, tooLong.ErrorMsg));

            var group = Validator(ServiceProviderGroup);
            // Success echoes the input, repeats included, as IdValue. GID, name and message stay
            // null.
            Assert.Equal((true, Code.None, "G2,G1,G2", null, null, null), OutcomeOf(group.ServiceProviderGroupCheck("G2,G1,G2", "D1")));
            // G3 is rejected along with the unknown G4 because its type differs. Failures here use
            // Code.param_error, not NotMatch.
            Assert.Equal((false, Code.param_error, null, null, null, "承运商组无效=>G3,G4"), OutcomeOf(group.ServiceProviderGroupCheck("G1,G3,G4", "D1")));
            // A 1001-character input is refused with the over-limit message.
            Assert.Equal((false, Code.param_error, null, null, null, "承运商组已超出上限"), OutcomeOf(group.ServiceProviderGroupCheck(new string('G', 1001), "D1")));

            // Country codes are checked as a comma list. The message lists only XX, and ResultDto
            // is the CN row even though that row has ENABLE "N". The code is InvalidData.
            var countries = Validator(DivisionCountry).Validate<CountryQueryDTO>(new ValidationParam { IdValue = "CN,XX" });
            Assert.Equal((false, Code.InvalidData, "国家二字码无效=>XX", "CN"), (countries.Success, countries.ErrorCode, countries.ErrorMsg, countries.ResultDto.CHAR2_CODE));
        }

        [Fact]
        public void PrivateSysCodeSucceedsOnlyWhenEveryCodeIsAnActiveCodeOfTheType()
        {
            var host = new TestHost("20", null, "D1");
            // A is active under OrderType. B is under OrderType but inactive. C is active under
            // another type.
            host.Add(new PrivateSysCodeQueryDTO { CodeType = "OrderType", CodeID = "A", IS_ACTIVE = "Y", TTID = host.Ttid },
                new PrivateSysCodeQueryDTO { CodeType = "OrderType", CodeID = "B", IS_ACTIVE = "N", TTID = host.Ttid },
                new PrivateSysCodeQueryDTO { CodeType = "Other", CodeID = "C", IS_ACTIVE = "Y", TTID = host.Ttid });
            var validator = Validator(PrivateSysCode);

            // Empty entries and repeats pass. ResultDtoList then holds A once, and ResultDto is
            // that same record.
            var found = validator.Validate<PrivateSysCodeQueryDTO>(new ValidationParam { IdValue = "A,,A", CodeType = "OrderType" });
            Assert.Equal((true, "A,,A", "A"), (found.Success, found.IdValue, found.ResultDto.CodeID));
            Assert.Equal(new[] { "A" }, found.ResultDtoList.Select(x => x.CodeID));

            // "C,A" fails because of the type and "A,B" because of the inactive flag. In both
            // cases the whole list fails, and the message repeats the full input, not just the bad
            // code.
            foreach (var codes in new[] { "C,A", "A,B" })
            {
                var partial = validator.Validate<PrivateSysCodeQueryDTO>(new ValidationParam { IdValue = codes, CodeType = "OrderType" });
                // These failures keep Code.None and leave ResultDtoList null, unlike the NotMatch
                // failures of the other checks.
                Assert.Equal((false, Code.None, "字典值不存在或未启用=>类型名称:OrderType,类型代码:" + codes), (partial.Success, partial.ErrorCode, partial.ErrorMsg));
                Assert.Null(partial.ResultDtoList);
            }
        }

        [Fact]
        public void DivisionCheckMatchesEnabledCodeWithinItsCountry()
        {
            var host = new TestHost("20", null, "D1");
            // Code 110000 exists in CN and US. 120000 is disabled. 130000 has two enabled CN rows.
            host.Add(new DivisionQueryDTO { DIVISION_CODE = "110000", DIVISION_NAME = "Beijing", CHAR2_CODE = "CN", ENABLE = "Y" },
                new DivisionQueryDTO { DIVISION_CODE = "110000", DIVISION_NAME = "Other", CHAR2_CODE = "US", ENABLE = "Y" },
                new DivisionQueryDTO { DIVISION_CODE = "120000", DIVISION_NAME = "Tianjin", CHAR2_CODE = "CN", ENABLE = "N" },
                new DivisionQueryDTO { DIVISION_CODE = "130000", DIVISION_NAME = "Hebei A", CHAR2_CODE = "CN", ENABLE = "Y" },
                new DivisionQueryDTO { DIVISION_CODE = "130000", DIVISION_NAME = "Hebei B", CHAR2_CODE = "CN", ENABLE = "Y" });
            var validator = Validator(Division);

            Assert.Equal((true, Code.Empty, null, null, null, null), OutcomeOf(validator.DivisionCheck("", "CN")));
            // 110000 exists, but not in JP. The message then names both the country and the code.
            Assert.Equal((false, Code.NotMatch, null, null, null, "[CHAR2_CODE(JP)]/[DIVISION_CODE(110000)]未匹配到基础数据"), OutcomeOf(validator.DivisionCheck("110000", "JP")));
            // A code whose only row is disabled is reported without the country prefix.
            Assert.Equal((false, Code.NotMatch, null, null, null, "[DIVISION_CODE(120000)]未匹配到基础数据"), OutcomeOf(validator.DivisionCheck("120000", "CN")));
            Assert.Equal((false, Code.MultipleMatch, null, null, null, "[CHAR2_CODE(CN)]/[DIVISION_CODE(130000)]匹配到多条主数据"), OutcomeOf(validator.DivisionCheck("130000", "CN")));
            // With no country, the CN and US rows of 110000 both match, giving MultipleMatch
            // without a prefix.
            Assert.Equal((false, Code.MultipleMatch, null, null, null, "[DIVISION_CODE(110000)]匹配到多条主数据"), OutcomeOf(validator.DivisionCheck("110000", "")));
        }

        [Fact]
        public void DivisionCodeKindsCheckCodeUnderCountryAndLevel()
        {
            var host = new TestHost("20", null, "D1");
            // Rows carry a DIVISION_LEVEL, and the lookup below matches on code, country and level
            // together.
            host.Add(new DivisionEditDTO { CHAR2_CODE = "CN", DIVISION_LEVEL = 1, DIVISION_CODE = "110000", ENABLE = "Y" },
                new DivisionEditDTO { CHAR2_CODE = "CN", DIVISION_LEVEL = 2, DIVISION_CODE = "110100", ENABLE = "N" });

            // All four kinds find the level-1 row for "110000" with the same parameters, so they
            // share this lookup.
            foreach (var type in new[] { DivisionCode, DivisionCategory, DivisionSubcategory, DivisionItemGroup })
            {
                var found = Validator(type).Validate<DivisionEditDTO>(new ValidationParam { IdValue = "110000", CountryChar2Code = "CN", DivisionLevel = 1 });
                Assert.Equal((type, true, "110000", 1), (type, found.Success, found.IdValue, found.ResultDto.DIVISION_LEVEL));
            }
            var validator = Validator(DivisionCode);
            // The code exists only at level 1, so asking for level 2 fails. The message shows the
            // level by its label, not by the number 2.
            var otherLevel = validator.Validate<DivisionEditDTO>(new ValidationParam { IdValue = "110000", CountryChar2Code = "CN", DivisionLevel = 2 });
            Assert.Equal((false, "区划不存在或未启用=>国家二字码:CN,区划层级:市,区划代码:110000"), (otherLevel.Success, otherLevel.ErrorMsg));
            // The level-2 row exists but is disabled, and it fails with the same message shape as
            // a missing row.
            var disabled = validator.Validate<DivisionEditDTO>(new ValidationParam { IdValue = "110100", CountryChar2Code = "CN", DivisionLevel = 2 });
            Assert.Equal((false, "区划不存在或未启用=>国家二字码:CN,区划层级:市,区划代码:110100"), (disabled.Success, disabled.ErrorMsg));
        }

        [Fact]
        public void DivisionLevelCheckersFindTheSeededDivisionAndReportAnUnknownCode()
        {
            var host = new TestHost("20", null, "D1");
            // These level checkers are created directly instead of through ValidatorFactory. Entry
            // i serves level i + 1, and levels holds the label each message uses.
            var checkers = new ValidationAbstract[] { new DivisionProvinceValidation(), new DivisionCityValidation(), new DivisionCountyValidation(), new DivisionStreetValidation() };
            var levels = new[] { "省", "市", "区县", "街道" };
            for (var level = 1; level <= 4; level++)
            {
                // Rows accumulate as the loop runs, so each checker runs with the rows of the
                // earlier levels still seeded.
                host.Add(new DivisionEditDTO { CHAR2_CODE = "CN", DIVISION_LEVEL = level, DIVISION_CODE = "D" + level, ENABLE = "Y" });
                var found = checkers[level - 1].Validate<DivisionEditDTO>(new ValidationParam { IdValue = "D" + level, CountryChar2Code = "CN", DivisionLevel = level });
                Assert.Equal((level, true, "D" + level), (level, found.Success, found.ResultDto.DIVISION_CODE));
                var unknown = checkers[level - 1].Validate<DivisionEditDTO>(new ValidationParam { IdValue = "X", CountryChar2Code = "CN", DivisionLevel = level });
                // The unknown-code message uses different wording from DivisionCode's and shows
                // the level label from levels.
                Assert.Equal((false, $"未找到区划=>国家二字码:CN,区划层级:{levels[level - 1]},区划代码:X"), (unknown.Success, unknown.ErrorMsg));
            }
        }

        [Fact]
        public void WarehouseCheckAnswersFromTheTenantCacheOnceLoaded()
        {
            var host = new TestHost("20", null, "D1");
            // WH2 belongs to another TTID and WH3 is inactive. Only WH1 should resolve.
            host.Add(new WHConfigQueryDTO { WH_ID = "WH1", WH_GID = "WHG1", TTID = host.Ttid, IS_ACTIVE = "Y", DOMAIN = "D1" },
                new WHConfigQueryDTO { WH_ID = "WH2", WH_GID = "WHG2", TTID = "another tenant", IS_ACTIVE = "Y", DOMAIN = "D1" },
                new WHConfigQueryDTO { WH_ID = "WH3", WH_GID = "WHG3", TTID = host.Ttid, IS_ACTIVE = "N", DOMAIN = "D1" });
            var validator = Validator(WHCheck);

            // The GID WHG1 resolves to the ID WH1.
            Assert.Equal("WH1", validator.WHCheck("WHG1", "D1").IdValue);
            Assert.Equal(Code.NotMatch, validator.WHCheck("WH2", "D1").ErrorCode);
            Assert.Equal(Code.NotMatch, validator.WHCheck("WH3", "D1").ErrorCode);

            // The table is emptied and WH4 is added. The same validator still resolves WH1 and
            // does not see WH4, so it answers from rows it read before the change.
            host.Store.Table<WHConfigQueryDTO>().Clear();
            host.Add(new WHConfigQueryDTO { WH_ID = "WH4", WH_GID = "WHG4", TTID = host.Ttid, IS_ACTIVE = "Y", DOMAIN = "D1" });
            Assert.Equal("WHG1", validator.WHCheck("WH1", "D1").GidValue);
            Assert.Equal(Code.NotMatch, validator.WHCheck("WH4", "D1").ErrorCode);

            // A new host with a new validator finds WH4. The earlier answers do not carry over to
            // it.
            var next = new TestHost("20", null, "D1");
            next.Add(new WHConfigQueryDTO { WH_ID = "WH4", WH_GID = "WHG4", TTID = next.Ttid, IS_ACTIVE = "Y", DOMAIN = "D1" });
            Assert.Equal("WHG4", Validator(WHCheck).WHCheck("WH4", "D1").GidValue);
        }
    }
}
