/*
 * Presets ValidationParam for each record kind by setting the id, gid, name and domain field names
 * in the constructor, leaving IdValue and DomainValue to the caller. Most presets use DOMAIN as
 * the domain field; the division preset uses CHAR2_CODE, and the three country presets set none,
 * so Validate never narrows their matches by domain. The lot template, division and country
 * presets set no gid field, so their GidValue stays null.
 */
namespace SCM.Contract.Common.Util.Validation
{
    // Each checker's parameters name the record fields its rows carry the id, gid, name and domain in.
    public class LocationValidationParam : ValidationParam
    {
        public LocationValidationParam()
        {
            // These names must equal the record type's property names letter for letter, because
            // Validate matches them with a case-sensitive Contains; a misspelt one is skipped
            // without error and its result value stays null.
            IdFildName = "LocationID";
            GidFieldName = "LocationGID";
            NameFieldName = "LocationName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class ServiceProviderValidationParam : ValidationParam
    {
        public ServiceProviderValidationParam()
        {
            IdFildName = "ServiceProviderID";
            GidFieldName = "ServiceProviderGID";
            NameFieldName = "ServiceProviderName";
            // DOMAIN filters only when the caller also sets DomainValue and the record type has a
            // DOMAIN property; otherwise every row with the code is kept.
            DomainFieldName = "DOMAIN";
        }
    }

    public class CustomerValidationParam : ValidationParam
    {
        public CustomerValidationParam()
        {
            IdFildName = "CustomerID";
            GidFieldName = "CustomerGID";
            NameFieldName = "CustomerName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class VendorValidationParam : ValidationParam
    {
        public VendorValidationParam()
        {
            IdFildName = "VendorID";
            GidFieldName = "VendorGID";
            NameFieldName = "VendorName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class TransportModeValidationParam : ValidationParam
    {
        public TransportModeValidationParam()
        {
            IdFildName = "TransportModeID";
            GidFieldName = "TransportModeGID";
            NameFieldName = "TransportModeName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class ItemValidationParam : ValidationParam
    {
        public ItemValidationParam()
        {
            IdFildName = "ItemID";
            GidFieldName = "ItemGID";
            NameFieldName = "ItemName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class PackageValidationParam : ValidationParam
    {
        public PackageValidationParam()
        {
            IdFildName = "PackID";
            GidFieldName = "PackGID";
            NameFieldName = "PackName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class ProductTypeValidationParam : ValidationParam
    {
        public ProductTypeValidationParam()
        {
            IdFildName = "ProductTypeID";
            GidFieldName = "ProductTypeGID";
            NameFieldName = "ProductTypeName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class CompanyValidationParam : ValidationParam
    {
        public CompanyValidationParam()
        {
            // From here the names switch to upper case with underscores, so these presets resolve
            // only against record types whose properties carry those exact names.
            IdFildName = "COMPANY_ID";
            GidFieldName = "COMPANY_GID";
            NameFieldName = "COMPANY_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class FacoryValidationParam : ValidationParam
    {
        public FacoryValidationParam()
        {
            IdFildName = "FACTORY_ID";
            GidFieldName = "FACTORY_GID";
            NameFieldName = "FACTORY_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class InventoryLocationValidationParam : ValidationParam
    {
        public InventoryLocationValidationParam()
        {
            // The WAREHOUSE_ names here and the WH_ names in WHValidationParam below are different
            // fields, so the two presets are not interchangeable.
            IdFildName = "WAREHOUSE_ID";
            GidFieldName = "WAREHOUSE_GID";
            NameFieldName = "WAREHOUSE_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class CostCenterValidationParam : ValidationParam
    {
        public CostCenterValidationParam()
        {
            IdFildName = "COST_CENTER_ID";
            GidFieldName = "COST_CENTER_GID";
            NameFieldName = "COST_CENTER_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class ProjectValidationParam : ValidationParam
    {
        public ProjectValidationParam()
        {
            IdFildName = "PROJECT_ID";
            GidFieldName = "PROJECT_GID";
            NameFieldName = "PROJECT_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class BusinessOrgValidationParam : ValidationParam
    {
        public BusinessOrgValidationParam()
        {
            IdFildName = "BUSINESS_UNIT_ID";
            GidFieldName = "BUSINESS_UNIT_GID";
            NameFieldName = "BUSINESS_UNIT_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class BusinessDeptValidationParam : ValidationParam
    {
        public BusinessDeptValidationParam()
        {
            IdFildName = "DEPARTMENT_ID";
            GidFieldName = "DEPARTMENT_GID";
            NameFieldName = "DEPARTMENT_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class LotTemplateValidationParam : ValidationParam
    {
        public LotTemplateValidationParam()
        {
            // With no GidFieldName, ReadField returns null for the gid and the result's GidValue
            // stays null.
            IdFildName = "LOT_TEMPLATE_ID";
            NameFieldName = "LOT_TEMPLATE_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class WHValidationParam : ValidationParam
    {
        public WHValidationParam()
        {
            IdFildName = "WH_ID";
            GidFieldName = "WH_GID";
            NameFieldName = "WH_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class OwnerValidationParam : ValidationParam
    {
        public OwnerValidationParam()
        {
            // The names return to PascalCase, as in the first presets.
            IdFildName = "OwnerID";
            GidFieldName = "OwnerGID";
            NameFieldName = "OwnerName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class ZoneValidationParam : ValidationParam
    {
        public ZoneValidationParam()
        {
            IdFildName = "ZoneID";
            GidFieldName = "ZoneGID";
            NameFieldName = "ZoneName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class ProvinceValidationParam : ValidationParam
    {
        public ProvinceValidationParam()
        {
            IdFildName = "ProvinceID";
            // The gid slot reads ProvinceCode, so a province result's GidValue holds its code; the
            // city and county presets below do the same with CityCode and CountyCode.
            GidFieldName = "ProvinceCode";
            NameFieldName = "ProvinceName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class CityValidationParam : ValidationParam
    {
        public CityValidationParam()
        {
            IdFildName = "CityID";
            GidFieldName = "CityCode";
            NameFieldName = "CityName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class CountyValidationParam : ValidationParam
    {
        public CountyValidationParam()
        {
            IdFildName = "CountyID";
            GidFieldName = "CountyCode";
            NameFieldName = "CountyName";
            DomainFieldName = "DOMAIN";
        }
    }

    public class StreetValidationParam : ValidationParam
    {
        public StreetValidationParam()
        {
            // Id and name both read STREET_NAME, so a matched street's IdValue and NameValue are
            // the same string.
            IdFildName = "STREET_NAME";
            GidFieldName = "STREET_GID";
            NameFieldName = "STREET_NAME";
            DomainFieldName = "DOMAIN";
        }
    }

    public class DivisionValidationParam : ValidationParam
    {
        public DivisionValidationParam()
        {
            IdFildName = "DIVISION_CODE";
            NameFieldName = "DIVISION_NAME";
            // Validate compares whatever DomainValue the caller passes with the record's
            // CHAR2_CODE, not with a DOMAIN field.
            DomainFieldName = "CHAR2_CODE";
        }
    }

    public class CountryValidationParam : ValidationParam
    {
        public CountryValidationParam()
        {
            // Without a domain field the filter is skipped, so two rows sharing one CountryCode3ID
            // always fail as MultipleMatch.
            IdFildName = "CountryCode3ID";
            NameFieldName = "CountryName";
        }
    }

    public class CountryChar2CodeValidationParam : ValidationParam
    {
        public CountryChar2CodeValidationParam()
        {
            // The id is read from CHAR2_CODE and the name from COUNTRY_NAME, not from the
            // CountryName property the preset above uses.
            IdFildName = "CHAR2_CODE";
            NameFieldName = "COUNTRY_NAME";
        }
    }

    public class CountryChar3CodeValidationParam : ValidationParam
    {
        public CountryChar3CodeValidationParam()
        {
            // Works as the two-letter preset does, but reads the id from CHAR3_CODE.
            IdFildName = "CHAR3_CODE";
            NameFieldName = "COUNTRY_NAME";
        }
    }
}
