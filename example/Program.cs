/*
 * Builds the container, opens one lifetime scope and loads the data file, then runs three jobs
 * against that scope: one country convert dictionary, a check of two customer codes, and the
 * supported languages. Start must run first, since it sets the signed-in user and
 * Context.CurrentWorkContext that the later jobs read.
 */
using Autofac;
using Quantum.Framework.Core.StandardLib.Resource;
using Quantum.Framework.QuantumContexts;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Validation.Extensions;
using SCM.Contract.ConvertValue.Configration;
using SCM.Example;

// Plays the host: container, stand-in servers and signed-in user from data.json, then a few jobs.
var dataFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data.json");
using var container = ExampleHost.BuildContainer();
// Using declarations are disposed in reverse order, so this scope closes before its container.
using var scope = container.BeginLifetimeScope();
ExampleHost.Start(File.ReadAllText(dataFile), scope);

Console.WriteLine("Countries (ConvertCountryID, CountryCode3ID_Name):");
var countries = ConvertValueRegister.ResolveConvertValue<IConvertCountryID>().GetConvertDictionary("CountryCode3ID_Name");
foreach (var country in countries)
{
    Console.WriteLine($"  {country.Key} = {country.Value}");
}

var customerCheck = new ValidatorFactory(Context.CurrentWorkContext).GetValidator(ValidationType.CustomerCheck);
foreach (var code in new[] { "C001", "C999" })
{
    // The domain comes from the user that Start signed in.
    var result = customerCheck.CustomerCheck(code, Context.CurrentWorkContext.GetLoginUser().DomainName);
    Console.WriteLine(result.Success
        ? $"Customer {code}: found, GID {result.GidValue}, name {result.NameValue}"
        : $"Customer {code}: {result.ErrorCode} {result.ErrorMsg}");
}

var languages = scope.Resolve<IResourceBase>().GetSysSupportLanguages();
Console.WriteLine("Languages: " + string.Join(", ", languages));
