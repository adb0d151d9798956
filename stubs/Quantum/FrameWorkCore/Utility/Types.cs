// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.FrameWorkCore.Utility
{
    public class ComboxClass<K,V> { }
}
