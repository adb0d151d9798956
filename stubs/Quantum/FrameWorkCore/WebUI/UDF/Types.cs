// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.FrameWorkCore.WebUI.UDF
{
    public class QtGridUdfSearchTemplate { }
    public class UdfButton { }
    public class UdfButtonFilterRule { }
    public class UdfDisplayForEdit { }
    public class UdfDisplayForEditSetting { }
    public class UdfDisplayForQuery { }
    public class UdfDisplayForQuerySet { }
    public class UdfDisplayForToolTip { }
    public class UdfRecordSetLine { }
}

namespace Quantum.FrameWorkCore.WebUI.UDF
{
    public interface IUdfQueryCacheFallbackProvider
    {
        void RebuildUdfQueryCache(string ttid, string typeName);
    }
}
