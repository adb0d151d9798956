/*
 * Keys by which ValidatorFactory resolves checkers, plus a one-member enum of organization-change
 * rules.
 */
namespace SCM.Contract.Common.Util.Validation
{
    /// <summary>
    /// The kinds of checker, each registered under its own value, and the request-attribute
    /// checks, each an alias of the kind that serves it.
    /// </summary>
    public enum ValidationType
    {
        /// <summary>
        /// Counting starts at 1, so 0, the default of an unset field, names no checker; each later
        /// member counts up by one, putting Customer at 3 and UOM at 43.
        /// </summary>
        Location = 1,
        ServiceProvider,
        Customer,
        Vendor,
        TransportMode,
        Item,
        Package,
        ProductType,
        Company,
        Factory,
        InventoryLocation,
        CostCenter,
        Project,
        BusinessOrg,
        BusinessDept,
        ProductType1,
        ProductType2,
        LotTemplate,
        WH,
        Owner,
        Country,
        Zone1,
        Zone2,
        Zone3,
        Zone4,
        Zone5,
        Province,
        City,
        County,
        Street,
        Customer2,
        ServiceProviderGroup,
        CountryChar2Code,
        CountryChar3Code,
        Division,
        Domain,
        DivisionCountry,
        DivisionCode,
        DivisionCategory,
        DivisionSubcategory,
        DivisionItemGroup,
        PrivateSysCode,
        UOM,

        /// <summary>
        /// An alias has the same value as its kind, so ResolveKeyed with CustomerCheck returns the
        /// Customer checker, and ToString on such a value may print either name.
        /// </summary>
        ServiceProviderCheck = ServiceProvider,
        TransportModeCheck = TransportMode,
        LocationCheck = Location,
        CustomerCheck = Customer,
        VendorCheck = Vendor,
        ItemCheck = Item,
        PackageCheck = Package,
        /// <summary>
        /// The order, trans and pallet type checks go to ProductType, ProductType1 and
        /// ProductType2, three separate keys.
        /// </summary>
        OrderTypeCheck = ProductType,
        TransTypeCheck = ProductType1,
        PalletTypeCheck = ProductType2,
        CompanyCheck = Company,
        FactoryCheck = Factory,
        InventoryLocationCheck = InventoryLocation,
        CostCenterCheck = CostCenter,
        ProjectCheck = Project,
        BusinessOrgCheck = BusinessOrg,
        BusinessDeptCheck = BusinessDept,
        WHCheck = WH,
        LotTemplateCheck = LotTemplate,
        OwnerCheck = Owner,
        CountryCheck = Country,
        /// <summary>
        /// The five zone checks likewise map one to one onto Zone1 through Zone5.
        /// </summary>
        ZoneCheck = Zone1,
        PickZoneCheck = Zone2,
        PutawayZoneCheck = Zone3,
        AllocateZoneCheck = Zone4,
        ReplenishZoneCheck = Zone5,
        ProvinceCheck = Province,
        CityCheck = City,
        CountyCheck = County,
        StreetCheck = Street,
        BuCustomerCheck = Customer2,
        ServiceProviderGroupCheck = ServiceProviderGroup,
    }

    /// <summary>
    /// 组织差异类型（DC->客户ID）校验规则
    /// </summary>
    public enum OrgChangeValidationType
    {
        /// <summary>
        /// The only member, with value 0.
        /// </summary>
        DCToCustomerID
    }
}
