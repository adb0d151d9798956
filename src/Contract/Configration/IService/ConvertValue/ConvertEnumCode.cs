/*
 * Turns an enum type named by param into a dictionary from each member name to a display title.
 * The type is looked up by name, ignoring case, first in the SCM.Contract.Configration assembly
 * and then under SCM.Configration.DTO.Enum in the SCM.Configration.DTO assembly. The title is the
 * member's Description attribute, or its name when there is none, cut after the first hyphen and
 * passed through R(). An empty param or an unresolved type gives an empty dictionary.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.Common.Data;
using SCM.Contract.Configration.IService;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using System;
using System.ComponentModel;
using Quantum.FrameWorkCore.WebUI;
using System.Reflection;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 枚举类型通用取得
    /// </summary>
    public class ConvertEnumCode : IConvertEnumCode
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            Dictionary<string, string> DictionaryResult = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(param))
            {
                string strTypeName;
                // A dot after the first character marks param as a full type name. Otherwise the
                // enum namespace is added: "OrderStatus" becomes
                // "SCM.Configration.DTO.Enum.OrderStatus,SCM.Contract.Configration". A dot at
                // index 0 still counts as a short name.
                if (param.IndexOf(".") > 0)
                {
                    strTypeName = string.Format("{0},SCM.Contract.Configration", param);
                }
                else
                {
                    strTypeName = string.Format("SCM.Configration.DTO.Enum.{0},SCM.Contract.Configration", param);
                }

                // throwOnError false makes a missing type return null instead of throwing, and
                // ignoreCase true lets "orderstatus" match as well.
                Type type = Type.GetType(strTypeName, false, true);
                if (type == null)
                {
                    // The fallback always adds the enum namespace prefix, even when param held a
                    // dot.
                    strTypeName = string.Format("SCM.Configration.DTO.Enum.{0},SCM.Configration.DTO", param);
                    type = Type.GetType(strTypeName, false, true);
                }

                // A type that is found but is not an enum gives an empty dictionary.
                if (type != null && type.IsEnum)
                {
                    foreach (var item in Enum.GetValues(type))
                    {
                        string title = null;
                        FieldInfo fInfo = type.GetField(item.ToString());
                        if (fInfo != null)     //使用反射获取该枚举字段的注释
                        {
                            // Only the first DescriptionAttribute declared on the field is used;
                            // inherit is false.
                            object[] objs = fInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
                            if (objs != null && objs.Length > 0)
                            {
                                title = ((DescriptionAttribute)objs[0]).Description;
                            }
                        }
                        if (string.IsNullOrEmpty(title))
                        {
                            title = item.ToString();
                        }
                        // Everything up to and including the first hyphen is removed: "A-Open"
                        // becomes "Open" and "-X" becomes "X", while a title with no hyphen stays
                        // whole.
                        int index = title.IndexOf("-");
                        if (index >= 0)
                        {
                            title = title.Substring(index + 1);
                        }
                        // The key is the member name from ToString(), and the trimmed title passes
                        // through R().
                        DictionaryResult.Add(item.ToString(), title.R());
                    }
                }
            }
            return DictionaryResult;
        }

    }
}
