// Stand-in for the Quantum framework: code-to-text converters and their register.
namespace Quantum.FrameWorkCore.WebUI.AttributeTool
{
    public interface IConvertValue
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public static class ConvertValueRegister
    {
        /// <summary>
        /// Creates the one concrete class in the loaded assemblies that implements T.
        /// </summary>
        public static T ResolveConvertValue<T>()
        {
            var types = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => t.IsClass && !t.IsAbstract && typeof(T).IsAssignableFrom(t))
                .ToList();
            if (types.Count != 1)
            {
                throw new InvalidOperationException($"{types.Count} classes implement {typeof(T).Name}; one is needed");
            }
            return (T)Activator.CreateInstance(types[0]);
        }
    }
}
