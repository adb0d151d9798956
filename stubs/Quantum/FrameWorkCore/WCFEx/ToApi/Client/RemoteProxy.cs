// Stand-in for the Quantum framework: the remote-service client. Instead of a network call, each
// call goes to the server object that the host registered for the interface.
using System.Collections.Concurrent;
using System.Reflection;

namespace Quantum.FrameWorkCore.WCFEx.ToApi.Client
{
    public static class RemoteProxy
    {
        private static readonly ConcurrentDictionary<Type, object> Servers = new ConcurrentDictionary<Type, object>();

        /// <summary>
        /// Names the object that answers the calls made on T.
        /// </summary>
        public static void Register<T>(object server)
        {
            Servers[typeof(T)] = server;
        }

        public static T GetInstance<T>()
        {
            var client = DispatchProxy.Create<T, RemoteClient>();
            ((RemoteClient)(object)client).ServiceType = typeof(T);
            return client;
        }

        public class RemoteClient : DispatchProxy
        {
            internal Type ServiceType { get; set; }

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                var name = $"{ServiceType.Name}.{targetMethod.Name}";
                if (!Servers.TryGetValue(ServiceType, out var server))
                {
                    throw new NotSupportedException($"No server is registered for {ServiceType.Name}, so {name} cannot be called");
                }
                var parameterTypes = targetMethod.GetParameters().Select(p => p.ParameterType).ToArray();
                var method = server.GetType().GetMethod(targetMethod.Name, BindingFlags.Public | BindingFlags.Instance, parameterTypes)
                    ?? throw new NotSupportedException($"The server does not answer {name}");
                try
                {
                    // The args array is handed back to the caller, so ref arguments see what the
                    // server wrote into them.
                    return method.Invoke(server, args);
                }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
            }
        }
    }
}
