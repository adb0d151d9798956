// Stand-in for the Quantum framework: the string and sequence helpers it adds to System.
namespace System
{
    public static class QuantumExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        /// <summary>
        /// True when the sequence is not null and holds an element.
        /// </summary>
        public static bool TryAny<T>(this IEnumerable<T> source)
        {
            return source != null && source.Any();
        }

        public static T[] TryArray<T>(this IEnumerable<T> source)
        {
            return source?.ToArray() ?? new T[0];
        }

        public static string JoinStrings(this IEnumerable<string> source, string separator)
        {
            return string.Join(separator, source ?? Enumerable.Empty<string>());
        }

        /// <summary>
        /// Joins the values with the separator.
        /// </summary>
        public static string ToSplit(this IEnumerable<string> source, string separator, int maxCount, string ellipsis)
        {
            return string.Join(separator, source);
        }
    }
}
