// Stand-in for the Quantum framework: the current work context, set by the host.
using Autofac;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.UserSession;

namespace Quantum.Framework.QuantumContexts
{
    public static class Context
    {
        private static readonly AsyncLocal<IWorkContext> Current = new AsyncLocal<IWorkContext>();

        public static IWorkContext CurrentWorkContext
        {
            get => Current.Value;
            set => Current.Value = value;
        }

        public static T GetCurrentWorkContxt<T>() where T : class, IWorkContext
        {
            return Current.Value as T;
        }
    }

    /// <summary>
    /// A work context over a container scope; its user is the one signed in through UserContext.
    /// </summary>
    public class WorkContext : IWorkContext
    {
        public WorkContext(ILifetimeScope lifetimeScope)
        {
            LifetimeScope = lifetimeScope;
        }

        public ILifetimeScope LifetimeScope { get; }

        public DTO_LOGIN_USER_INFO GetLoginUser()
        {
            return UserContext.GetLoginUser();
        }
    }
}
