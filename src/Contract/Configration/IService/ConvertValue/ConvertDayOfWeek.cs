/*
 * Supplies a fixed lookup from day numbers to weekday names, and the same static instance is
 * returned on every call whatever param holds.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.Common.Data;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 星期
    /// </summary>
    public class ConvertDayOfWeek : IConvertDayOfWeek
    {
        /// <summary>
        /// Keys "0" to "6" start at Sunday, matching the numeric values of System.DayOfWeek, where
        /// Sunday is 0.
        /// </summary>
        private static readonly Dictionary<string, string> _DayOfWeekCache = new Dictionary<string, string>()
        {
            {"0", "星期天"},
            {"1", "星期一"},
            {"2", "星期二"},
            {"3", "星期三"},
            {"4", "星期四"},
            {"5", "星期五"},
            {"6", "星期六"}
        };

        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // No copy is made; every caller receives this same dictionary object.
            return _DayOfWeekCache;
        }

    }
}
