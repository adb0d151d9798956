/*
 * Declares one marker interface per conversion; each extends IConvertValue and adds nothing, so
 * the interface type alone is what a caller resolves by, as Program does with IConvertCountryID
 * before calling GetConvertDictionary. IConfigrationStatusBarConvert stands apart: it does not
 * extend IConvertValue and declares its own lookup. ManufactureProcessesTypeInfo pairs a key, a
 * value and a link with a dictionary factory.
 */
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using Quantum.FrameWorkCore.WebUI.QtBarStandard;

namespace SCM.Contract.ConvertValue.Configration
{
    public interface IAddressTypePSCConvert : IConvertValue { }
    public interface IChargeTypeByInvoiceConvert : IConvertValue { }
    public interface IChargeTypeConvert : IConvertValue { }
    /// <summary>
    /// Not assignable to IConvertValue, so it cannot be used where an IConvertValue is expected.
    /// </summary>
    public interface IConfigrationStatusBarConvert
    {
        /// <summary>
        /// keyValue takes zero or more keys through params; with none passed, the method gets an
        /// empty array, not null.
        /// </summary>
        List<StatusBarPara> GetStatusBarParas(string statusType, params object[] keyValue);
    }
    public interface IConfigrationStatusValueConvert : IConvertValue { }
    /// <summary>
    /// IConverConfigurationTblCode here and IConvertConfigrationTblCode below are separate types
    /// despite the near-identical names, so a registration under one is not found through the
    /// other.
    /// </summary>
    public interface IConverConfigurationTblCode : IConvertValue { }
    public interface IConvertAttachmentFrom : IConvertValue { }
    public interface IConvertAttachmentModuleName : IConvertValue { }
    public interface IConvertAttachmentStatus : IConvertValue { }
    public interface IConvertCity : IConvertValue { }
    public interface IConvertConfigrationInfo : IConvertValue { }
    public interface IConvertConfigrationTblCode : IConvertValue { }
    /// <summary>
    /// IConvertCountry2Code, IConvertCountryCode3ID, IConvertCountryID and the two CountryInfo
    /// interfaces are likewise five distinct keys, so a caller must resolve the exact one that was
    /// registered.
    /// </summary>
    public interface IConvertCountry2Code : IConvertValue { }
    public interface IConvertCountryCode3ID : IConvertValue { }
    public interface IConvertCountryID : IConvertValue { }
    public interface IConvertCountryInfoCode2ID : IConvertValue { }
    public interface IConvertCountryInfoCode3ID : IConvertValue { }
    public interface IConvertCounty : IConvertValue { }
    public interface IConvertCustomerPODRule : IConvertValue { }
    public interface IConvertDayOfWeek : IConvertValue { }
    public interface IConvertDepartment : IConvertValue { }
    public interface IConvertEnumCode : IConvertValue { }
    public interface IConvertEnumValue : IConvertValue { }
    public interface IConvertFactorys : IConvertValue { }
    public interface IConvertHumidityUnit : IConvertValue { }
    public interface IConvertLotAttributeCode : IConvertValue { }
    public interface IConvertLotAttributeCodeGroup : IConvertValue { }
    public interface IConvertLotAttributeCodeInGroup : IConvertValue { }
    public interface IConvertManufactureProcesses : IConvertValue { }
    public interface IConvertModuleName : IConvertValue { }
    public interface IConvertOwners : IConvertValue { }
    public interface IConvertPodAttachment : IConvertValue { }
    public interface IConvertPrivateSysCodeType : IConvertValue { }
    public interface IConvertProvince : IConvertValue { }
    public interface IConvertServiceLevel : IConvertValue { }
    public interface IConvertStreet : IConvertValue { }
    public interface IConvertSysName : IConvertValue { }
    public interface IConvertTimeUnit : IConvertValue { }
    public interface IConvertTransportMode : IConvertValue { }
    public interface IConvertVasClassGroupId : IConvertValue { }
    public interface IConvertWareHouses : IConvertValue { }
    public interface IImportPrivateSysCodeConvert : IConvertValue { }
    public interface IIncludeBaseChargeTypeConvert : IConvertValue { }
    public interface IIsCheckContainerConvert : IConvertValue { }
    public interface IMercyTypeByQualityProblem : IConvertValue { }
    public interface IOrgChangeValidation : IConvertValue { }
    public interface IPackageIdUomConvert : IConvertValue { }
    public interface IPackageUomConvert : IConvertValue { }
    public interface IPrivateSysCodeConvert : IConvertValue { }
    public interface IProcutTypeClass : IConvertValue { }
    public interface IPublicSysCodeConvert : IConvertValue { }
    public interface IServiceProviderConvert : IConvertValue { }
    public interface ITMSPrivateSysCodeConvert : IConvertValue { }
    public interface ITimeLinessUOMConvert : IConvertValue { }
    public interface ITransportModeConvert : IConvertValue { }

    public class ManufactureProcessesTypeInfo
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Link { get; set; }
        /// <summary>
        /// Held as a delegate, so the dictionary is built only when a caller invokes it, not when
        /// this object is made; it is null unless set.
        /// </summary>
        public Func<Dictionary<string, string>> GenerateFunc { get; set; }
    }
}

namespace SCM.Contract.ConvertValue.RoleManage
{
    /// <summary>
    /// Lives in the RoleManage namespace, so callers need that namespace to name it.
    /// </summary>
    public interface IConvertLogModule : IConvertValue { }
}
