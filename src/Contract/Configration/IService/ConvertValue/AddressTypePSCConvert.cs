/*
 * Builds an address-type lookup from the dictionary that the registered IPrivateSysCodeConvert
 * returns for param. It drops the Airport, Port and Station entries and returns the rest as a new
 * dictionary with the same keys.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.Framework.Core.StandardLib.WebUI.AttributeTool;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class AddressTypePSCConvert : IAddressTypePSCConvert
    {
        /// <summary>
        /// 获取转换的字典
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var dics =
                ConvertValueRegister.ResolveConvertValue<IPrivateSysCodeConvert>()
                    .GetConvertDictionary(param);
            // Keys are matched with case-sensitive string equality, so only exact matches of these
            // three names are removed.
            var excludeKeyList=new List<string>(){"Airport","Port","Station"};
            return dics.Where(w => !excludeKeyList.Contains(w.Key)).ToDictionary(k => k.Key, v => v.Value);
        }
    }
}
