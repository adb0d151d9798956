/*
 * Validates an IUnifyValid object by reflection: each public property marked with
 * ConfigurationValidateAttribute is checked through a ValidatorFactory built from the current work
 * context. On success, the resolved id, gid and name values are written back into the properties
 * the attribute names. On failure, a field message is collected instead. When the object asks for
 * it, an empty domain is filled from the logged-in user before the check. ValidAction maps each
 * ValidationType to a validator method and returns its result as dynamic, so Success, IdValue,
 * GidValue, NameValue and ErrorMsg are bound at run time.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Common.Util.Validation.Attribute;
using Quantum.Framework;
using Quantum.FrameWorkCore.Utility;
using System.Text.Json.Serialization;
using Quantum.Framework.QuantumContexts;
using Quantum.Framework.WebAppExtensions;

namespace SCM.Contract.Configration.IService.Validation.Extensions
{
    /// <summary>
    /// OpenApi 校验器拓展类
    /// </summary>
    public static class ToOpenApiValidate
    {
        /// <summary>
        /// 转换成校验器
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static ValidatorResult ToConfigurationValid(this IUnifyValid param)
        {
           
            // Only Validators is set on the returned result; an empty list means no marked
            // property failed, including the case where no property is marked at all.
            var result = new ValidatorResult();
            var validators = new List<ValidatorFieldMessage>();

            var type = param.GetType();
           
            // GetProperties with no flags returns public instance properties only, and the query
            // is deferred, so the attribute scan runs when the foreach starts.
            var properties = from pi in type.GetProperties()
                             let attr = pi.GetCustomAttribute<ConfigurationValidateAttribute>()
                             where attr != null
                             select pi;

            // One factory instance serves every property checked in this call.
            var validatorFactory = new ValidatorFactory(Context.CurrentWorkContext);
            foreach (var property in properties)
            {
                var customAttribute = property.GetCustomAttribute<ConfigurationValidateAttribute>();
                // The cast gives null when the value is null or not a string, and that null id is
                // passed to the validator unchanged.
                var id = property.GetValue(param) as string;
                // DomainField, when set, must name a property on the same runtime type, otherwise
                // GetProperty returns null and GetValue throws; an unset DomainField yields an
                // empty domain.
                var domain = string.IsNullOrEmpty(customAttribute.DomainField) ? "" : type.GetProperty(customAttribute.DomainField).GetValue(param) as string;
                // The domain is filled only when the resolved domain is empty and
                // NeedAutoFillDomain is true; otherwise the empty domain goes to the validator as
                // is. The check runs once per marked property.
                var needAutoFill = param.NeedAutoFillDomain();
                if (domain.IsNullOrEmpty() && needAutoFill)
                {
                    var domainName = Context.GetCurrentWorkContxt<IWorkContext>().GetLoginUser().DomainName;
                    param.SetDomainValue(domainName);
                    domain = domainName;
                }
                // Because the result is dynamic, a returned object without the members read below
                // fails with a runtime binder exception rather than at compile time.
                dynamic validResult = ValidAction(customAttribute.ValidType, validatorFactory, id, domain);
                if (validResult.Success)
                {
                    // IDField must name a writable property whose type accepts IdValue; the
                    // validator's id replaces whatever value the property held.
                    type.GetProperty(customAttribute.IDField).SetValue(param, validResult.IdValue);
                    // Gid and name are written only when the attribute names a target and the
                    // validator returned a non-null value, so a null result leaves the existing
                    // property value untouched.
                    if (customAttribute.GidField.IsNotNullOrEmpty() && validResult.GidValue != null)
                    {
                        type.GetProperty(customAttribute.GidField).SetValue(param, validResult.GidValue);
                    }
                    if (customAttribute.NameField.IsNotNullOrEmpty() && validResult.NameValue != null)
                    {
                        type.GetProperty(customAttribute.NameField).SetValue(param, validResult.NameValue);
                    }
                }
                else
                {
                    // The message uses the JSON wire name when one is declared, e.g. a property
                    // CustomerId marked JsonPropertyName("customerCode") is reported as
                    // "customerCode"; otherwise the CLR name is used.
                    var name = property.GetCustomAttribute<JsonPropertyNameAttribute>()?.Name ?? property.Name;
                    validators.Add(new ValidatorFieldMessage()
                    {
                        Field = name,
                        ErrorMessage = validResult.ErrorMsg
                    });
                }
            }

            // Holds one entry per failing property in enumeration order, since the loop does not
            // stop at the first failure.
            result.Validators = validators;

            return result;
        }

        /// <summary>
        /// 拿到验证器后 具体验证执行
        /// </summary>
        /// <param name="validType"></param>
        /// <param name="validatorFactory"></param>
        /// <param name="idValue"></param>
        /// <param name="domainValue"></param>
        /// <returns></returns>
        private static dynamic ValidAction(ValidationType validType, ValidatorFactory validatorFactory, string idValue, string domainValue)
        {
            // Each case asks the factory for a validator keyed by the same type and calls the
            // matching check with the id and domain.
            switch (validType)
            {
                case ValidationType.ServiceProviderCheck:
                    return validatorFactory.GetValidator(ValidationType.ServiceProviderCheck).ServiceProviderCheck(idValue, domainValue);
                case ValidationType.TransportModeCheck:
                    return validatorFactory.GetValidator(ValidationType.TransportModeCheck).TransportModeCheck(idValue, domainValue);
                case ValidationType.LocationCheck:
                    return validatorFactory.GetValidator(ValidationType.LocationCheck).LocationCheck(idValue, domainValue);
                case ValidationType.CustomerCheck:
                    return validatorFactory.GetValidator(ValidationType.CustomerCheck).CustomerCheck(idValue, domainValue);
                case ValidationType.VendorCheck:
                    return validatorFactory.GetValidator(ValidationType.VendorCheck).VendorCheck(idValue, domainValue);
                case ValidationType.ItemCheck:
                    return validatorFactory.GetValidator(ValidationType.ItemCheck).ItemCheck(idValue, domainValue);
                case ValidationType.PackageCheck:
                    return validatorFactory.GetValidator(ValidationType.PackageCheck).PackageCheck(idValue, domainValue);
                case ValidationType.OrderTypeCheck:
                    // OrderTypeCheck, TransTypeCheck and PalletTypeCheck all call
                    // ProductTypeCheck; only the type passed to GetValidator differs between them.
                    return validatorFactory.GetValidator(ValidationType.OrderTypeCheck).ProductTypeCheck(idValue, domainValue);
                case ValidationType.TransTypeCheck:
                    return validatorFactory.GetValidator(ValidationType.TransTypeCheck).ProductTypeCheck(idValue, domainValue);
                case ValidationType.PalletTypeCheck:
                    return validatorFactory.GetValidator(ValidationType.PalletTypeCheck).ProductTypeCheck(idValue, domainValue);
                case ValidationType.CompanyCheck:
                    return validatorFactory.GetValidator(ValidationType.CompanyCheck).CompanyCheck(idValue, domainValue);
                case ValidationType.FactoryCheck:
                    return validatorFactory.GetValidator(ValidationType.FactoryCheck).FactoryCheck(idValue, domainValue);
                case ValidationType.InventoryLocationCheck:
                    return validatorFactory.GetValidator(ValidationType.InventoryLocationCheck).InventoryLocationCheck(idValue, domainValue);
                case ValidationType.CostCenterCheck:
                    return validatorFactory.GetValidator(ValidationType.CostCenterCheck).CostCenterCheck(idValue, domainValue);
                case ValidationType.ProjectCheck:
                    return validatorFactory.GetValidator(ValidationType.ProjectCheck).ProjectCheck(idValue, domainValue);
                case ValidationType.BusinessOrgCheck:
                    return validatorFactory.GetValidator(ValidationType.BusinessOrgCheck).BusinessOrgCheck(idValue, domainValue);
                case ValidationType.BusinessDeptCheck:
                    return validatorFactory.GetValidator(ValidationType.BusinessDeptCheck).BusinessDeptCheck(idValue, domainValue);
                case ValidationType.WHCheck:
                    return validatorFactory.GetValidator(ValidationType.WHCheck).WHCheck(idValue, domainValue);
                case ValidationType.LotTemplateCheck:
                    return validatorFactory.GetValidator(ValidationType.LotTemplateCheck).LotTemplateCheck(idValue, domainValue);
                case ValidationType.OwnerCheck:
                    return validatorFactory.GetValidator(ValidationType.OwnerCheck).OwnerCheck(idValue, domainValue);
                case ValidationType.CountryCheck:
                    // CountryCheck takes only the id, so the domain, including an auto-filled one,
                    // has no effect for this type.
                    return validatorFactory.GetValidator(ValidationType.CountryCheck).CountryCheck(idValue);
                case ValidationType.ZoneCheck:
                    return validatorFactory.GetValidator(ValidationType.ZoneCheck).ZoneCheck(idValue, domainValue);
                case ValidationType.PickZoneCheck:
                    // The pick, putaway, allocate and replenish zone types reuse ZoneCheck and
                    // differ only in the type handed to GetValidator.
                    return validatorFactory.GetValidator(ValidationType.PickZoneCheck).ZoneCheck(idValue, domainValue);
                case ValidationType.PutawayZoneCheck:
                    return validatorFactory.GetValidator(ValidationType.PutawayZoneCheck).ZoneCheck(idValue, domainValue);
                case ValidationType.AllocateZoneCheck:
                    return validatorFactory.GetValidator(ValidationType.AllocateZoneCheck).ZoneCheck(idValue, domainValue);
                case ValidationType.ReplenishZoneCheck:
                    return validatorFactory.GetValidator(ValidationType.ReplenishZoneCheck).ZoneCheck(idValue, domainValue);
                case ValidationType.ProvinceCheck:
                    return validatorFactory.GetValidator(ValidationType.ProvinceCheck).ProvinceCheck(idValue, domainValue);
                case ValidationType.CityCheck:
                    return validatorFactory.GetValidator(ValidationType.CityCheck).CityCheck(idValue, domainValue);
                case ValidationType.CountyCheck:
                    return validatorFactory.GetValidator(ValidationType.CountyCheck).CountyCheck(idValue, domainValue);
                case ValidationType.StreetCheck:
                    return validatorFactory.GetValidator(ValidationType.StreetCheck).StreetCheck(idValue, domainValue);
                case ValidationType.BuCustomerCheck:
                    return validatorFactory.GetValidator(ValidationType.BuCustomerCheck).BuCustomerCheck(idValue, domainValue);
                case ValidationType.ServiceProviderGroupCheck:
                    return validatorFactory.GetValidator(ValidationType.ServiceProviderGroupCheck).ServiceProviderGroupCheck(idValue, domainValue);
                default:
                    // An unlisted ValidationType throws instead of producing a field message,
                    // which aborts the whole ToConfigurationValid call; each new type needs its
                    // own case here.
                    throw new Exception("暂不支持的类型");
            }

        }
    }
}
