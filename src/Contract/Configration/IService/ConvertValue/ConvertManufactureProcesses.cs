/*
 * Lists manufacture process options for one process type, or for all base types when no type is
 * known. _typeMap holds four types: Assemble and Dissemble have fixed labels, VAS builds its
 * options from the VAS_CLASS table codes, and Outbound has no options of its own and points to
 * VAS. The type comes from SetType when set, otherwise from the per-request value
 * "MANUFACTURE_REQUIRED_TYPE_SC".
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Configration.DTO.Query;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;
using System;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertManufactureProcesses : IConvertManufactureProcesses, IConvertValue
    {
        /// <summary>
        /// Stays on the instance, so once set it wins over the per-request value in every later
        /// call.
        /// </summary>
        private string _type;
        private readonly Dictionary<string, ManufactureProcessesTypeInfo> _typeMap;

        public ConvertManufactureProcesses()
        {
            _typeMap = new Dictionary<string, ManufactureProcessesTypeInfo>
            {
                {"Assemble",new ManufactureProcessesTypeInfo{Key="Assemble",Value="组装"}},
                {"Dissemble",new ManufactureProcessesTypeInfo{Key="Dissemble",Value="拆装"}},
                {"VAS",new ManufactureProcessesTypeInfo{Key="VAS",GenerateFunc=()=>
                {
                    // Runs only when the VAS entry is chosen, so the table lookup happens on each
                    // such call and not in the constructor.
                    return new ConverConfigurationTblCode().GetConvertDictionary("VAS_CLASS");
                }}},
                {"Outbound",new ManufactureProcessesTypeInfo{Key="Outbound",Link="VAS"}}
            };
        }
        public void SetType(string type)
        {
            _type = type;
        }

        private string Type
        {
            get
            {
                if (!string.IsNullOrEmpty(_type))
                {
                    return _type;
                }
                var requestType = PerRequestData.GetValue("MANUFACTURE_REQUIRED_TYPE_SC");
                if (requestType != null)
                {
                    return Convert.ToString(requestType);
                }
                return null;
            }
        }


        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var selectedTypes = new Dictionary<string, ManufactureProcessesTypeInfo>();


            var type = Type;
            // A known type follows its Link one step, so "Outbound" gives the VAS options. An
            // unknown type, compared with case, gives an empty dictionary.
            if (!string.IsNullOrEmpty(type))
            {
                if (_typeMap.ContainsKey(type))
                {
                    if (!string.IsNullOrEmpty(_typeMap[type].Link))
                    {
                        type = _typeMap[type].Link;
                    }
                    selectedTypes.Add(type, _typeMap[type]);
                }
            }
            else
            {
                // With no type, only entries without a Link are taken: Assemble, Dissemble and
                // VAS.
                foreach (var item in _typeMap)
                {
                    if (string.IsNullOrEmpty(item.Value.Link))
                    {
                        selectedTypes.Add(item.Key, item.Value);
                    }
                }
            }

            var dic = new Dictionary<string, string>();
            foreach (var typeEntry in selectedTypes)
            {
                // A fixed Value adds one key-to-label pair, such as "Assemble" to 组装. Otherwise,
                // every pair returned by GenerateFunc is copied in.
                if (!string.IsNullOrEmpty(typeEntry.Value.Value))
                {
                    dic.Add(typeEntry.Value.Key, typeEntry.Value.Value);
                }
                else if (typeEntry.Value.GenerateFunc != null)
                {
                    foreach (var item in typeEntry.Value.GenerateFunc())
                    {
                        dic.Add(item.Key, item.Value);
                    }
                }
            }

            return dic;
        }


        /// <summary>
        /// The type must not be null.
        /// </summary>
        public bool HasType(string type)
        {
            return _typeMap.ContainsKey(type);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a type that is not in _typeMap, so check it with HasType
        /// first.
        /// </summary>
        public ManufactureProcessesTypeInfo GetType(string type)
        {
            return _typeMap[type];
        }
    }
}
