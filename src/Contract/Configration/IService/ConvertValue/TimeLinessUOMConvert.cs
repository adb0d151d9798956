/*
 * Returns a fixed dropdown of two time units, "D" for days and "H" for hours. param is ignored,
 * and unlike IsCheckContainerConvert the labels are not passed through C.R.
 */
using SCM.Contract.ConvertValue.Configration;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class TimeLinessUOMConvert : ITimeLinessUOMConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
               { "D", "天"},
               { "H", "小时"}
            };
        }
    }
}
