/*
 * Gives IOpenApiValidation one typed entry point per kind of master data, such as locations,
 * partners, items, organisation units and address levels. Each method copies its one or two string
 * arguments into a new param object of a kind-specific class. It then returns whatever
 * source.DefaultValidate<T> produces for that param, where T is the query DTO type the
 * ValidationResult carries. The optional setValueAction is forwarded untouched, so a caller that
 * omits it sends null on to DefaultValidate. The methods keep no state and call nothing but
 * DefaultValidate, so they can run in any order, and any lookup, matching rule or error text is
 * decided behind that call and the param classes.
 */
using System;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.RoleManage.DTO;

namespace SCM.Contract.Configration.IService.Validation.Extensions
{
    /// <summary>
    /// Holds only static extension methods, each called as source.XxxCheck(...) on an
    /// IOpenApiValidation. A new kind follows the same shape: build a param, set IdValue and
    /// usually DomainValue, and call DefaultValidate with the matching DTO type.
    /// </summary>
    public static class InvokeExtensions
    {
        #region location
        /// <summary>
        /// idValue goes to IdValue and domainValue to DomainValue, and neither is checked here, so
        /// null or empty strings reach DefaultValidate exactly as given. The shared type argument
        /// ties the ValidationResult and the Action to LocationQueryDTO, so the compiler rejects a
        /// callback written for another DTO.
        /// </summary>
        public static ValidationResult<LocationQueryDTO> LocationCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<LocationQueryDTO> setValueAction = null)
        {
            // The param object is created fresh on every call and handed over, so nothing set on
            // it here can leak between calls.
            return source.DefaultValidate<LocationQueryDTO>(new LocationValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region serviceprovider
        /// <summary>
        /// Pairs ServiceProviderValidationParam with ServiceProviderQueryDTO; the param class and
        /// the DTO type are the only things that set this method apart from LocationCheck.
        /// </summary>
        public static ValidationResult<ServiceProviderQueryDTO> ServiceProviderCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<ServiceProviderQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<ServiceProviderQueryDTO>(new ServiceProviderValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }

        /// <summary>
        /// Uses a plain ValidationParam, since the group checker reads no field names; the first
        /// matched group code goes to setValueAction.
        /// </summary>
        public static ValidationResult<PrivateSysCodeQueryDTO> ServiceProviderGroupCheck(this IOpenApiValidation source,
           string idValue, string domainValue, Action<PrivateSysCodeQueryDTO> setValueAction = null)
        {
            // Unlike ServiceProviderCheck in the same region, the result here is typed
            // PrivateSysCodeQueryDTO, so code switching between the two methods must also switch
            // its callback and result handling.
            return source.DefaultValidate<PrivateSysCodeQueryDTO>(new ValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region customer
        /// <summary>
        /// Apart from the param class and the DTO type, this is identical to LocationCheck: same
        /// argument order, same forwarding of setValueAction.
        /// </summary>
        public static ValidationResult<CustomerQueryDTO> CustomerCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<CustomerQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<CustomerQueryDTO>(new CustomerValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region customer
        /// <summary>
        /// Builds the same CustomerValidationParam as CustomerCheck with the same two values; the
        /// checker it is called on decides which customers match.
        /// </summary>
        public static ValidationResult<CustomerQueryDTO> BuCustomerCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<CustomerQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<CustomerQueryDTO>(new CustomerValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region vendor
        /// <summary>
        /// Vendor lookups use VendorValidationParam and return VendorQueryDTO; both values are
        /// passed through unchanged.
        /// </summary>
        public static ValidationResult<VendorQueryDTO> VendorCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<VendorQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<VendorQueryDTO>(new VendorValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region transportmode
        public static ValidationResult<TransportModeQueryDTO> TransportModeCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<TransportModeQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<TransportModeQueryDTO>(new TransportModeValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region item
        /// <summary>
        /// ItemValidationParam carries the item id in IdValue and the scoping value in DomainValue,
        /// following the same argument order as every other two-value check.
        /// </summary>
        public static ValidationResult<ItemQueryDTO> ItemCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<ItemQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<ItemQueryDTO>(new ItemValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region package
        /// <summary>
        /// The result type is PackageConvertQueryDTO rather than a DTO named after the package
        /// itself, so a callback given here receives that conversion DTO.
        /// </summary>
        public static ValidationResult<PackageConvertQueryDTO> PackageCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<PackageConvertQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<PackageConvertQueryDTO>(new PackageValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region Product Type
        public static ValidationResult<ProductTypeQueryDTO> ProductTypeCheck(this IOpenApiValidation source,
          string idValue, string domainValue, Action<ProductTypeQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<ProductTypeQueryDTO>(new ProductTypeValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region Company
        /// <summary>
        /// CompanyCheck and FactoryCheck below differ only in param class and DTO type; both
        /// forward both strings.
        /// </summary>
        public static ValidationResult<CompanyQueryDTO> CompanyCheck(this IOpenApiValidation source,
          string idValue, string domainValue, Action<CompanyQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<CompanyQueryDTO>(new CompanyValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region Factory
        public static ValidationResult<FactoryQueryDTO> FactoryCheck(this IOpenApiValidation source,
          string idValue, string domainValue, Action<FactoryQueryDTO> setValueAction = null)
        {
            // Builds a FacoryValidationParam and returns FactoryQueryDTO; the param class name is
            // used as declared.
            return source.DefaultValidate<FactoryQueryDTO>(new FacoryValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region InventoryLocation
        /// <summary>
        /// Returns WareHouseQueryDTO from an InventoryLocationValidationParam, whereas WHCheck
        /// further down returns WHConfigQueryDTO from a WHValidationParam, so the two are not
        /// interchangeable even though both concern warehouses.
        /// </summary>
        public static ValidationResult<WareHouseQueryDTO> InventoryLocationCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<WareHouseQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<WareHouseQueryDTO>(new InventoryLocationValidationParam()
            { IdValue = idValue, DomainValue = domainValue}, setValueAction);
        }
        #endregion
        #region CostCenter
        public static ValidationResult<CostCenterQueryDTO> CostCenterCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<CostCenterQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<CostCenterQueryDTO>(new CostCenterValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region Projet
        public static ValidationResult<ProjectQueryDTO> ProjectCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<ProjectQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<ProjectQueryDTO>(new ProjectValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region BusinessUnit
        /// <summary>
        /// The method is named for the business org, but its result and callback are typed
        /// BusinessUnitQueryDTO.
        /// </summary>
        public static ValidationResult<BusinessUnitQueryDTO> BusinessOrgCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<BusinessUnitQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<BusinessUnitQueryDTO>(new BusinessOrgValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region BusinessDept
        /// <summary>
        /// Returns DepartmentQueryDTO from a BusinessDeptValidationParam; callers of
        /// BusinessOrgCheck and this method get different DTO types.
        /// </summary>
        public static ValidationResult<DepartmentQueryDTO> BusinessDeptCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<DepartmentQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<DepartmentQueryDTO>(new BusinessDeptValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region LotTemplate
        public static ValidationResult<LotTemplateQueryDTO> LotTemplateCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<LotTemplateQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<LotTemplateQueryDTO>(new LotTemplateValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region Waehouse
        /// <summary>
        /// Named WHCheck but typed to WHConfigQueryDTO; see InventoryLocationCheck for the other
        /// warehouse-related check.
        /// </summary>
        public static ValidationResult<WHConfigQueryDTO> WHCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<WHConfigQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<WHConfigQueryDTO>(new WHValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region Owner
        public static ValidationResult<OwnerQueryDTO> OwnerCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<OwnerQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<OwnerQueryDTO>(new OwnerValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
        #region Country
        /// <summary>
        /// Takes only an id: DomainValue is never assigned, so it keeps whatever default
        /// CountryValidationParam gives it. The result is CountryInfoQueryDTO, unlike the two code
        /// checks below, which return CountryQueryDTO.
        /// </summary>
        public static ValidationResult<CountryInfoQueryDTO> CountryCheck(this IOpenApiValidation source,
            string idValue, Action<CountryInfoQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<CountryInfoQueryDTO>(new CountryValidationParam()
            { IdValue = idValue }, setValueAction);
        }
        /// <summary>
        /// The two-letter code travels in IdValue, the slot that carries ids elsewhere; only the
        /// param class differs from CountryChar3CodeCheck, and DomainValue is left unset here too.
        /// </summary>
        public static ValidationResult<CountryQueryDTO> CountryChar2CodeCheck(this IOpenApiValidation source,
            string countryChar2Code, Action<CountryQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<CountryQueryDTO>(new CountryChar2CodeValidationParam()
            { IdValue = countryChar2Code }, setValueAction);
        }
        /// <summary>
        /// Same as CountryChar2CodeCheck except for CountryChar3CodeValidationParam; passing a
        /// two-letter code here still reaches DefaultValidate unchanged, since no length is checked
        /// in this method.
        /// </summary>
        public static ValidationResult<CountryQueryDTO> CountryChar3CodeCheck(this IOpenApiValidation source,
            string countryChar3Code, Action<CountryQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<CountryQueryDTO>(new CountryChar3CodeValidationParam()
            { IdValue = countryChar3Code }, setValueAction);
        }
        #endregion

        #region Division
        /// <summary>
        /// The parameter names show the mapping: DivisionCheck("X1", "CN") sets IdValue to "X1" and
        /// DomainValue to "CN", so the two-letter country code is the domain for a division.
        /// </summary>
        public static ValidationResult<DivisionQueryDTO> DivisionCheck(this IOpenApiValidation source,
            string divisionCode, string countryChar2Code, Action<DivisionQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<DivisionQueryDTO>(new DivisionValidationParam()
            { IdValue = divisionCode, DomainValue = countryChar2Code }, setValueAction);
        }
        #endregion

        #region Zone
        /// <summary>
        /// Zone and Street return plain QueryDTO types, while Province, City and County below
        /// return InfoQueryDTO types; callbacks must match each one.
        /// </summary>
        public static ValidationResult<ZoneQueryDTO> ZoneCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<ZoneQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<ZoneQueryDTO>(new ZoneValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion

        #region Province
        /// <summary>
        /// ProvinceInfoQueryDTO is the result type; the domainValue is passed through as given,
        /// with no relation to any other check enforced here.
        /// </summary>
        public static ValidationResult<ProvinceInfoQueryDTO> ProvinceCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<ProvinceInfoQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<ProvinceInfoQueryDTO>(new ProvinceValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion

        #region City
        /// <summary>
        /// Returns CityInfoQueryDTO; like the other address levels, it takes the id first and the
        /// domain value second.
        /// </summary>
        public static ValidationResult<CityInfoQueryDTO> CityCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<CityInfoQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<CityInfoQueryDTO>(new CityValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion

        #region County
        /// <summary>
        /// Returns CountyInfoQueryDTO from a CountyValidationParam, in the same shape as
        /// ProvinceCheck and CityCheck.
        /// </summary>
        public static ValidationResult<CountyInfoQueryDTO> CountyCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<CountyInfoQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<CountyInfoQueryDTO>(new CountyValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion

        #region Street
        /// <summary>
        /// Returns StreetQueryDTO; both strings are copied into StreetValidationParam without
        /// change.
        /// </summary>
        public static ValidationResult<StreetQueryDTO> StreetCheck(this IOpenApiValidation source,
            string idValue, string domainValue, Action<StreetQueryDTO> setValueAction = null)
        {
            return source.DefaultValidate<StreetQueryDTO>(new StreetValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion

        #region Domain
        /// <summary>
        /// With a plain ValidationParam, the DTOQueryDomain type argument is the only thing that
        /// tells this call to DefaultValidate apart from the one in ServiceProviderGroupCheck.
        /// </summary>
        public static ValidationResult<DTOQueryDomain> DomainCheck(this IOpenApiValidation source,
          string idValue, string domainValue, Action<DTOQueryDomain> setValueAction = null)
        {
            // Like ServiceProviderGroupCheck, this uses a plain ValidationParam.
            return source.DefaultValidate<DTOQueryDomain>(new ValidationParam()
            { IdValue = idValue, DomainValue = domainValue }, setValueAction);
        }
        #endregion
    }
}
