/*
 * Returns a string-to-string dictionary taken from EnumConfirationLogModule.GetDict for every
 * call, ignoring the param argument.
 */
using SCM.Configration.DTO.Enum;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
namespace SCM.Contract.Configration.IService.ConvertValue;

public class ConvertLogModule : IConvertLogModule, IConvertValue
{
    public Dictionary<string, string> GetConvertDictionary(string param) => EnumConfirationLogModule.GetDict();
}
