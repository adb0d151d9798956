using Autofac;
using Quantum.Framework.QuantumContexts;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.UserSession;
using SCM.Example;
using SCM.StandIn.Server;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// Starts fresh stand-in servers over an empty store for one test, signs in a user of a tenant
    /// of its own (so no cache entry of another test is seen) and sets the work context on the
    /// container the contract's registrars filled.
    /// </summary>
    public class TestHost
    {
        public static readonly IContainer Container = ExampleHost.BuildContainer();

        public TestHost(string userIdentity = "20", string customerGid = null, params string[] domains)
        {
            Store = new DataStore();
            Server = StandInServers.Start(Store);
            User = new DTO_LOGIN_USER_INFO
            {
                TTID = "T" + Guid.NewGuid().ToString("N"),
                UserID = "tester",
                DomainName = domains.FirstOrDefault(),
                AllDomain = domains.ToList(),
                UserIdentity = userIdentity,
                CustomerGID = customerGid
            };
            UserContext.SetLoginUser(User);
            Scope = Container.BeginLifetimeScope();
            Context.CurrentWorkContext = new WorkContext(Scope);
        }

        public DataStore Store { get; }
        public ConfigurationServer Server { get; }
        public DTO_LOGIN_USER_INFO User { get; }
        public ILifetimeScope Scope { get; }

        public string Ttid => User.TTID;

        public void Add<T>(params T[] rows) => Store.Table<T>().AddRange(rows);
    }
}
