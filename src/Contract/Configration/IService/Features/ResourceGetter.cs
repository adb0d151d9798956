/*
 * Implements IResourceGetter from the import/export abstractions by passing each key lookup, with
 * or without system and module ids, unchanged to C.R and returning its string.
 */
using Quantum.Framework.ImportExport.Abstractions.Interfaces;
using Quantum.FrameWorkCore.WebUI;

namespace SCM.Contract.Configration.IService.Features
{
  
    public class ResourceGetter : IResourceGetter
    {
        public string GetResource(string key)
        {
            return C.R(key);
        }

        public string GetResource(string key, string sysId, string moduleId)
        {
            return C.R(key, sysId, moduleId);
        }
    }
}
