/*
 * Exposes the private and public system codes of one code type to the import/export framework as
 * SysCodeDetail rows. Both methods build the same query, which matches CodeType and requires
 * IS_ACTIVE = Y, with a page size of 99999999 so that one page holds the whole set. They differ
 * only in the proxy call and the sort: private codes by SORT_NO, public codes by CodeID. Each
 * returned row is copied field by field into a new SysCodeDetail.
 */
using System.Collections.Generic;
using System.Linq;
using SCM.Contract.Configration.IService.Proxy;
using Quantum.Framework.ImportExport.Abstractions.Interfaces;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;

namespace SCM.Contract.Configration.IService.Features
{
    internal class ConfigSysCodeService : IConfigSysCodeService
    {
        public List<SysCodeDetail> GetPrivateCodeDetail(string codeType)
        {
            var queryPara = new SearchParameters();
            // A page of 99999999 rows returns the whole filtered set in one call unless the set is
            // larger than that.
            queryPara.PageInfo.PageSize = 99999999;
            queryPara.PageInfo.SortField = "SORT_NO";
            queryPara.PageInfo.SortDirection = "ASC";
            queryPara.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem("CodeType", global::Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal, codeType));
            queryPara.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem("IS_ACTIVE", global::Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal, "Y"));
            // queryPara is passed by ref, so the proxy may update or replace it.
            var privateCodes = BaseInfoServiceProxy.GetInstance().GetQueryPrivateSysCodeList(ref queryPara);
            // IsActive comes from a case-insensitive comparison with Y, so both y and Y count as
            // active.
            return privateCodes.Select(x => new SysCodeDetail()
            {
                CodeType = x.CodeType,
                CodeId = x.CodeID,
                CodeName = x.CodeName,
                IsActive = "Y".Equals(x.IS_ACTIVE, System.StringComparison.OrdinalIgnoreCase),
            }).ToList();
        }

        public List<SysCodeDetail> GetPublicCodeDetail(string codeType)
        {
            var queryPara = new SearchParameters();
            queryPara.PageInfo.PageSize = 99999999;
            queryPara.PageInfo.SortField = "CodeID";
            queryPara.PageInfo.SortDirection = "ASC";
            queryPara.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem("CodeType", global::Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal, codeType));
            queryPara.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem("IS_ACTIVE", global::Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal, "Y"));
            // As with the private codes, queryPara goes by ref and each result row is mapped into
            // a new SysCodeDetail.
            var publicCodes = BaseInfoServiceProxy.GetInstance().GetQueryPublicSysCodeList(ref queryPara);
            return publicCodes.Select(x => new SysCodeDetail()
            {
                CodeType = x.CodeType,
                CodeId = x.CodeID,
                CodeName = x.CodeName,
                IsActive = "Y".Equals(x.IS_ACTIVE, System.StringComparison.OrdinalIgnoreCase),
            }).ToList();
        }
    }
}
