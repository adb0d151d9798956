/*
 * Registers seven implementations that the Quantum framework calls back into. They cover
 * resources, Excel import templates, business exception creation, system-code lookup, action
 * permission checks and the UDF query-cache fallback. The framework calls ConfigureServices with
 * the service collection, configuration and host environment; configuration and hostEnvironment
 * are not read here.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Quantum.Framework.Core.StandardLib.ActionPermissonCheck;
using Quantum.Framework.Core.StandardLib.Resource;
using Quantum.Framework.ImportExport.Abstractions.Interfaces;
using Quantum.FrameWorkCore.WebUI.UDF;

namespace SCM.Contract.Configration.IService.Features
{
    /// <summary>
    /// 框架会自动把类的别名加到相对应的Register类中，如果不存在则会自动生成DynamicRegister类
    /// </summary>
    class ConfigrationServiceRegister : Quantum.Framework.IQuantumServiceRegister
    {

        public void ConfigureServices(IServiceCollection services, IConfiguration configuration, IHostEnvironment hostEnvironment)
        {
            // Resource and UDF fallback providers are singletons and must hold no per-request
            // state; the other five are scoped to the request.
            services.AddSingleton<IResourceBase, ResourceBase>();
            // If a later registration adds the same interface, that registration wins when a
            // single instance is resolved, so the order relative to other registers matters.
            services.AddScoped<IExcelTemplateGetter, ExcelTemplateGetter>();
            services.AddScoped<IResourceGetter, ResourceGetter>();
            services.AddScoped<IBusinessExceptionFactory, BusinessExceptionFactory>();
            services.AddScoped<IConfigSysCodeService, ConfigSysCodeService>();
            services.AddScoped<IActionPermissonCheck, ActionPermissonCheck>();
            services.AddSingleton<IUdfQueryCacheFallbackProvider, UdfQueryCacheFallbackProvider>();
        }
    }
}
