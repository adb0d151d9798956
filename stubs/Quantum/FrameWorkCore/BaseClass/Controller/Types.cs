// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.FrameWorkCore.BaseClass.Controller
{
    public class QueryTemplatesArgs { }
}
