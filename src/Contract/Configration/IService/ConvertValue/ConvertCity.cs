/*
 * Builds a city lookup from the cached city list for logged-in users, keeping only cities whose
 * IS_ACTIVE is Y; param is ignored.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 城市基本信息转化类
    /// </summary>
    public class ConvertCity : IConvertCity
    {
        /// <summary>
        /// 获取转换的字典
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            //验证是否已经登录
            if (!UserContext.IsLogin())
            {
                return dictionary;
            }
            var listCity = ConfigCacheHelper.GetAllCityByCache();
            if (listCity != null && listCity.Count > 0)
            {
                // FindAll returns a new list, so the cached list itself is left unfiltered.
                listCity = listCity.FindAll(m => m.IS_ACTIVE == "Y");
                foreach (var dtoCity in listCity)
                {
                    // The CityID is both key and value; a repeated ID keeps its first entry rather
                    // than throwing.
                    if (!dictionary.ContainsKey(dtoCity.CityID))
                    {
                        dictionary.Add(dtoCity.CityID, dtoCity.CityID);
                    }
                }
            }
            return dictionary;
        }
    }
}
