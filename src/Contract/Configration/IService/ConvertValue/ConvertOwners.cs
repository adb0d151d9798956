/*
 * Returns a dictionary from owner ID to owner name for active owners, read from ConfigCacheHelper.
 * It is empty when no user is logged in or no owners come back.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Configration.DTO.Query;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 货主
    /// </summary>
    public class ConvertOwners:IConvertOwners,IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (!UserContext.IsLogin())
                return new Dictionary<string, string>();
            var list = ConfigCacheHelper.GetAllOwnerByCache();
            var dic = new Dictionary<string, string>();
            if (list != null && list.Count > 0)
            {
                // Only owners with IS_ACTIVE exactly "Y" are kept. For a repeated OwnerID, the
                // first name wins.
                list = list.FindAll(m => m.IS_ACTIVE == "Y");
                foreach (var item in list)
                {
                    if (!dic.ContainsKey(item.OwnerID))
                        dic.Add(item.OwnerID, item.OwnerName);
                }
            }
            return dic;
        }
    }
}
