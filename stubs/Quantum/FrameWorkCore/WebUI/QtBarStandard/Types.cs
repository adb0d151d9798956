// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.FrameWorkCore.WebUI.QtBarStandard
{
    public class StatusBarPara
    {
        public string STATUS_ID { get; set; }
        public string DESCRIPTION { get; set; }
        public bool IsCurrent { get; set; }
    }
}
