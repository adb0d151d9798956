using System.Reflection;
using System.Text.Json;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using Quantum.Framework;
using Quantum.Framework.QuantumContexts;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.UserSession;
using SCM.StandIn.Server;

namespace SCM.Example
{
    /// <summary>
    /// The host's part: the container from the contract's registrars, the stand-in servers over a
    /// data file, and the signed-in user that file names.
    /// </summary>
    public static class ExampleHost
    {
        /// <summary>
        /// Calls every registrar in the contract assembly, public or not, as the framework does.
        /// </summary>
        public static IContainer BuildContainer()
        {
            var contract = Assembly.Load("SCM.Contract.Configration");
            var services = new ServiceCollection();
            foreach (var register in Create<IQuantumServiceRegister>(contract))
            {
                register.ConfigureServices(services, null, null);
            }
            var builder = new ContainerBuilder();
            builder.Populate(services);
            foreach (var register in Create<IQuantumAdvancedServcieRegister>(contract))
            {
                register.ConfigureContainer(builder, null, null);
            }
            return builder.Build();
        }

        /// <summary>
        /// Loads the data file into the stand-in servers, starts them, and signs in its "LoginUser".
        /// </summary>
        public static ConfigurationServer Start(string json, ILifetimeScope scope)
        {
            var store = new DataStore();
            store.Load(json);
            var server = StandInServers.Start(store);
            using var document = JsonDocument.Parse(json);
            UserContext.SetLoginUser(document.RootElement.GetProperty("LoginUser").Deserialize<DTO_LOGIN_USER_INFO>());
            Context.CurrentWorkContext = new WorkContext(scope);
            return server;
        }

        private static IEnumerable<T> Create<T>(Assembly assembly)
        {
            return assembly.GetTypes()
                .Where(t => typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                .Select(t => (T)Activator.CreateInstance(t, true));
        }
    }
}
