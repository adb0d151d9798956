/*
 * Passes param to the base info service and returns its module name dictionary.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
   public class ConvertModuleName: IConvertModuleName ,IConvertValue
   {
       public Dictionary<string, string> GetConvertDictionary(string param)
       {
           return BaseInfoServiceProxy.GetInstance().GetModuleNameConvertDictionary(param);
       }
   }
}
