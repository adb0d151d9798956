// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.FrameWorkCore.FileEx
{
    public class FtpInfo { }
}
