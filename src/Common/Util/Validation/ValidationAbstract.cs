/*
 * Validate narrows the rows a subclass returns for a code down to one record, then reads its id,
 * gid and name by property name. GetModelByID supplies every row matching the id; Validate filters
 * by domain only when a domain value is given and the param names a domain field that T actually
 * has, and it fails when no rows or several rows remain. Field names are resolved at run time
 * through System.Linq.Dynamic.Core, so a param naming a property that T lacks yields null rather
 * than an error. DefaultValidate wraps Validate and hands the record to a callback only on
 * success.
 */
using System.Linq.Dynamic.Core;
using Quantum.FrameWorkCore.WebUI;

namespace SCM.Contract.Common.Util.Validation
{
    /// <summary>
    /// An open-API code check: finds the record a code names and reports its id, gid and name.
    /// </summary>
    public interface IOpenApiValidation
    {
        ValidationResult<T> Validate<T>(ValidationParam param);

        ValidationResult<T> DefaultValidate<T>(ValidationParam param, Action<T> setValueAction);
    }

    /// <summary>
    /// Base of the checkers: each one supplies the rows a code matches, and the default Validate
    /// narrows them to the domain and demands exactly one.
    /// </summary>
    public abstract class ValidationAbstract : IOpenApiValidation
    {
        public abstract List<T> GetModelByID<T>(string id);

        public virtual ValidationResult<T> Validate<T>(ValidationParam param)
        {
            // An empty code succeeds with ErrorCode Empty and no record, so callers that need the
            // record must test ResultDto as well as Success, as DefaultValidate does.
            if (param.IdValue.IsNullOrEmpty())
            {
                return new ValidationResult<T>() { Success = true, ErrorCode = ValidationResultErrorCode.Empty, ValidationParam = param };
            }
            var result = new ValidationResult<T>() { ValidationParam = param };
            var dtoList = GetModelByID<T>(param.IdValue);
            if (dtoList.IsNullOrEmpty())
            {
                result.ErrorCode = ValidationResultErrorCode.NotMatch;
                result.ErrorMsg = $"[{C.R(param.IdFildName)}({param.IdValue})]未匹配到基础数据";
                return result;
            }
            // A field name in the param counts only if T has a public property of exactly that
            // name; Contains is case-sensitive, so DOMAIN does not match Domain.
            var propertyNames = typeof(T).GetProperties().Select(x => x.Name).ToList();
            if (param.DomainFieldName.IsNotNullOrEmpty() && param.DomainValue.IsNotNullOrEmpty() && propertyNames.Contains(param.DomainFieldName))
            {
                // The domain value is passed as parameter @0, not written into the expression
                // text: DomainFieldName DOMAIN with DomainValue D1 gives the predicate DOMAIN ==
                // @0 with @0 bound to D1.
                dtoList = dtoList.AsQueryable().Where($"{param.DomainFieldName} == @0", param.DomainValue).ToList();
                if (dtoList.Count == 0)
                {
                    result.ErrorCode = ValidationResultErrorCode.NotMatch;
                    result.ErrorMsg = $"[{C.R(param.DomainFieldName)}({param.DomainValue})]/[{C.R(param.IdFildName)}({param.IdValue})]未匹配到基础数据";
                    return result;
                }
            }
            // With no domain given, two rows sharing code C001 in different domains stay
            // unfiltered and fail here as MultipleMatch.
            if (dtoList.Count > 1)
            {
                result.ErrorCode = ValidationResultErrorCode.MultipleMatch;
                result.ErrorMsg = $"[{C.R(param.IdFildName)}({param.IdValue})]匹配到多条主数据";
                return result;
            }
            result.Success = true;
            result.ResultDto = dtoList[0];
            result.IdValue = ReadField(dtoList, param.IdFildName, propertyNames);
            result.GidValue = ReadField(dtoList, param.GidFieldName, propertyNames);
            result.NameValue = ReadField(dtoList, param.NameFieldName, propertyNames);
            return result;
        }

        /// <summary>
        /// Validate, then hands the one matched record to the caller's action.
        /// </summary>
        public ValidationResult<T> DefaultValidate<T>(ValidationParam param, Action<T> setValueAction = null)
        {
            var result = Validate<T>(param);
            if (result.Success && result.ResultDto != null)
            {
                setValueAction?.Invoke(result.ResultDto);
            }
            return result;
        }

        private static string ReadField<T>(List<T> dtoList, string fieldName, List<string> propertyNames)
        {
            // Projects the named property of the single remaining row; a non-string value such as
            // an int becomes null through the as cast, as does an unnamed or unknown field.
            return fieldName.IsNotNullOrEmpty() && propertyNames.Contains(fieldName)
                ? dtoList.AsQueryable().Select(fieldName).First() as string
                : null;
        }
    }

    public class ValidationResult<T>
    {
        public bool Success { get; set; }
        public string IdValue { get; set; }
        public string GidValue { get; set; }
        public string NameValue { get; set; }
        public string ErrorMsg { get; set; }
        public ValidationResultErrorCode ErrorCode { get; set; }
        public List<T> ResultDtoList { get; set; }
        public T ResultDto { get; set; }
        public ValidationParam ValidationParam { get; set; }
    }

    /// <summary>
    /// None is the default and stays on a successful match; only the empty-code success sets Empty.
    /// </summary>
    public enum ValidationResultErrorCode
    {
        None,
        Empty,
        NotMatch,
        MultipleMatch,
        InvalidData,
        param_error
    }

    /// <summary>
    /// The code to check, its domain, and the record fields that hold the id, gid, name and domain.
    /// </summary>
    public class ValidationParam
    {
        public string IdValue { get; set; }
        public string DomainValue { get; set; }
        public string IdFildName { get; set; }
        public string GidFieldName { get; set; }
        public string NameFieldName { get; set; }
        public string DomainFieldName { get; set; }
        public string CountryChar2Code { get; set; }
        public int DivisionLevel { get; set; }
        public string CodeType { get; set; }
    }
}
