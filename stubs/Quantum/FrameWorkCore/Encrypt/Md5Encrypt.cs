// Stand-in for the Quantum framework: MD5 digests of text.
namespace Quantum.FrameWorkCore.Encrypt
{
    public static class Md5Encrypt
    {
        public static string Md5EncryptString(string text)
        {
            var hash = System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(text ?? ""));
            return Convert.ToHexString(hash);
        }
    }
}
