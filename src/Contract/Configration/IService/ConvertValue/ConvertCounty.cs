/*
 * Lists active county IDs, each mapped to itself, from ConfigCacheHelper's county cache. A fresh
 * dictionary is built on each call, and param is ignored.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.Common.Data;
using SCM.Contract.Configration.IService.Proxy;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Configration.DTO.Command;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.Common;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertCounty : IConvertCounty
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // An anonymous caller gets an empty dictionary without the cache being read.
            if (!UserContext.IsLogin()) return new Dictionary<string, string>();
            List<CountyInfoQueryDTO> list = ConfigCacheHelper.GetAllCountyByCache();
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (list != null && list.Count > 0)
            {
                // Only rows whose IS_ACTIVE is exactly "Y" are kept; "N", lowercase "y" and null
                // are all dropped.
                list = list.FindAll(m => m.IS_ACTIVE == "Y");
                foreach (CountyInfoQueryDTO info in list)
                {
                    // A county ID listed more than once is added only once.
                    if (!result.ContainsKey(info.CountyID))
                    {
                        result.Add(info.CountyID, info.CountyID);
                    }
                }
            }
            return result;
        }
    }
}
