// Stand-in for the Quantum framework: JSON text of an object.
namespace Quantum.FrameWorkCore.JsonEx
{
    public static class JsonConvert
    {
        public static string JsonSerializer(object value, bool indented)
        {
            return System.Text.Json.JsonSerializer.Serialize(value, new System.Text.Json.JsonSerializerOptions { WriteIndented = indented });
        }
    }
}
