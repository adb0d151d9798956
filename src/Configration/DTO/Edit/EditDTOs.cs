/*
 * Declares the edit transfer types for configuration records; most have no members, and five carry
 * a few string or int properties.
 */
namespace SCM.Configration.DTO.Edit
{
    public class AppAgreementEditDTO { }
    public class AppSignRecordEditDTO { }
    public class AttachmentEditDTO { }
    public class AttachmentInfoEditDTO { }
    public class BankEditDTO { }
    public class BillingPeriodEditDTO { }
    public class BomEditDTO { }
    public class BomEditExDTO { }
    public class BusiSurveyResultEditDTO { }
    public class BusiSurveyTemplateEditDTO { }
    public class BusiSurveyTemplateLineEditDTO { }
    public class CheckTemplateEditDTO { }
    public class CheckTemplateLineEditDTO { }
    public class CityEditDTO { }
    public class CommentaryEditDTO { }
    public class CommentaryLineEditDTO { }
    public class CompanyEditDTO { }
    public class CostCenterEditDTO { }
    public class CountryEditDTO { }
    public class CountryInfoEditDTO { }
    public class CountyEditDTO { }
    public class CustomerDeliveryCycleEditDTO { }
    /// <summary>
    /// Of the field names CustomerValidationParam sets, only CustomerGID exists here, so reading
    /// the id or the name by those names from this type gives null.
    /// </summary>
    public class CustomerEditDTO
    {
        public string CustomerGID { get; set; }
        public string USABLE_SERVICE_LEVEL { get; set; }
        /// <summary>
        /// USABLE_TM_GID ends in GID like TransportModeGID but has a different name, so the
        /// transport-mode preset does not read it.
        /// </summary>
        public string USABLE_TM_GID { get; set; }
    }
    public class CustomerExchangeRateEditDTO { }
    public class CustomerFenceEditDTO { }
    public class CustomerLocationEditDTO { }
    public class CustomerReceiptPlanEditDTO { }
    public class DangerPackageEditDTO { }
    public class DistrictEditDTO { }
    /// <summary>
    /// DIVISION_CODE and CHAR2_CODE match the id and domain fields of DivisionValidationParam;
    /// DIVISION_NAME is absent here, so a name read from this type by that preset is null.
    /// </summary>
    public class DivisionEditDTO
    {
        public string DIVISION_CODE { get; set; }
        /// <summary>
        /// Holds a DivisionLevel as an int, 1 for province through 4 for street, which
        /// EnumDivisionLevel.GetDivisionLevelName turns into a display name.
        /// </summary>
        public int DIVISION_LEVEL { get; set; }
        public string CHAR2_CODE { get; set; }
        public string ENABLE { get; set; }
    }
    public class ExchangeRateLineEditDTO { }
    public class ExternalPlatformAccountEditDTO { }
    public class FactoryEditDTO { }
    public class FlightEditDTO { }
    public class GlobalHoldEditDTO { }
    public class ItemEditDTO
    {
        /// <summary>
        /// ItemGID, ServiceProviderGID and TransportModeGID carry the gid names their validation
        /// presets use, so those presets can read GidValue from these types; their id and name
        /// fields are absent here.
        /// </summary>
        public string ItemGID { get; set; }
    }
    public class ItemMeasureEditDTO { }
    public class LocationEditDTO { }
    public class LocationMatrixEditDTO { }
    public class LocationSimpleEditDTO { }
    public class LotAttributeCodeEditDTO { }
    public class LotTemplateDetailEditDTO { }
    public class LotTemplateEditDTO { }
    public class OwnerEditDTO { }
    public class PackageConvertEditDTO { }
    public class PackageDetailEditDTO { }
    public class PlatformEditDTO { }
    public class PlatformItemMappingEditDTO { }
    public class PlatformLineEditDTO { }
    public class PostcodeEditDTO { }
    public class PrivateSysCodeWithLangEditDTO { }
    public class ProductTypeEditDTO { }
    public class ProjectEditDTO { }
    public class ProvinceEditDTO { }
    public class RegionEditDTO { }
    public class SafetyAssessmentChooseDetailEditDTO { }
    public class SafetyAssessmentEditDTO { }
    public class SafetyAssessmentJudgmentDetailEditDTO { }
    public class SailingDateEditDTO { }
    public class SaveLocationAnalyzeDTO { }
    public class ScoreTemplateEditDTO { }
    public class ScoreTemplateLineEditDTO { }
    public class ServiceProviderEditDTO
    {
        public string ServiceProviderGID { get; set; }
    }
    public class ServiceProviderPaymentPlanEditDTO { }
    public class ServiceProviderTruckEditDTO { }
    public class SetPublicSysCodeEditDTO { }
    public class SkuMapEditDTO { }
    public class StreetEditDTO { }
    public class TaxRateEditDTO { }
    public class ThermometerEditDTO { }
    public class TransportModeEditDTO
    {
        public string TransportModeGID { get; set; }
    }
    public class TTJalvaviaDcLimitationEditDTO { }
    public class TtKmtOilinoutManagerEditDTO { }
    public class UomEditDTO { }
    public class VendorEditDTO { }
    public class VendorWhEditDTO { }
    public class WareHouseEditDTO { }
    public class WhFieldSettingDetailEditDTO { }
    public class WorkingHoursDetailEditDTO { }
    public class WorkingHoursEditDTO { }
    public class ZoneEditDTO { }
}
