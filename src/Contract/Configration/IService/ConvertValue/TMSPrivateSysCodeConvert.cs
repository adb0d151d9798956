/*
 * Turns a private system code type into a dictionary from code ID to display text for the
 * logged-in user, plus a "DefaultValue" entry that names the default code. Entries come from the
 * config cache or, if that is empty, from a proxy query. They are then narrowed by code type, an
 * optional charge-type rule, the customer's service levels, a single-entry existence check and the
 * user's domains. The finished dictionary is kept in CallContext under a tenant-, user- and
 * param-specific key, so later calls in the same flow read it from there, and every call returns a
 * new dictionary.
 */
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.Domain;
using Quantum.FrameWorkCore.EFEx;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.Log;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.TMS7;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;
using SCM.TMS7.DTO.Enum;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class TMSPrivateSysCodeConvert : ITMSPrivateSysCodeConvert, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // Without a login there is no tenant or user for the key or the filters, so an error
            // is logged and an empty dictionary is returned.
            if (!UserContext.IsLogin())
            {
                LogEx.LogError("在TMSPrivateSysCodeConvert中,用户未登录");
                return new Dictionary<string, string>();
            }

            var loginuser = UserContext.GetLoginUser();
            PrivateSysCodeQueryDTO defaultDto = null;
            // The key uses the full param, so "ChargeTypePSC" and "ChargeTypePSC|x" are cached
            // separately even though both query the same code type.
            var key = loginuser.TTID + ":" + loginuser.UserID + ":TMSPrivateSysCodeConvert:PrivateSysCode:" + param;
            var retData = CallContext.LogicalGetData(key) as Dictionary<string, string>;
            retData = retData ?? new Dictionary<string, string>();
            string fullParam = param;
            // Only the part before the first "|" is the code type; fullParam keeps the full
            // string for the ChargeTypePSC check. "ChargeTypePSC|abc" queries code type
            // "ChargeTypePSC".
            if (param.Contains("|"))
            {
                param = param.Split("|").FirstOrDefault();
            }
            // Only a missing or empty cached dictionary starts a rebuild; a filled one goes
            // straight to the return below.
            if (!retData.Any())
            {
                CallContext.ClearLogicalDataByKey(key,out _);
                var data = ConfigCacheHelper.GetPrivateSysCodeByCache(param);
                if (data == null || !data.Any())
                {
                    // When the cache has nothing, one unpaged query fetches the active codes of
                    // this type that belong to the user's tenant or to "PUBLIC".
                    var searchParameters = new SearchParameters();
                    searchParameters.PageInfo.CurrentPage = 1;
                    searchParameters.PageInfo.PageSize = 99999;
                    searchParameters.PageInfo.IsPaging = false;
                    searchParameters.QueryModel.Items.Add(new ConditionItem { Field = "CodeType", Method = QueryMethod.Equal, Value = param });
                    searchParameters.QueryModel.Items.Add(new ConditionItem { Field = "TTID", Method = QueryMethod.In, Value = new List<string> { "PUBLIC", loginuser.TTID }});
                    searchParameters.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
                    data = BaseInfoServiceProxy.GetInstance().GetQueryPrivateSysCodeList(ref searchParameters);
                }
                if (data != null && data.Count > 0)
                {

                    // The type and active-flag conditions are applied again here, so data that
                    // came from the config cache is held to them too.
                    var resList = data.Where(a => a.CodeType == param && a.IS_ACTIVE == "Y").ToList();
                    // The rule is read only for a param such as "ChargeTypePSC|x", whose text
                    // after the last "|" is not empty; when the rule value is "20", the code with
                    // CodeID "10" is dropped.
                    if (fullParam.Contains("ChargeTypePSC") && fullParam.Contains("|") && fullParam.Split("|").LastOrDefault().IsNotNullOrEmpty())
                    {
                        string standardFeeRule = BaseInfoServiceProxy.GetInstance().GetTMSSysRule(new GetSysRuleParam()
                        {
                            DomainName = loginuser.DomainName,
                            IsValid = false,
                            RuleID = "手工附加费是否允许添加标准费"
                        });
                        if (standardFeeRule == "20")
                        {
                            resList.RemoveAll(a => a.CodeID == "10");
                        }
                    }
                    //过滤服务级别
                    if (param == "ServiceLevel")
                    {
                        //获取客户信息
                        if (resList != null && resList.Any() && loginuser.UserIdentity == UserIdentity.Customer)
                        {
                            // Only customer users are limited, to the comma-separated IDs in their
                            // customer's USABLE_SERVICE_LEVEL, and a missing customer or empty
                            // field leaves the list unchanged; with "A,B", a code "C" is removed.
                            var customerEditDTO = BaseInfoServiceProxy.GetInstance().GetCustomerEditDTO(loginuser.CustomerGID);
                            if (customerEditDTO != null && !string.IsNullOrEmpty(customerEditDTO.USABLE_SERVICE_LEVEL))
                            {
                                var usableServiceLevel = customerEditDTO.USABLE_SERVICE_LEVEL.Split(',').ToList();
                                resList.RemoveAll(l => !usableServiceLevel.Contains(l.CodeID));
                            }
                        }
                    }
                    // The default is taken before sorting; if the domain filter below leaves it out,
                    // the first default that remains takes its place.
                    defaultDto = resList.FirstOrDefault(x=>x.IS_DEFAULT == "Y");
                    // Codes are sorted by SORT_NO, with ties broken by CodeID, which sets the
                    // order in which they are added below.
                    resList = resList.OrderBy(x => x.SORT_NO).ThenBy(y => y.CodeID).ToList();
                    bool codeConfirmed = true;
                    // When exactly one code remains, a fresh query checks its exact type, ID, name
                    // and tenant; if that query finds nothing, nothing is built or cached and the
                    // call returns an empty dictionary.
                    if (resList != null && resList.Count == 1)
                    {
                        var info = resList.FirstOrDefault();
                        var searchParameters = new SearchParameters();
                        searchParameters.PageInfo.PageSize = 999;//可能会有一个值对应多个非继承，考虑到数量应该不会太大就用这种方式吧
                        searchParameters.QueryModel.Items.Add(new ConditionItem { Field = "CodeType", Method = QueryMethod.Equal, Value = info.CodeType });
                        searchParameters.QueryModel.Items.Add(new ConditionItem { Field = "CodeID", Method = QueryMethod.Equal, Value = info.CodeID });
                        searchParameters.QueryModel.Items.Add(new ConditionItem { Field = "CodeName", Method = QueryMethod.Equal, Value = info.CodeName });
                        searchParameters.QueryModel.Items.Add(new ConditionItem { Field = "TTID", Method = QueryMethod.Equal, Value = info.TTID });
                        searchParameters.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.Equal, Value = "Y" });
                        var list = BaseInfoServiceProxy.GetInstance().GetQueryPrivateSysCodeList(ref searchParameters);
                        if (list == null || !list.Any())
                        {
                            codeConfirmed = false;
                        }
                    }
                    if (codeConfirmed && resList != null && resList.Any())
                    {
                        try
                        {
                            // A null AllDomain counts as empty and skips the domain filter;
                            // otherwise only codes in one of the user's domains or with a blank
                            // DOMAIN are kept. If this step throws, the error is logged and the
                            // list is used as it stood.
                            var allDomain = loginuser.AllDomain != null ? loginuser.AllDomain : new List<string>();
                            if (allDomain.Any())
                            {
                                resList = resList.Where(p => allDomain.Contains(p.DOMAIN) || string.IsNullOrWhiteSpace(p.DOMAIN)).ToList();
                                if (!resList.Contains(defaultDto)) defaultDto = resList.FirstOrDefault(x => x.IS_DEFAULT == "Y");
                            }
                        }
                        catch (Exception ex)
                        {
                            LogEx.LogError(ex.Message);
                        }
                        foreach (var item in resList)
                        {
                            // When two codes share a CodeID, the first one in sort order is kept.
                            if(!retData.ContainsKey(item.CodeID))
                            {
                                // The translated RESOURCE_KEY is used only when the key is not
                                // empty and R() turns it into something different; otherwise the
                                // translated CodeName is used, so a key "K" that R() returns
                                // unchanged falls back to the name.
                                var resourceText = item.RESOURCE_KEY.R();
                                if (!string.IsNullOrEmpty(item.RESOURCE_KEY) && resourceText != item.RESOURCE_KEY)
                                {
                                    retData.Add(item.CodeID, resourceText);
                                }
                                else
                                {
                                    retData.Add(item.CodeID,item.CodeName.R());
                                }
                            }
                        }
                        // "DefaultValue" is added before the dictionary is cached, so later calls
                        // that read the cache get it without defaultDto.
                        if( defaultDto != null && !retData.ContainsKey("DefaultValue"))
                        {
                            retData.Add("DefaultValue",defaultDto.CodeID);
                        }
                        CallContext.LogicalSetData(key, retData);
                    }
                }
            }

            if (retData.Any())
            {
                if (defaultDto != null && !retData.ContainsKey("DefaultValue"))
                {
                    retData.Add("DefaultValue", defaultDto.CodeID);
                }
                // A copy is returned so that callers who change it do not alter the dictionary
                // held in CallContext.
                return new Dictionary<string, string>(retData);
            }
            return new Dictionary<string, string>();
        }
    }
}
