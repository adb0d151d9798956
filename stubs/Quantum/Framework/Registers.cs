// Stand-in for the Quantum framework: the registrars a host calls at start, and its work context.
using Autofac;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Quantum.FrameWorkCore.CommonModels;

namespace Quantum.Framework
{
    public interface IQuantumServiceRegister
    {
        void ConfigureServices(IServiceCollection services, IConfiguration configuration, IHostEnvironment hostEnvironment);
    }

    public interface IQuantumAdvancedServcieRegister
    {
        void ConfigureContainer(ContainerBuilder containerBuilder, IConfiguration configuration, IHostEnvironment hostEnvironment);
    }

    /// <summary>
    /// The host's context for one piece of work: its signed-in user and its container scope.
    /// </summary>
    public interface IWorkContext
    {
        ILifetimeScope LifetimeScope { get; }

        DTO_LOGIN_USER_INFO GetLoginUser();
    }
}
