/*
 * Lists every OrgChangeValidationType member name, using the name as both key and value. param is
 * ignored.
 */
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Common.Util.Validation;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 组织差异类型转换（DC->客户ID）校验规则名称 转换为下来框显示
    /// </summary>
    public class OrgChangeValidationConvert:IOrgChangeValidation
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {

            // Adding a member to the enum adds it to the dropdown without any change here.
            return Enum.GetNames(typeof(OrgChangeValidationType)).ToDictionary(x=>x,x=>x);
        }
    }
}
