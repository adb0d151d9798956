/*
 * Returns a fixed three-entry dictionary of entry rules keyed "10", "20" and "30". The param
 * argument is ignored.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.Common.Data;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 签收录入规则
    /// </summary>
    public class ConvertCustomerPODRule : IConvertCustomerPODRule
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // A new dictionary is built on each call, so a caller that changes it does not affect
            // later calls.
            Dictionary<string, string> DictionaryResult = new Dictionary<string, string>();

            DictionaryResult.Add("10", "货物");
            DictionaryResult.Add("20", "包装");
            DictionaryResult.Add("30", "从段包装主段货品");

            return DictionaryResult;
        }
    }
}
