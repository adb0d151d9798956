/*
 * Builds a dictionary from the members of an enum named by param: each key is the member's integer
 * value as a string, and each value is its display text. The type is looked up by name, ignoring
 * case and without throwing, first in the SCM.Contract.Configration assembly and then in
 * SCM.Configration.DTO. An empty param, or a name that resolves to no enum, gives an empty
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.TMS7.DTO.Enum;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertEnumValue : IConvertEnumValue, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            


            Dictionary<string, string> result = new Dictionary<string, string>();

            if (string.IsNullOrEmpty(param))
                return result;
            string typeFullName;
            // A dot after the first character means param is a namespace-qualified name and is
            // used as given. A bare name such as "Status" becomes
            // "SCM.Configration.DTO.Enum.Status,SCM.Contract.Configration".
            if (param.IndexOf(".") > 0)
            {
                 typeFullName = string.Format("{0},SCM.Contract.Configration", param);
            }
            else
            {
                 typeFullName = string.Format("SCM.Configration.DTO.Enum.{0},SCM.Contract.Configration", param);
            }
            var enumType = Type.GetType(typeFullName, false, true);
            if (enumType == null)
            {
                 // The retry always adds the SCM.Configration.DTO.Enum namespace, even when param
                 // already held a dot.
                 typeFullName = string.Format("SCM.Configration.DTO.Enum.{0},SCM.Configration.DTO", param);
                enumType = Type.GetType(typeFullName, false, true);
            }
            if (enumType != null && enumType.IsEnum)
            {
                foreach (var value in Enum.GetValues(enumType))
                {
                    string text = null;
                    var field = enumType.GetField(value.ToString());
                    if (field != null)
                    {
                        var atts = field.GetCustomAttributes(typeof (DescriptionAttribute), false);
                        if (atts != null && atts.Length > 0)
                        {
                            text = (atts[0] as DescriptionAttribute).Description;
                        }
                    }
                    // The text is the member's Description, or its name when there is none. Only
                    // the part after the first hyphen is kept, so "10-Open" becomes "Open" and
                    // "A-B-C" becomes "B-C".
                    if (string.IsNullOrEmpty(text))
                        text = value.ToString();
                    var index = text.IndexOf("-");
                    if (index >= 0)
                    {
                        text = text.Substring(index + 1);
                    }
                    // Convert.ToInt32 needs each member's value to fit in an Int32.
                    result.Add(Convert.ToInt32(value).ToString(), C.R(text));
                }
            }
            return result;
        }
    }
}
