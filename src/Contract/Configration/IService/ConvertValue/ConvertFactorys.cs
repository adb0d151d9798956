/*
 * Returns a dictionary from factory ID to factory name for active factories, taken from
 * ConfigCacheHelper. It is empty when no user is logged in or the list is null or empty.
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
    public class ConvertFactorys:IConvertFactorys,IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (!UserContext.IsLogin())
                return new Dictionary<string, string>();

            var list = ConfigCacheHelper.GetFactoryQueryDTOList();
            var dic = new Dictionary<string, string>();
            if (list != null && list.Count > 0)
            {
                // Only rows whose IS_ACTIVE is exactly "Y" stay. For a repeated FACTORY_ID, the
                // first row's name is kept and later rows are skipped.
                list = list.FindAll(m => m.IS_ACTIVE == "Y");
                foreach (var item in list)
                {
                    if (!dic.ContainsKey(item.FACTORY_ID))
                        dic.Add(item.FACTORY_ID, item.FACTORY_NAME);
                }
            }
            return dic;
        }
    }
}
