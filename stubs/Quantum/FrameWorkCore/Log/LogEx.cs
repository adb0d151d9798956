// Stand-in for the Quantum framework: the error log, written to the trace listeners.
namespace Quantum.FrameWorkCore.Log
{
    public static class LogEx
    {
        public static void LogError(Exception exception)
        {
            System.Diagnostics.Trace.TraceError(exception.ToString());
        }

        public static void LogError(string message)
        {
            System.Diagnostics.Trace.TraceError(message);
        }
    }
}
