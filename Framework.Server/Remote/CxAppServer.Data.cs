/*
 * Answers the client's data requests. Each public method runs its work through Call, which gives
 * it a connection and a user. ComposeWhere turns query values and filter items into a where clause
 * whose values are bound by name as p0, p1 and so on. ReadRows runs the select and flattens the
 * rows into one list in attribute order. GetList, GetEntityFromPk and ExportToCsv build on both.
 * Row sources are found among the holder's row_source objects and run with their Sql or
 * FilteredSql text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Caching;
using Framework.Db;
using Framework.Entity;
using Framework.Metadata;
using Framework.Utils;

namespace Framework.Remote
{
    /// <summary>
    /// Entity lists, entities by key, row sources, dependent values and CSV export.
    /// </summary>
    public partial class CxAppServer
    {
        /// <summary>
        /// Open modes in which GetEntityFromPk builds a new entity instead of reading a stored row.
        /// </summary>
        public const string NewOpenMode = "New";
        public const string ChildNewOpenMode = "ChildNew";

        public CxModel GetEntityList(Guid marker, CxQueryParams prms)
        {
            return Call((conn, user) => GetList(conn, user, prms));
        }

        /// <summary>
        /// Handled exactly like GetEntityList; the parent's keys reach the where clause through
        /// prms.ParentPks.
        /// </summary>
        public CxModel GetChildEntityList(Guid marker, CxQueryParams prms)
        {
            return Call((conn, user) => GetList(conn, user, prms));
        }

        /// <summary>
        /// The page of rows that the query asks for, laid out flat in the attributes' order, with the total row count.
        /// </summary>
        protected CxModel GetList(CxDbConnection conn, CxUser user, CxQueryParams prms)
        {
            // ComposeWhere fills values, and the same hashtable binds both the page select and the
            // count query, so both see the same condition.
            var entityUsage = Holder.EntityUsages[prms.EntityUsageId];
            var values = new CxHashtable();
            string where = ComposeWhere(entityUsage, prms, user, values);
            var sort = GetSort(entityUsage, prms.SortDescriptions);
            return new CxModel
            {
                EntityUsageId = entityUsage.Id,
                Data = ReadRows(conn, entityUsage, where, values, sort, prms.StartRecordIndex, prms.RecordsAmount),
                TotalDataRecordAmount = Convert.ToInt32(conn.ExecuteScalar("select count(*) from " + entityUsage.DbObject + where, values)),
                SortDescriptions = sort
            };
        }

        /// <summary>
        /// The sort asked for, or the entity usage's DefaultSort.
        /// </summary>
        protected List<CxSortDescription> GetSort(CxEntityUsageMetadata entityUsage, List<CxSortDescription> sort)
        {
            // A missing or empty sort falls back to the comma-separated ids of DefaultSort, all
            // ascending.
            if (sort == null || sort.Count == 0)
                sort = entityUsage.GetList("DefaultSort")
                    .Select(id => new CxSortDescription { AttributeId = id, Direction = NxListSortDirection.Ascending }).ToList();
            // Entries with direction None are dropped. Each id is replaced by the metadata's
            // spelling, and an unknown id throws.
            return sort.Where(s => s.Direction != NxListSortDirection.None).Select(s => new CxSortDescription
            {
                AttributeId = GetAttribute(entityUsage, s.AttributeId).Id,
                Direction = s.Direction
            }).ToList();
        }

        protected static CxAttributeMetadata GetAttribute(CxEntityUsageMetadata entityUsage, string attributeId)
        {
            var attribute = entityUsage.GetAttribute(attributeId);
            if (attribute == null)
                throw new ExException(string.Format("Entity usage '{0}' has no attribute '{1}'.", entityUsage.Id, attributeId));
            return attribute;
        }

        /// <summary>
        /// Reads the rows of the condition in the sort's order from the start index (-1: the first),
        /// at most the amount (-1: all), as the attributes' values row after row.
        /// </summary>
        protected List<object> ReadRows(CxDbConnection conn, CxEntityUsageMetadata entityUsage, string where, IxValueProvider values,
            List<CxSortDescription> sort, int startIndex, int amount)
        {
            // ComposeSelectList(false) selects binary columns as null, so lists never carry file
            // bytes.
            string sql = "select " + entityUsage.ComposeSelectList(false) + " from " + entityUsage.DbObject + where;
            if (sort != null && sort.Count > 0)
                sql += " order by " + string.Join(", ", sort.Select(s => s.AttributeId + (s.Direction == NxListSortDirection.Descending ? " desc" : "")));
            var data = new List<object>();
            using (var reader = conn.ExecuteReader(sql, values))
            {
                // Paging discards rows on the server side: startIndex 20 with amount 10 reads 30
                // rows and keeps rows 21 to 30. A start index of -1 skips nothing.
                for (int i = 0; i < startIndex && reader.Read(); i++)
                {
                }
                // The select list has one column per attribute, so row r's value of attribute c
                // sits at r * attribute count + c.
                for (int row = 0; (amount < 0 || row < amount) && reader.Read(); row++)
                    for (int i = 0; i < reader.FieldCount; i++)
                        data.Add(reader.IsDBNull(i) ? null : reader.GetValue(i));
            }
            return data;
        }

        /// <summary>
        /// The where clause of the query: the where, join and parent key values on the attributes
        /// of the same ids, and the filter items. Its values go into values by name.
        /// </summary>
        protected string ComposeWhere(CxEntityUsageMetadata entityUsage, CxQueryParams prms, CxUser user, CxHashtable values)
        {
            var conditions = new List<string>();
            // The parameter name comes from the current count, so every value gets a fresh name.
            // Two where values followed by a Between filter bind p0, p1, p2 and p3. Each value is
            // converted to the attribute's type first.
            Func<CxAttributeMetadata, object, string> parameter = (attribute, value) =>
            {
                string name = "p" + values.Count;
                values[name] = CxBaseEntity.ConvertValue(attribute, value);
                return ":" + name;
            };
            // Keys that name no attribute are skipped silently, while unknown filter item names
            // throw in GetAttribute.
            foreach (var pair in new[] { prms.WhereValues, prms.JoinValues, prms.ParentPks }
                .Where(d => d != null).SelectMany(d => d))
            {
                var attribute = entityUsage.GetAttribute(pair.Key);
                if (attribute != null)
                    conditions.Add(attribute.Id + " = " + parameter(attribute, pair.Value));
            }
            foreach (var item in prms.FilterItems ?? new List<CxFilterItem>())
            {
                var attribute = GetAttribute(entityUsage, item.Name);
                // Empty text and int.MinValue count as no value, so a filter left blank gives a
                // null condition and is dropped.
                var itemValues = (item.Values ?? new List<object>()).Select(v => v is string && (string)v == "" || v is int && (int)v == int.MinValue ? null : v).ToList();
                object value1 = itemValues.Count > 0 ? itemValues[0] : null, value2 = itemValues.Count > 1 ? itemValues[1] : null;
                string condition = ComposeFilterCondition(attribute, item.OperationAsString, value1, value2, user, v => parameter(attribute, v));
                if (condition != null)
                    conditions.Add("(" + condition + ")");
            }
            // With no conditions this is empty, so callers can append it directly after the data
            // object name.
            return conditions.Count == 0 ? string.Empty : " where " + string.Join(" and ", conditions);
        }

        /// <summary>
        /// The condition of a filter operation on the attribute; null when the operation is None
        /// or a value it needs is empty.
        /// </summary>
        protected string ComposeFilterCondition(CxAttributeMetadata attribute, string operation, object value1, object value2,
            CxUser user, Func<object, string> parameter)
        {
            string id = attribute.Id;
            DateTime today = DateTime.Today;
            // The week starts on Monday: (DayOfWeek + 6) % 7 days back. Sunday (0) goes back 6
            // days and Wednesday (3) goes back 2.
            DateTime weekStart = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
            DateTime monthStart = new DateTime(today.Year, today.Month, 1);
            DateTime yearStart = new DateTime(today.Year, 1, 1);
            // Ranges include from and exclude to, so any time during the last day matches. Today
            // gives [today, tomorrow).
            Func<DateTime, DateTime, string> range = (from, to) =>
                id + " >= " + parameter(from) + " and " + id + " < " + parameter(to);
            switch (operation ?? "None")
            {
                case "None":
                    return null;
                case "IsNull":
                    return id + " is null";
                case "IsNotNull":
                    return id + " is not null";
                case "Today":
                    return range(today, today.AddDays(1));
                case "Yesterday":
                    return range(today.AddDays(-1), today);
                case "Tomorrow":
                    return range(today.AddDays(1), today.AddDays(2));
                case "ThisWeek":
                    return range(weekStart, weekStart.AddDays(7));
                case "PrevWeek":
                    return range(weekStart.AddDays(-7), weekStart);
                case "ThisMonth":
                    return range(monthStart, monthStart.AddMonths(1));
                case "PrevMonth":
                    return range(monthStart.AddMonths(-1), monthStart);
                case "ThisYear":
                    return range(yearStart, yearStart.AddYears(1));
                case "PrevYear":
                    return range(yearStart.AddYears(-1), yearStart);
                // InThePast compares with the current moment, TodayOrLater with midnight today.
                case "InThePast":
                    return id + " < " + parameter(DateTime.Now);
                case "TodayOrLater":
                    return id + " >= " + parameter(today);
                case "Myself":
                    return id + " = " + parameter(user.UserId);
            }
            // The operations below need values. A missing value1, or a missing value2 for Between,
            // drops the filter. Because this check comes before the second switch, an unknown
            // operation with no value returns null instead of throwing.
            if (value1 == null || (operation == "Between" && value2 == null))
                return null;
            switch (operation)
            {
                case "Equal":
                    return id + " = " + parameter(value1);
                case "NotEqual":
                    return id + " <> " + parameter(value1);
                case "Less":
                    return id + " < " + parameter(value1);
                case "Greater":
                    return id + " > " + parameter(value1);
                case "LessEqual":
                    return id + " <= " + parameter(value1);
                case "GreaterEqual":
                    return id + " >= " + parameter(value1);
                case "Between":
                    return id + " between " + parameter(value1) + " and " + parameter(value2);
                case "Like":
                    // Like and NotLike wrap the text in % on both sides ("abc" becomes "%abc%");
                    // StartsWith only appends one.
                    return id + " like " + parameter("%" + value1 + "%");
                case "NotLike":
                    return id + " not like " + parameter("%" + value1 + "%");
                case "StartsWith":
                    return id + " like " + parameter(value1 + "%");
                case "NotExists":
                    // The or is safe in the and-chain because ComposeWhere puts each filter
                    // condition in parentheses.
                    return id + " is null or " + id + " <> " + parameter(value1);
            }
            throw new ExException(string.Format("Filter operation '{0}' is not known.", operation));
        }

        /// <summary>
        /// The entity of the primary key; in the New and ChildNew open modes a new entity with the
        /// attributes' defaults, the parent's values and a new key.
        /// </summary>
        public CxModel GetEntityFromPk(Guid marker, CxQueryParams prms)
        {
            return Call((conn, user) =>
            {
                var entityUsage = Holder.EntityUsages[prms.EntityUsageId];
                if (prms.OpenMode == NewOpenMode || prms.OpenMode == ChildNewOpenMode)
                {
                    var parent = new CxHashtable();
                    // Later dictionaries overwrite earlier ones, so for the same key a WhereValues
                    // entry beats JoinValues, which beats ParentPks.
                    foreach (var pair in new[] { prms.ParentPks, prms.JoinValues, prms.WhereValues }.Where(d => d != null).SelectMany(d => d))
                        parent[pair.Key] = pair.Value;
                    // An int primary key draws its new id from the sequence here, before anything
                    // is saved.
                    var entity = CxBaseEntity.CreateWithDefaults(entityUsage, parent, conn);
                    return new CxModel
                    {
                        EntityUsageId = entityUsage.Id,
                        IsNewEntity = true,
                        Data = entityUsage.Attributes.Select(a => a.IsBlob ? null : entity[a.Id]).ToList()
                    };
                }
                var keys = new CxHashtable();
                foreach (var attribute in entityUsage.PrimaryKeyAttributes)
                    keys[attribute.Id] = CxBaseEntity.ConvertValue(attribute, prms.PrimaryKeysValues[attribute.Id]);
                var model = new CxModel
                {
                    EntityUsageId = entityUsage.Id,
                    Data = ReadRows(conn, entityUsage, " where " + entityUsage.ComposePKCondition(), keys, null, -1, 1)
                };
                // A missing row gives empty Data, with no recent mark saved and no marks returned.
                if (model.Data.Count > 0)
                {
                    SaveMark(conn, user, RecentMarkType, entityUsage, prms.PrimaryKeysValues, prms.OpenMode);
                    model.EntityMarks = GetEntityMarks(conn, user);
                }
                return model;
            });
        }

        /// <summary>
        /// The row sources of the entity's attributes that the portal's static row sources lack.
        /// </summary>
        public CxModel GetFilterFormRowSources(Guid marker, CxQueryParams prms)
        {
            return Call((conn, user) =>
            {
                var entityUsage = Holder.EntityUsages[prms.EntityUsageId];
                var rowSources = new Dictionary<string, CxClientRowSource>();
                // Distinct keeps Add from throwing when several attributes share a row source.
                foreach (var id in entityUsage.Attributes.Select(a => a["RowSourceId"]).Where(id => id != null).Distinct())
                {
                    var rowSource = GetRowSourceMetadata(id);
                    // This is an exact, case-sensitive comparison with "true", unlike GetBool.
                    // Only row sources not marked this way are run.
                    if (rowSource["Static"] != "true")
                        rowSources.Add(id, GetRowSource(conn, id, rowSource["Sql"], null));
                }
                return new CxModel { EntityUsageId = entityUsage.Id, UnfilteredRowSources = rowSources };
            });
        }

        protected CxMetadataObject GetRowSourceMetadata(string rowSourceId)
        {
            var rowSource = Holder.ObjectsOf("row_source").FirstOrDefault(r => r.Id == rowSourceId);
            if (rowSource == null)
                throw new ExException(string.Format("Row source '{0}' is not found.", rowSourceId));
            return rowSource;
        }

        /// <summary>
        /// The row source of the attribute, filtered by the entity's current values when the attribute has a row source filter.
        /// </summary>
        protected CxClientRowSource GetAttributeRowSource(CxDbConnection conn, CxAttributeMetadata attribute, Dictionary<string, object> entityValues)
        {
            var rowSourceMetadata = GetRowSourceMetadata(attribute["RowSourceId"]);
            bool filtered = attribute.GetBool("HasRowSourceFilter");
            var values = new CxHashtable();
            // Values of known attributes are converted to their types; other keys pass through as
            // the client sent them.
            foreach (var pair in entityValues ?? new Dictionary<string, object>())
            {
                var valueAttribute = attribute.EntityUsage.GetAttribute(pair.Key);
                values[pair.Key] = valueAttribute == null ? pair.Value : CxBaseEntity.ConvertValue(valueAttribute, pair.Value);
            }
            // The HasRowSourceFilter flag chooses between the FilteredSql and Sql texts.
            var rowSource = GetRowSource(conn, rowSourceMetadata.Id, rowSourceMetadata[filtered ? "FilteredSql" : "Sql"], values);
            rowSource.OwnerAttributeId = attribute.Id;
            rowSource.IsFilteredRowSource = filtered;
            return rowSource;
        }

        public CxClientRowSource GetRowSource(string attributeId, CxQueryParams prms)
        {
            return Call((conn, user) =>
                GetAttributeRowSource(conn, GetAttribute(Holder.EntityUsages[prms.EntityUsageId], attributeId), prms.EntityValues));
        }

        /// <summary>
        /// For a changed attribute, the filtered row sources of the attributes that depend on it;
        /// a dependent value that its new row source lacks becomes empty.
        /// </summary>
        public CxExpressionResult CalculateExpressions(CxQueryParams prms)
        {
            return Call((conn, user) =>
            {
                var entityUsage = Holder.EntityUsages[prms.EntityUsageId];
                var changed = GetAttribute(entityUsage, prms.ChangedAttributeId);
                // Every attribute gets an entry; values the client did not send are null.
                var values = entityUsage.Attributes.ToDictionary(a => a.Id,
                    a => prms.EntityValues != null && prms.EntityValues.ContainsKey(a.Id) ? CxBaseEntity.ConvertValue(a, prms.EntityValues[a.Id]) : null);
                var result = new CxExpressionResult
                {
                    FilteredRowSources = new List<CxClientRowSource>(),
                    UnfilteredRowSources = new Dictionary<string, CxClientRowSource>()
                };
                // Dependents are handled in listed order over the shared values, so clearing one
                // dependent's value changes the filter values that later dependents' row sources
                // see. Unknown ids and attributes without a row source are skipped.
                foreach (var dependent in changed.GetList("DependentAttributesIds").Select(entityUsage.GetAttribute).Where(a => a != null))
                {
                    if (dependent["RowSourceId"] == null)
                        continue;
                    var rowSource = GetAttributeRowSource(conn, dependent, values);
                    if (rowSource.IsFilteredRowSource)
                        result.FilteredRowSources.Add(rowSource);
                    // Items are compared with object Equals, so the value stays only when some
                    // item's Value has the same type and value.
                    if (values[dependent.Id] != null && !rowSource.RowSourceData.Any(i => Equals(i.Value, values[dependent.Id])))
                        values[dependent.Id] = null;
                }
                var metadata = GetClientEntityMetadata(entityUsage);
                // Keys are the client metadata's entries for each attribute id, looked up through
                // GetClientEntityMetadata.
                result.Entity = entityUsage.Attributes.ToDictionary(a => metadata.Attributes[a.Id], a => values[a.Id]);
                return result;
            });
        }

        /// <summary>
        /// Puts the rows of the query, all pages, as CSV text in the cache under the returned StreamId for Download.ashx.
        /// </summary>
        public CxExportToCsvInfo ExportToCsv(CxQueryParams prms)
        {
            return Call((conn, user) =>
            {
                var entityUsage = Holder.EntityUsages[prms.EntityUsageId];
                var values = new CxHashtable();
                string where = ComposeWhere(entityUsage, prms, user, values);
                // Start index and amount of -1 read every row, with no paging.
                var data = ReadRows(conn, entityUsage, where, values, GetSort(entityUsage, prms.SortDescriptions), -1, -1);
                var csv = new StringBuilder();
                Func<object, string> field = value =>
                {
                    string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                    // A field containing a comma, a quote or a line break is quoted, with inner
                    // quotes doubled: a"b becomes "a""b". Null prints as empty.
                    return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
                };
                var attributes = entityUsage.Attributes;
                csv.AppendLine(string.Join(",", attributes.Select(a => field(a["Caption"] ?? a.Id))));
                // The flat list is cut back into rows of attribute-count values; the header uses
                // each Caption, or the Id when there is none.
                for (int row = 0; row < data.Count; row += attributes.Count)
                    csv.AppendLine(string.Join(",", data.Skip(row).Take(attributes.Count).Select(field)));
                string streamId = Guid.NewGuid().ToString();
                // Expiry is absolute, ten minutes from now; after that the stream id finds nothing
                // in the cache.
                HttpRuntime.Cache.Insert(streamId, csv.ToString(), null, DateTime.UtcNow.AddMinutes(10), Cache.NoSlidingExpiration);
                return new CxExportToCsvInfo { StreamId = streamId };
            });
        }
    }
}
