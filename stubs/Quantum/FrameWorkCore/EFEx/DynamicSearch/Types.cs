// Stand-in for the Quantum framework: the dynamic-search query model and its in-memory evaluation.
using System.Collections;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;

namespace Quantum.FrameWorkCore.EFEx.DynamicSearch
{
    public class SearchParameters
    {
        public PageInfo PageInfo { get; set; } = new PageInfo();
        public QueryModel QueryModel { get; set; } = new QueryModel();
    }

    public class PageInfo
    {
        public int CurrentPage { get; set; } = 1;
        public int PageSize { get; set; } = 20;
        public bool IsPaging { get; set; } = true;
        public string SortField { get; set; }
        public string SortDirection { get; set; }
    }

    public class QueryModel
    {
        public List<ConditionItem> Items { get; set; } = new List<ConditionItem>();
    }

    public static class QueryModelExtensions
    {
        /// <summary>
        /// Keeps the rows that meet the query: items without an OrGroup must all hold, items that
        /// share an OrGroup are alternatives and each group must hold. Fields are property names.
        /// </summary>
        public static IQueryable<T> Where<T>(this IQueryable<T> source, QueryModel queryModel, string prefix)
        {
            var items = queryModel?.Items ?? new List<ConditionItem>();
            var groups = items.GroupBy(i => string.IsNullOrEmpty(i.OrGroup) ? null : i.OrGroup).ToList();
            var properties = items.Select(i => i.Field).Distinct().ToDictionary(f => f, f => typeof(T).GetProperty(f)
                ?? throw new ArgumentException($"{typeof(T).Name} has no field {f}"));
            bool Holds(T row) => groups.All(g => g.Key == null
                ? g.All(i => Matches(properties[i.Field].GetValue(row), i))
                : g.Any(i => Matches(properties[i.Field].GetValue(row), i)));
            return source.AsEnumerable().Where(Holds).ToList().AsQueryable();
        }

        private static bool Matches(object actual, ConditionItem item)
        {
            switch (item.Method)
            {
                case QueryMethod.IsNot:
                    return !AreEqual(actual, item.Value);
                case QueryMethod.Like:
                    return item.Value == null || (actual != null && actual.ToString().Contains(item.Value.ToString()));
                case QueryMethod.In:
                case QueryMethod.CustomerIn:
                    var values = item.Value as IEnumerable;
                    return values != null && item.Value is not string && values.Cast<object>().Any(v => AreEqual(actual, v));
                default:
                    return AreEqual(actual, item.Value);
            }
        }

        private static bool AreEqual(object actual, object expected)
        {
            if (actual == null || expected == null)
            {
                return actual == null && expected == null;
            }
            return string.Equals(Convert.ToString(actual, System.Globalization.CultureInfo.InvariantCulture),
                Convert.ToString(expected, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}

namespace Quantum.FrameWorkCore.EFEx.DynamicSearch.Model
{
    public enum QueryMethod { Equal, EqualTo, Like, In, IsNot, CustomerIn }

    public class ConditionItem
    {
        public ConditionItem() { }

        public ConditionItem(string field, QueryMethod method, object value)
        {
            Field = field;
            Method = method;
            Value = value;
        }

        public string Field { get; set; }
        public QueryMethod Method { get; set; }
        public object Value { get; set; }
        public string OrGroup { get; set; }
    }
}
