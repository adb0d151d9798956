// Stand-in for the Quantum framework: UDF types the contract only names, and the UDF query-cache
// fallback it implements.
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

    public interface IUdfQueryCacheFallbackProvider
    {
        void RebuildUdfQueryCache(string ttid, string typeName);
    }
}
