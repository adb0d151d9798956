/*
 * Returns two fixed time units, "1" for day and "2" for hour, in a new dictionary on each call.
 * param is ignored.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{

    /// <summary>
    /// 时间单位
    /// </summary>
    public class ConvertTimeUnit : IConvertTimeUnit,IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>
            {
                {"1","天"},
                {"2","小时"}
            };
        }
    }
}
