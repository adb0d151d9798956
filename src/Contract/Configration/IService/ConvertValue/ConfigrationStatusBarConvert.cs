/*
 * Forwards a status-bar request, made of a status type and its key values, to the base-info
 * service proxy and returns the proxy's list unchanged.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using Quantum.FrameWorkCore.WebUI.QtBarStandard;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConfigrationStatusBarConvert : IConfigrationStatusBarConvert
    {
        public List<StatusBarPara> GetStatusBarParas(string statusType, params object[] keyValue)
        {
            return Proxy.BaseInfoServiceProxy.GetInstance().GetStatusBarParas(statusType, keyValue);
        }
    }
}
