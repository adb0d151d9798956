/*
 * Registers the entity validations with Autofac under their ValidationType keys as
 * IOpenApiValidation, so a caller can resolve the right validator from the key alone.
 * ConfigureContainer receives the ContainerBuilder and adds one keyed registration per key;
 * DivisionCodeValidation alone is bound to four keys. Neither configuration nor hostEnvironment is
 * read, so the registrations do not vary by environment.
 */
using Autofac;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Quantum.Framework;
using SCM.Contract.Common.Util.Validation;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// Autofac
    /// </summary>
    public class ValidationRegister : IQuantumAdvancedServcieRegister
    {
        /// <summary>
        /// Each RegisterType keeps Autofac's default lifetime of a new instance per resolve, so no
        /// validator instance is shared between resolutions.
        /// </summary>
        public void ConfigureContainer(ContainerBuilder containerBuilder, IConfiguration configuration, IHostEnvironment hostEnvironment)
        {
            
            // The key must be the ValidationType the caller resolves with; a key with no
            // registration fails to resolve, and registering the same key twice makes the later
            // registration the default.
            containerBuilder.RegisterType<LocationValidation>().Keyed<IOpenApiValidation>(ValidationType.Location);
            // ServiceProviderValidation accepts a provider ID or GID;
            // ServiceProviderGroupValidation further down takes a comma-separated list of group
            // codes instead.
            containerBuilder.RegisterType<ServiceProviderValidation>().Keyed<IOpenApiValidation>(ValidationType.ServiceProvider);            
            containerBuilder.RegisterType<CustomerValidation>().Keyed<IOpenApiValidation>(ValidationType.Customer);
            containerBuilder.RegisterType<VendorValidation>().Keyed<IOpenApiValidation>(ValidationType.Vendor);
            containerBuilder.RegisterType<TransportModeValidation>().Keyed<IOpenApiValidation>(ValidationType.TransportMode);
            containerBuilder.RegisterType<ItemValidation>().Keyed<IOpenApiValidation>(ValidationType.Item);
            containerBuilder.RegisterType<PackageValidation>().Keyed<IOpenApiValidation>(ValidationType.Package);
            containerBuilder.RegisterType<ProductTypeValidation>().Keyed<IOpenApiValidation>(ValidationType.ProductType);           
            containerBuilder.RegisterType<CompanyValidation>().Keyed<IOpenApiValidation>(ValidationType.Company);
            containerBuilder.RegisterType<FactoryValidation>().Keyed<IOpenApiValidation>(ValidationType.Factory);
            containerBuilder.RegisterType<InventoryLocationValidation>().Keyed<IOpenApiValidation>(ValidationType.InventoryLocation);
            containerBuilder.RegisterType<CostCenterValidation>().Keyed<IOpenApiValidation>(ValidationType.CostCenter);
            containerBuilder.RegisterType<ProjectValidation>().Keyed<IOpenApiValidation>(ValidationType.Project);
            containerBuilder.RegisterType<BusinessOrgValidation>().Keyed<IOpenApiValidation>(ValidationType.BusinessOrg);
            containerBuilder.RegisterType<BusinessDeptValidation>().Keyed<IOpenApiValidation>(ValidationType.BusinessDept);
            containerBuilder.RegisterType<ProductType1Validation>().Keyed<IOpenApiValidation>(ValidationType.ProductType1);
            containerBuilder.RegisterType<ProductType2Validation>().Keyed<IOpenApiValidation>(ValidationType.ProductType2);
            containerBuilder.RegisterType<LotTemplateValidation>().Keyed<IOpenApiValidation>(ValidationType.LotTemplate);
            containerBuilder.RegisterType<WHValidation>().Keyed<IOpenApiValidation>(ValidationType.WH);

            containerBuilder.RegisterType<OwnerValidation>().Keyed<IOpenApiValidation>(ValidationType.Owner);
            containerBuilder.RegisterType<CountryValidation>().Keyed<IOpenApiValidation>(ValidationType.Country);
            containerBuilder.RegisterType<Zone1Validation>().Keyed<IOpenApiValidation>(ValidationType.Zone1);
            containerBuilder.RegisterType<Zone2Validation>().Keyed<IOpenApiValidation>(ValidationType.Zone2);
            containerBuilder.RegisterType<Zone3Validation>().Keyed<IOpenApiValidation>(ValidationType.Zone3);
            containerBuilder.RegisterType<Zone4Validation>().Keyed<IOpenApiValidation>(ValidationType.Zone4);
            containerBuilder.RegisterType<Zone5Validation>().Keyed<IOpenApiValidation>(ValidationType.Zone5);
            // ProvinceValidation needs a logged-in user when it runs, since it filters by the
            // session's TTID.
            containerBuilder.RegisterType<ProvinceValidation>().Keyed<IOpenApiValidation>(ValidationType.Province);
            containerBuilder.RegisterType<CityValidation>().Keyed<IOpenApiValidation>(ValidationType.City);
            containerBuilder.RegisterType<CountyValidation>().Keyed<IOpenApiValidation>(ValidationType.County);
            // StreetValidation resolves a street by name or GID, so this key accepts either form
            // of id.
            containerBuilder.RegisterType<StreetValidation>().Keyed<IOpenApiValidation>(ValidationType.Street);
            // BuCustomerValidation is reached through ValidationType.Customer2, while
            // CustomerValidation holds the Customer key; the two keys lead to different classes.
            containerBuilder.RegisterType<BuCustomerValidation>().Keyed<IOpenApiValidation>(ValidationType.Customer2);
            // ServiceProviderGroupValidation overrides Validate itself, so resolving this key runs
            // its length check and per-code comparison.
            containerBuilder.RegisterType<ServiceProviderGroupValidation>().Keyed<IOpenApiValidation>(ValidationType.ServiceProviderGroup);


            containerBuilder.RegisterType<CountryChar2CodeValidation>().Keyed<IOpenApiValidation>(ValidationType.CountryChar2Code);
            containerBuilder.RegisterType<CountryChar3CodeValidation>().Keyed<IOpenApiValidation>(ValidationType.CountryChar3Code);
            containerBuilder.RegisterType<DivisionValidation>().Keyed<IOpenApiValidation>(ValidationType.Division);


            containerBuilder.RegisterType<DomainValidation>().Keyed<IOpenApiValidation>(ValidationType.Domain);
            containerBuilder.RegisterType<DivisionCountryValidation>().Keyed<IOpenApiValidation>(ValidationType.DivisionCountry);
            containerBuilder.RegisterType<DivisionCodeValidation>().Keyed<IOpenApiValidation>(ValidationType.DivisionCode);
            // DivisionCodeValidation is bound again under DivisionCategory, DivisionSubcategory
            // and DivisionItemGroup, so these three keys and DivisionCode all get the same class
            // and differ only by the key used.
            containerBuilder.RegisterType<DivisionCodeValidation>().Keyed<IOpenApiValidation>(ValidationType.DivisionCategory);
            containerBuilder.RegisterType<DivisionCodeValidation>().Keyed<IOpenApiValidation>(ValidationType.DivisionSubcategory);
            containerBuilder.RegisterType<DivisionCodeValidation>().Keyed<IOpenApiValidation>(ValidationType.DivisionItemGroup);
            containerBuilder.RegisterType<PrivateSysCodeValidation>().Keyed<IOpenApiValidation>(ValidationType.PrivateSysCode);

            // UomValidation accepts only the UOM_ID value, with no GID alternative.
            containerBuilder.RegisterType<UomValidation>().Keyed<IOpenApiValidation>(ValidationType.UOM);
        }
    }
}
