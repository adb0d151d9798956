/*
 * Extension helpers for lists of private system-code rows. ConvertDictionary turns a list into a
 * CodeID-to-CodeName dictionary and adds a "DefaultValue" entry that points at the default code.
 * DataFilter narrows a list to the rows the logged-in user may see, checking domain, active flag
 * and TTID. Neither method touches shared state beyond reading the current login user.
 */
using SCM.Configration.DTO.Query;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 转换值类扩展方法帮助类。
    /// </summary>
    public static class ConvertValueExtensions
    {
        /// <summary>
        /// 将一个复合键的私有系统代码数据提取其第一级键作为键，供前端 CellEditor / CellRenderer extComboEditor-[AttributeTool.CellEditor(DropdownType.ConvertKeyAsValue)]使用。
        /// </summary>
        /// <param name="privateSysCodeList"></param>
        /// <returns></returns>
        public static Dictionary<string,string> ConvertDictionary(this List<PrivateSysCodeQueryDTO> privateSysCodeList)
        {
            var dict = new Dictionary<string, string>();

            // A null list gives an empty dictionary with no "DefaultValue" entry.
            if(privateSysCodeList == null)
            {
                return dict;
            }

            foreach (var item in privateSysCodeList)
            {
                // When a CodeID repeats, the first row in list order keeps its name and later rows
                // are dropped.
                if (!dict.ContainsKey(item.CodeID))
                {
                    dict.Add(item.CodeID, item.CodeName);
                }
            }

            // The first row flagged IS_DEFAULT "Y" in list order decides the default, even if its
            // name lost the duplicate check above.
            var defaultDto = privateSysCodeList.FirstOrDefault(x => x.IS_DEFAULT == "Y");
            if (defaultDto != null)
            {
                dict.Add("DefaultValue", defaultDto.CodeID);
            }

            return dict;
        }

        /// <summary>
        /// 私有系统代码--过滤
        /// </summary>
        /// <param name="privateSysCodeList"></param>
        /// <returns></returns>
        public static List<PrivateSysCodeQueryDTO> DataFilter(this List<PrivateSysCodeQueryDTO> privateSysCodeList)
        {
            //如果为空
            if (!privateSysCodeList.Any())
            {
                return new List<PrivateSysCodeQueryDTO>();
            }

            // The list was shown to be non-empty, so the user session is read only when there is
            // something to filter.
            var user = Quantum.FrameWorkCore.UserSession.UserContext.GetLoginUser();
            var userDomains = user.AllDomain;

            var ttids = new string[] { "PUBLIC", user.TTID };

            // Domain filtering applies only when the user has at least one domain. A user with no
            // domains skips this step and sees rows from every domain.
            if (userDomains.Any())
            {
                privateSysCodeList =privateSysCodeList.FindAll(p => userDomains.Contains(p.DOMAIN));
            }

            // This keeps active rows whose TTID is "PUBLIC" or the user's own TTID. FindAll builds
            // a new list, so the caller's list is left as it was.
            privateSysCodeList = privateSysCodeList.FindAll(m => m.IS_ACTIVE == "Y" && ttids.Contains(m.TTID));

            return privateSysCodeList;
        }
    }
}
