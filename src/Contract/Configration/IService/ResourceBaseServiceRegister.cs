/*
 * Registers ResourceBase as the singleton implementation of IResourceBase, so every consumer that
 * resolves IResourceBase from the container gets one shared instance for the container's lifetime.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Quantum.Framework.Core.StandardLib.Resource;


namespace SCM.Contract.Configration.IService
{
    public class ResourceBaseServiceRegister : Quantum.Framework.IQuantumServiceRegister
    {
        public void ConfigureServices(IServiceCollection services, IConfiguration configuration, IHostEnvironment hostEnvironment)
        {
            // 注册 ResourceBase 单例服务
            services.AddSingleton<IResourceBase, ResourceBase>();
        }
    }
}
