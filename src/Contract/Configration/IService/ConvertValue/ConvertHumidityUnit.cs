/*
 * Returns one fixed humidity unit, code "10" shown as "%RH", whatever param is.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Configration.DTO.Query;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    ///温湿度单位
    public class ConvertHumidityUnit : IConvertHumidityUnit, IConvertValue
    {
        /// <summary>
        /// 温、湿度单位
        /// </summary>
        private static readonly Dictionary<string, string> _HumidityUnitCache = new Dictionary<string, string>
        {
            {"10", "%RH"}
        };
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // Every call returns the same static instance, so a caller that changes it changes
            // what all later callers see.
            return _HumidityUnitCache;
        }
    }
}
