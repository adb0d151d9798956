// Stand-in for the servers' database: in-memory tables of DTO rows, loaded from a JSON file that
// holds one array of rows per DTO name.
using System.Collections;
using System.Linq.Dynamic.Core;
using System.Text.Json;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;

namespace SCM.StandIn.Server
{
    public class DataStore
    {
        private readonly Dictionary<Type, IList> tables = new Dictionary<Type, IList>();
        private readonly Dictionary<string, Type> rowTypes;

        public DataStore()
        {
            rowTypes = StandInServers.RowTypes.ToDictionary(t => t.Name);
        }

        public List<T> Table<T>()
        {
            if (!tables.TryGetValue(typeof(T), out var table))
            {
                tables[typeof(T)] = table = new List<T>();
            }
            return (List<T>)table;
        }

        /// <summary>
        /// Adds the rows of each array in the JSON object to the table its name gives.
        /// </summary>
        public void Load(string json)
        {
            using var document = JsonDocument.Parse(json);
            foreach (var property in document.RootElement.EnumerateObject())
            {
                if (!rowTypes.TryGetValue(property.Name, out var type))
                {
                    continue;
                }
                var rows = (IList)property.Value.Deserialize(typeof(List<>).MakeGenericType(type));
                var table = (IList)GetType().GetMethod(nameof(Table)).MakeGenericMethod(type).Invoke(this, null);
                foreach (var row in rows)
                {
                    table.Add(row);
                }
            }
        }

        /// <summary>
        /// The rows the search selects, sorted by its SortField (in SortDirection where a field
        /// names no direction) and paged;
        /// with paging off, the first page.
        /// </summary>
        public List<T> Query<T>(SearchParameters searchParameters, IEnumerable<T> rows = null)
        {
            var query = (rows ?? Table<T>()).AsQueryable().Where(searchParameters.QueryModel, "");
            var pageInfo = searchParameters.PageInfo;
            if (!string.IsNullOrWhiteSpace(pageInfo.SortField))
            {
                var fields = pageInfo.SortField.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(f => f.Contains(' ') || string.IsNullOrEmpty(pageInfo.SortDirection) ? f : $"{f} {pageInfo.SortDirection}");
                query = query.OrderBy(string.Join(",", fields));
            }
            if (pageInfo.IsPaging)
            {
                query = query.Skip(Math.Max(pageInfo.CurrentPage - 1, 0) * pageInfo.PageSize);
            }
            return query.Take(pageInfo.PageSize).ToList();
        }
    }
}
