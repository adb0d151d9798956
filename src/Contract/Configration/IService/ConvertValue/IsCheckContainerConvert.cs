/*
 * Returns a fixed dropdown of three codes, "10", "20" and "30", with labels passed through C.R.
 * param is ignored, and a new dictionary is built on every call.
 */
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 货值需要
    /// </summary>
    public class IsCheckContainerConvert : IIsCheckContainerConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
               { "10", C.R("不需要")},
               { "20", C.R("需要")},
               { "30", C.R("需要且包含凭证")}
            };
        }
    }
}
