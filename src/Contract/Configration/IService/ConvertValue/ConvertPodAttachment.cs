/*
 * Returns two fixed POD attachment kinds, "10" and "20", in a new dictionary on each call. param
 * is ignored.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertPodAttachment : IConvertPodAttachment, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string> {{"10", "签收附件"}, {"20", "回单附件"}};
        }
    }
}
