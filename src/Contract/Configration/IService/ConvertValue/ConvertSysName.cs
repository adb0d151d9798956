/*
 * Returns the system name dictionary from the base info service. param is ignored.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 系统名称
    /// </summary>
    public class ConvertSysName: IConvertSysName, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return BaseInfoServiceProxy.GetInstance().GetSysNameConvertDictionary();
        }
    }
}
