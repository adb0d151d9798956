/*
 * Carries a domain, a rule id and a validity flag.
 */
namespace SCM.Contract.Common.TMS7
{
    public class GetSysRuleParam
    {
        public string DomainName { get; set; }
        public bool IsValid { get; set; }
        public string RuleID { get; set; }
    }
}
