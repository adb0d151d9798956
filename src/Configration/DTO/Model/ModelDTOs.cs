/*
 * Declares model classes; only con_sys_setting has members, four strings pairing a RULE_ID with
 * its RULE_VALUE under a TTID and DOMAIN, while the rest are empty.
 */
namespace SCM.Configration.DTO.Model
{
    public class con_sys_setting
    {
        public string TTID { get; set; }
        public string DOMAIN { get; set; }
        public string RULE_ID { get; set; }
        public string RULE_VALUE { get; set; }
    }
    public class county_info { }
    public class platform { }
    public class platform_line { }
    public class Sys_FormatModel { }
    public class udfdisplayforedit_module { }
    public class udfpagesize { }
    public class v_list_serviceprovider_tm { }
}
