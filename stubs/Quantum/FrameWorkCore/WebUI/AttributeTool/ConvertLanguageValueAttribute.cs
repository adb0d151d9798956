// Stand-in for the Quantum framework: the display text of a field value in the user's language.
namespace Quantum.FrameWorkCore.WebUI.AttributeTool
{
    public static class ConvertLanguageValueAttribute
    {
        /// <summary>
        /// The translation of the value's resource key "prefix.field.value", or the value itself
        /// where the key has none.
        /// </summary>
        public static string GetDisplayName(string field, string prefix, string value)
        {
            var key = $"{prefix}.{field}.{value}";
            var text = C.R(key);
            return text == key ? value : text;
        }
    }
}
