/*
 * Declares the query DTO classes for configuration base data as plain property bags, with no
 * methods, constructors or validation. Most classes are empty; the rest hold auto-properties that
 * are mostly strings for IDs, GIDs, codes, names, text flags, TTID and DOMAIN, plus a few nullable
 * ints for priority or order. Nothing assigns defaults, so an unset property stays null. Naming
 * mixes upper-snake and Pascal case, and the active flag is spelled IS_ACTIVE, IsActive or ENABLE
 * depending on the class, so code that looks a property up by name must match that class's exact
 * spelling.
 */
namespace SCM.Configration.DTO.Query
{
    public class AddressModel { }
    public class AttachmentEditRequestDTO { }
    public class AttachmentInfoQueryDTO { }
    public class AttachmentLogicallyDeleteRequestDTO { }
    public class AttachmentQueryDTO { }
    public class AttachmentSettingByModuleDTO { }
    public class AttachmentSettingByModuleRequestDTO { }
    public class AttachmentUploadRequestDTO { }
    public class BankQueryDTO { }
    public class BatchManagementQueryDTO { }
    public class BillingPeriodDetailQueryDTO { }
    public class BillingPeriodQueryDTO { }
    /// <summary>
    /// Business unit row with ID, GID, name and active flag, scoped by both TTID and DOMAIN.
    /// </summary>
    public class BusinessUnitQueryDTO
    {
        public string BUSINESS_UNIT_ID { get; set; }
        public string BUSINESS_UNIT_GID { get; set; }
        public string BUSINESS_UNIT_NAME { get; set; }
        /// <summary>
        /// The active flag is a string rather than a bool, so comparisons on it are textual, and
        /// null means it was not set.
        /// </summary>
        public string IS_ACTIVE { get; set; }
        /// <summary>
        /// TTID and DOMAIN appear together here, but several classes below carry only one of them
        /// or neither, so scoping fields differ from class to class.
        /// </summary>
        public string TTID { get; set; }
        public string DOMAIN { get; set; }
    }
    public class CarAttachmentQueryDTO { }
    public class CarInfoQueryDTO { }
    public class CartonQueryDTO { }
    public class CheckTemplateLineQueryDTO { }
    public class CheckTemplateQueryDTO { }
    /// <summary>
    /// City row keyed by CityID and CityCode; CountryCode3ID has the same property name as on
    /// CountryInfoQueryDTO, which lets a city be matched to a country by that value.
    /// </summary>
    public class CityInfoQueryDTO
    {
        public string CityID { get; set; }
        public string CityCode { get; set; }
        public string CityName { get; set; }
        public string CountryCode3ID { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    public class CityQueryDTO { }
    public class CommentaryQueryDTO { }
    /// <summary>
    /// Company row with ID, GID, name, active flag and DOMAIN; unlike BusinessUnitQueryDTO it has
    /// no TTID.
    /// </summary>
    public class CompanyQueryDTO
    {
        public string COMPANY_ID { get; set; }
        public string COMPANY_GID { get; set; }
        public string COMPANY_NAME { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    public class ConfigrationAreaQueryDTO { }
    public class ConSysSettingQueryDTO { }
    public class ContainerQueryDTO { }
    /// <summary>
    /// Same five-field shape as CompanyQueryDTO: ID, GID, name, IS_ACTIVE and DOMAIN.
    /// </summary>
    public class CostCenterQueryDTO
    {
        public string COST_CENTER_ID { get; set; }
        public string COST_CENTER_GID { get; set; }
        public string COST_CENTER_NAME { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    /// <summary>
    /// Country row in Pascal case with both CountryCode2ID and CountryCode3ID; it has no DOMAIN or
    /// TTID.
    /// </summary>
    public class CountryInfoQueryDTO
    {
        public string CountryCode2ID { get; set; }
        public string CountryCode3ID { get; set; }
        public string CountryName { get; set; }
        public string IS_ACTIVE { get; set; }
    }
    /// <summary>
    /// A second country shape, upper-snake named, that uses ENABLE where other classes use
    /// IS_ACTIVE; CHAR2_CODE is also a property of DivisionQueryDTO.
    /// </summary>
    public class CountryQueryDTO
    {
        public string CHAR2_CODE { get; set; }
        public string CHAR3_CODE { get; set; }
        public string COUNTRY_NAME { get; set; }
        public string ENABLE { get; set; }
    }
    /// <summary>
    /// Full county row; CountyQueryDTO near the end of this namespace is a narrower shape with only
    /// ID, code and active flag.
    /// </summary>
    public class CountyInfoQueryDTO
    {
        public string CountyID { get; set; }
        public string CountyCode { get; set; }
        public string CountyName { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    public class CustomerDeliveryCycleQueryDTO { }
    /// <summary>
    /// Carries only the customer's ID and GID and no location fields of its own.
    /// </summary>
    public class CustomerLocationQueryDTO
    {
        public string CustomerID { get; set; }
        public string CustomerGID { get; set; }
    }
    /// <summary>
    /// Customer row whose property names mix Pascal and upper-snake case.
    /// </summary>
    public class CustomerQueryDTO
    {
        public string CustomerID { get; set; }
        public string CustomerGID { get; set; }
        public string CustomerName { get; set; }
        public string IS_ACTIVE { get; set; }
        /// <summary>
        /// A further text flag beside IS_ACTIVE; this class does not fix its values.
        /// </summary>
        public string IsBU { get; set; }
        public string DOMAIN { get; set; }
    }
    public class CustomerReceiptPlanQueryDTO { }
    public class CustomerSimpleQueryDTO { }
    public class DangerPackageQueryDTO { }
    /// <summary>
    /// Department row in the same five-field shape as CompanyQueryDTO.
    /// </summary>
    public class DepartmentQueryDTO
    {
        public string DEPARTMENT_ID { get; set; }
        public string DEPARTMENT_GID { get; set; }
        public string DEPARTMENT_NAME { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    public class DistrictInfoQueryDTO { }
    /// <summary>
    /// Division row with its own code and name, a CHAR2_CODE named as on CountryQueryDTO, and
    /// ENABLE as its active flag; it has no DOMAIN.
    /// </summary>
    public class DivisionQueryDTO
    {
        public string DIVISION_CODE { get; set; }
        public string DIVISION_NAME { get; set; }
        public string CHAR2_CODE { get; set; }
        public string ENABLE { get; set; }
    }
    public class ExchangeRateLineQueryDTO { }
    public class ExternalPlatformAccountQueryDTO { }
    /// <summary>
    /// Factory row in the same five-field shape as CompanyQueryDTO.
    /// </summary>
    public class FactoryQueryDTO
    {
        public string FACTORY_ID { get; set; }
        public string FACTORY_GID { get; set; }
        public string FACTORY_NAME { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    public class FlightQueryDTO { }
    public class FmsReturnReceiptQueryDTO { }
    public class GlobalHoldQueryDTO { }
    public class HolidayQueryDTO { }
    public class ItemAllQueryDTO { }
    public class ItemMeasureQueryDTO { }
    public class ItemPackQueryDTO { }
    /// <summary>
    /// Item row; IsActive is Pascal-cased here rather than IS_ACTIVE, and OwnerGID has the same
    /// name as the GID on OwnerQueryDTO.
    /// </summary>
    public class ItemQueryDTO
    {
        public string ItemID { get; set; }
        public string ItemGID { get; set; }
        public string ItemName { get; set; }
        public string IsActive { get; set; }
        public string OwnerGID { get; set; }
        public string DOMAIN { get; set; }
    }
    public class LocationMatrixExportDTO { }
    public class LocationMatrixQueryDTO { }
    /// <summary>
    /// Location row whose CityID has the same name as on CityInfoQueryDTO; the address is one
    /// string, and the active flag is spelled IsActive.
    /// </summary>
    public class LocationQueryDTO
    {
        public string LocationID { get; set; }
        public string LocationGID { get; set; }
        public string LocationName { get; set; }
        public string CityID { get; set; }
        public string Address { get; set; }
        public string IsActive { get; set; }
        public string DOMAIN { get; set; }
    }
    public class LocationSimpleQueryDTO { }
    /// <summary>
    /// A lot attribute code together with its group's ID and name, scoped by TTID only, with no
    /// DOMAIN.
    /// </summary>
    public class LotAttributeCodeQueryDTO
    {
        public string CODE_ID { get; set; }
        public string CODE_NAME { get; set; }
        public string GROUP_ID { get; set; }
        public string GROUP_NAME { get; set; }
        public string TTID { get; set; }
    }
    public class LotTemplateDetailQueryDTO { }
    /// <summary>
    /// Lot template with ID, name, active flag and DOMAIN, but no GID.
    /// </summary>
    public class LotTemplateQueryDTO
    {
        public string LOT_TEMPLATE_ID { get; set; }
        public string LOT_TEMPLATE_NAME { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    public class MercyStatusQueryDTO { }
    public class MetaImportConfigQueryDTO { }
    public class OmsOwnerQueryDTO { }
    /// <summary>
    /// Owner row scoped by both TTID and DOMAIN.
    /// </summary>
    public class OwnerQueryDTO
    {
        public string OwnerID { get; set; }
        public string OwnerGID { get; set; }
        public string OwnerName { get; set; }
        public string IS_ACTIVE { get; set; }
        public string TTID { get; set; }
        public string DOMAIN { get; set; }
    }
    public class OwnerWHQueryDTO { }
    /// <summary>
    /// Package row carrying a second text flag, IS_USED_TMS, beside IS_ACTIVE.
    /// </summary>
    public class PackageConvertQueryDTO
    {
        public string PackGID { get; set; }
        public string PackID { get; set; }
        public string PackName { get; set; }
        public string IS_ACTIVE { get; set; }
        public string IS_USED_TMS { get; set; }
        /// <summary>
        /// Nullable, so a row with no priority holds null rather than 0, which keeps it distinct
        /// from a priority of zero.
        /// </summary>
        public int? PRIORITY { get; set; }
        public string DOMAIN { get; set; }
    }
    public class PackageDetailQueryDTO { }
    public class PlatformLineQueryDTO { }
    public class PlatformQueryDTO { }
    public class PostcodeQueryDTO { }
    /// <summary>
    /// Code entry within a CodeType, with an IS_DEFAULT flag, a RESOURCE_KEY and both TTID and
    /// DOMAIN.
    /// </summary>
    public class PrivateSysCodeQueryDTO
    {
        public string CodeType { get; set; }
        public string CodeID { get; set; }
        public string CodeName { get; set; }
        public string IS_ACTIVE { get; set; }
        public string IS_DEFAULT { get; set; }
        public string TTID { get; set; }
        public string DOMAIN { get; set; }
        public string RESOURCE_KEY { get; set; }
        /// <summary>
        /// Nullable order number, so null means no order was given and is distinct from 0.
        /// </summary>
        public int? SORT_NO { get; set; }
    }
    /// <summary>
    /// Names a CodeType with its GroupName under a TTID; the CodeType property matches the one on
    /// PrivateSysCodeQueryDTO rows.
    /// </summary>
    public class PrivateSysCodeTypeQueryDTO
    {
        public string CodeType { get; set; }
        public string GroupName { get; set; }
        public string TTID { get; set; }
    }
    /// <summary>
    /// Product type row; PRODUCTTYPE_CLASS_PSC is an extra text code beside the usual ID, GID,
    /// name, active flag and DOMAIN.
    /// </summary>
    public class ProductTypeQueryDTO
    {
        public string ProductTypeID { get; set; }
        public string ProductTypeGID { get; set; }
        public string ProductTypeName { get; set; }
        public string IS_ACTIVE { get; set; }
        public string PRODUCTTYPE_CLASS_PSC { get; set; }
        public string DOMAIN { get; set; }
    }
    /// <summary>
    /// Project row in the same five-field shape as CompanyQueryDTO.
    /// </summary>
    public class ProjectQueryDTO
    {
        public string PROJECT_ID { get; set; }
        public string PROJECT_GID { get; set; }
        public string PROJECT_NAME { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    /// <summary>
    /// Province row with ID, code, name and active flag, scoped by TTID and DOMAIN.
    /// </summary>
    public class ProvinceInfoQueryDTO
    {
        public string ProvinceID { get; set; }
        public string ProvinceCode { get; set; }
        public string ProvinceName { get; set; }
        public string IS_ACTIVE { get; set; }
        public string TTID { get; set; }
        public string DOMAIN { get; set; }
    }
    public class ProvinceQueryDTO { }
    /// <summary>
    /// Shares CodeType, CodeID, CodeName, RESOURCE_KEY and IS_ACTIVE with PrivateSysCodeQueryDTO
    /// but has no TTID, DOMAIN or SORT_NO, and spells its default flag ISDEFAULT instead of
    /// IS_DEFAULT.
    /// </summary>
    public class PublicSysCodeQueryDTO
    {
        public string CodeType { get; set; }
        public string CodeID { get; set; }
        public string CodeName { get; set; }
        public string RESOURCE_KEY { get; set; }
        public string IS_ACTIVE { get; set; }
        public string ISDEFAULT { get; set; }
    }
    public class QueryTemplateQueryDTO { }
    public class RegionQueryDTO { }
    public class SailingDateQueryDTO { }
    public class SerialNumberReceiptQueryDTO { }
    public class ServiceProvider_TMQueryDTO { }
    public class ServiceProviderBankQueryDTO { }
    public class ServiceProviderInterfaceSFV2PrintQueryDTO { }
    public class ServiceProviderPaymentPlanQueryDTO { }
    /// <summary>
    /// Service provider row with a Pascal-cased IsActive, as on ItemQueryDTO, and DOMAIN but no
    /// TTID.
    /// </summary>
    public class ServiceProviderQueryDTO
    {
        public string ServiceProviderGID { get; set; }
        public string ServiceProviderID { get; set; }
        public string ServiceProviderName { get; set; }
        public string IsActive { get; set; }
        public string DOMAIN { get; set; }
    }
    public class ServiceProviderSimpleQueryDTO { }
    public class ServiceproviderTruckQueryDTO { }
    public class SpTransferLocationQueryDTO { }
    /// <summary>
    /// One status, a STATUS_ID and DESCRIPTION within a STATUS_TYPE, scoped by TTID only.
    /// </summary>
    public class StatusValueDTO
    {
        public string STATUS_TYPE { get; set; }
        public string STATUS_ID { get; set; }
        public string DESCRIPTION { get; set; }
        public string TTID { get; set; }
    }
    /// <summary>
    /// Street row with name, GID, active flag and DOMAIN, but no ID or code.
    /// </summary>
    public class StreetQueryDTO
    {
        public string STREET_NAME { get; set; }
        public string STREET_GID { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    public class SysFormatQueryDTO { }
    public class TaxRateQueryDTO { }
    public class ThermometerQueryDTO { }
    public class TimeFrameQueryDTO { }
    public class TransportMode_SPQueryDto { }
    /// <summary>
    /// Transport mode row with TTID, DOMAIN and a nullable PRIORITY, as on PackageConvertQueryDTO,
    /// where null means no priority rather than 0.
    /// </summary>
    public class TransportModeQueryDTO
    {
        public string TransportModeGID { get; set; }
        public string TransportModeID { get; set; }
        public string TransportModeName { get; set; }
        public string IS_ACTIVE { get; set; }
        public string TTID { get; set; }
        public int? PRIORITY { get; set; }
        public string DOMAIN { get; set; }
    }
    public class TransportPackageQueryDTO { }
    public class TtKmtOilinoutManagerQueryDTO { }
    public class TtLfInvSerialQueryDTO { }
    public class TTStockAreaQueryDTO { }
    public class TTStockItemQueryDTO { }
    public class UdfButtonQueryDTO { }
    public class UdfDisplayForEditRoleQueryDTO { }
    public class UdfFunctionQueryDTO { }
    public class UdfMenuQueryDTO { }
    public class UdfRecordQueryDTO { }
    public class UdfRecordSetLineQueryDTO { }
    public class UdfResourceQueryDTO { }
    /// <summary>
    /// Holds only UOM_ID and IS_ACTIVE.
    /// </summary>
    public class UomQueryDTO
    {
        public string UOM_ID { get; set; }
        public string IS_ACTIVE { get; set; }
    }
    public class v_list_publicsyscodeQueryDTO { }
    /// <summary>
    /// VAS class row with no DOMAIN or TTID; SEQ_NO is nullable, so an unset sequence is null
    /// rather than 0.
    /// </summary>
    public class VasClassQueryDTO
    {
        public string VAS_CLASS_ID { get; set; }
        public string VAS_CLASS_NAME { get; set; }
        public string IS_ACTIVE { get; set; }
        public int? SEQ_NO { get; set; }
    }
    public class VendorLocationQueryDTO { }
    /// <summary>
    /// Same fields as ServiceProviderQueryDTO, except the active flag is upper-snake IS_ACTIVE
    /// here.
    /// </summary>
    public class VendorQueryDTO
    {
        public string VendorID { get; set; }
        public string VendorGID { get; set; }
        public string VendorName { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    /// <summary>
    /// Warehouse row in the same five-field shape as CompanyQueryDTO.
    /// </summary>
    public class WareHouseQueryDTO
    {
        public string WAREHOUSE_ID { get; set; }
        public string WAREHOUSE_GID { get; set; }
        public string WAREHOUSE_NAME { get; set; }
        public string IS_ACTIVE { get; set; }
        public string DOMAIN { get; set; }
    }
    /// <summary>
    /// Zone row; ZoneTypePSC is an extra text type code beside the usual ID, GID, name, active flag
    /// and DOMAIN.
    /// </summary>
    public class ZoneQueryDTO
    {
        public string ZoneID { get; set; }
        public string ZoneGID { get; set; }
        public string ZoneName { get; set; }
        public string IS_ACTIVE { get; set; }
        public string ZoneTypePSC { get; set; }
        public string DOMAIN { get; set; }
    }

    /// <summary>
    /// Narrow city shape with only CityID, CityCode and IS_ACTIVE, whose names match those on
    /// CityInfoQueryDTO.
    /// </summary>
    public class CityQueryModel
    {
        public string CityID { get; set; }
        public string CityCode { get; set; }
        public string IS_ACTIVE { get; set; }
    }

    /// <summary>
    /// Narrow county shape with only CountyID, CountyCode and IS_ACTIVE, whose names match those on
    /// CountyInfoQueryDTO.
    /// </summary>
    public class CountyQueryDTO
    {
        public string CountyID { get; set; }
        public string CountyCode { get; set; }
        public string IS_ACTIVE { get; set; }
    }
}
