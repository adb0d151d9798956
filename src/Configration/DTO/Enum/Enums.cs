/*
 * Defines the administrative division levels with Chinese descriptions, a helper that reads a
 * description back as a name, and the operation-log module codes with their display names.
 */
using System.ComponentModel;

namespace SCM.Configration.DTO.Enum
{
    /// <summary>
    /// 行政区划层级
    /// </summary>
    public enum DivisionLevel
    {
        [Description("1-省")]
        Province = 1,
        [Description("2-市")]
        City = 2,
        [Description("3-区县")]
        County = 3,
        [Description("4-街道")]
        Street = 4
    }

    public static class EnumDivisionLevel
    {
        /// <summary>
        /// The name of a division level: its description after the dash, or the number itself.
        /// </summary>
        public static string GetDivisionLevelName(int divisionLevel)
        {
            // Traced: 2 gives field City and description 2-市, and the text after the dash, 市, is
            // returned; 9 names no member, so ToString gives "9", GetField finds nothing and "9"
            // is returned.
            var field = typeof(DivisionLevel).GetField(((DivisionLevel)divisionLevel).ToString());
            var description = (field?.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute)?.Description;
            // A description with no dash makes IndexOf return -1, so Substring(0) keeps the whole
            // text.
            return description == null ? divisionLevel.ToString() : description.Substring(description.IndexOf('-') + 1);
        }
    }

    /// <summary>
    /// 配置中心操作日志模块
    /// </summary>
    public static class EnumConfirationLogModule
    {
        public const string Customer = "Customer";
        public const string Owner = "Owner";
        public const string Item = "Item";
        public const string Location = "Location";
        public const string ServiceProvider = "ServiceProvider";

        /// <summary>
        /// Builds a new dictionary on each call, so changes made by one caller never reach another.
        /// </summary>
        public static Dictionary<string, string> GetDict()
        {
            return new Dictionary<string, string>
            {
                { Customer, "客户" },
                { Owner, "货主" },
                { Item, "商品" },
                { Location, "地址" },
                { ServiceProvider, "承运商" }
            };
        }
    }
}
