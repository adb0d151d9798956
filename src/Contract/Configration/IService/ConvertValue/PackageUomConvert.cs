/*
 * Builds a package conversion dictionary for active packages flagged IS_USED_TMS. Both public
 * methods return the same result from one private query. Nothing is cached, and param does not
 * affect the query, so every call queries BaseInfoServiceProxy again.
 */
using SCM.Contract.ConvertValue.Configration;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class PackageUomConvert : IPackageUomConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return PackageConvertDictionary(param);
        }

        /// <summary>
        /// Gives the same output as GetConvertDictionary. Both call PackageConvertDictionary with
        /// the same argument.
        /// </summary>
        public Dictionary<string, string> GetConvertDictionaryID(string param)
        {
            return PackageConvertDictionary(param);

        }

        /// <summary>
        /// When no user is logged in, this returns an empty dictionary before any query is made.
        /// </summary>
        private Dictionary<string, string> PackageConvertDictionary(string param)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            if (!UserContext.IsLogin())
            {
                return dict;
            }

            var searchParam = new SearchParameters
            {
                PageInfo = new PageInfo
                {
                    CurrentPage = 1,
                    IsPaging = false,
                    SortField = "PRIORITY Asc",
                    PageSize = 99999
                }
            };
            //条件 TTID 技术条线 在网页生成时未设置查询参数
            searchParam.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem { Field = "IS_USED_TMS", Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal, Value = "Y" });
            searchParam.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem { Field = "IS_ACTIVE", Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal, Value = "Y" });
            // The proxy builds the key and value pairs itself, so which package fields become key
            // and value is decided there.
            return BaseInfoServiceProxy.GetInstance().GetPackageConvertDictionary(ref searchParam);
        }

    }
}
