/*
 * Maps WAREHOUSE_ID to WAREHOUSE_NAME for active warehouses taken from ConfigCacheHelper. A caller
 * that isn't logged in gets an empty dictionary, and param is ignored.
 */
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 仓库转换
    /// </summary>
    public class ConvertWareHouses : IConvertWareHouses
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if(!UserContext.IsLogin())
            {
                return new Dictionary<string, string>();
            }

            var warehouseList = ConfigCacheHelper.GetQueryWareHouseModeList();
            var result = new Dictionary<string, string>();
            if (warehouseList != null && warehouseList.Count > 0)
            {
                // FindAll returns a new list, so the list held by ConfigCacheHelper is left
                // unchanged while inactive rows are dropped.
                warehouseList = warehouseList.FindAll(m => m.IS_ACTIVE == "Y");

                foreach (var item in warehouseList)
                {
                    // For a repeated WAREHOUSE_ID, the first active row's name is kept.
                    if (!result.ContainsKey(item.WAREHOUSE_ID))
                    {
                        result.Add(item.WAREHOUSE_ID, item.WAREHOUSE_NAME);
                    }
                }
            }

            return result;
        }
    }
}
