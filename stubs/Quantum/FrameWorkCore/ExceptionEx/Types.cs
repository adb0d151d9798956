// Stand-in for the Quantum framework: exceptions.
namespace Quantum.FrameWorkCore.ExceptionEx
{
    public class UserFriendlyError { }

    /// <summary>
    /// A broken business rule.
    /// </summary>
    public class BusinessException : Exception
    {
        public BusinessException(string message) : base(message) { }

        public BusinessException(string message, Exception innerException) : base(message, innerException) { }
    }
}
