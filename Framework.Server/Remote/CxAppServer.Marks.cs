/*
 * Keeps each user's bookmarks and recent items as rows of Framework_EntityMarks and answers the
 * client with the whole mark state. Each public operation runs through Call, changes the table,
 * rebuilds the full lists with GetEntityMarks, and fills the matching Added or Removed list with
 * the marks it touched. SaveMark turns an entity usage and its primary key values into a key text
 * and an XML key, and ReadMarks and CreateMark turn stored rows back into client marks. Order
 * comes from Position, which SaveMark takes from conn.GetNextId and ReadMarks sorts descending.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Framework.Db;
using Framework.Entity;
using Framework.Metadata;
using Framework.Utils;

namespace Framework.Remote
{
    /// <summary>
    /// The user's entity marks, kept in Framework_EntityMarks: bookmarks and recent items (the history).
    /// </summary>
    public partial class CxAppServer
    {
        /// <summary>
        /// Mark type of a bookmark.
        /// </summary>
        public const string BookmarkMarkType = "B";
        /// <summary>
        /// Mark type of a recent item; the client shows no remove button for it.
        /// </summary>
        public const string RecentMarkType = "R";

        /// <summary>
        /// The user's bookmarks and recent items, newest first; the lists of added and removed marks are empty.
        /// </summary>
        protected CxClientEntityMarks GetEntityMarks(CxDbConnection conn, CxUser user)
        {
            // Bookmarks and recent items are read by two separate queries; callers fill the empty
            // Added and Removed lists themselves.
            return new CxClientEntityMarks
            {
                AllBookmarkItems = ReadMarks(conn, user, BookmarkMarkType),
                AllRecentItems = ReadMarks(conn, user, RecentMarkType),
                AddedBookmarkItems = new List<CxClientEntityMark>(),
                AddedRecentItems = new List<CxClientEntityMark>(),
                RemovedBookmarkItems = new List<CxClientEntityMark>(),
                RemovedRecentItems = new List<CxClientEntityMark>()
            };
        }

        /// <summary>
        /// Any exception, such as SaveMark's missing key value, reaches the client in the model's
        /// Error through Call.
        /// </summary>
        public CxModel AddToBookmarks(string entityUsageId, Dictionary<string, object> pkValues, string openMode)
        {
            return Call((conn, user) =>
            {
                // The mark is saved before the lists are read, so AllBookmarkItems already holds
                // it; a mark saved again keeps its UniqueId, which lets the client match it.
                var mark = SaveMark(conn, user, BookmarkMarkType, Holder.EntityUsages[entityUsageId], pkValues, openMode);
                var marks = GetEntityMarks(conn, user);
                marks.AddedBookmarkItems.Add(mark);
                return new CxModel { EntityMarks = marks };
            });
        }

        public CxModel RemoveBookmark(string uniqueId)
        {
            return Call((conn, user) =>
            {
                // Marks are read before the delete, because afterwards ReadMarks no longer returns
                // them.
                var removed = ReadMarks(conn, user, BookmarkMarkType).Where(m => m.UniqueId == uniqueId).ToList();
                // UserId and MarkType in the where clause limit the delete to the caller's own
                // bookmarks, so another user's MarkId deletes nothing.
                conn.ExecuteCommand("delete from Framework_EntityMarks where MarkId = :MarkId and UserId = :UserId and MarkType = :MarkType",
                    CxInt.Parse(uniqueId, int.MinValue), user.UserId, BookmarkMarkType);
                // Read after the delete, so AllBookmarkItems no longer contains the removed mark.
                var marks = GetEntityMarks(conn, user);
                // A mark already gone is answered too, so that the client drops it from its list.
                marks.RemovedBookmarkItems = removed.Count > 0 ? removed
                    : new List<CxClientEntityMark> { new CxClientEntityMark { UniqueId = uniqueId, MarkType = BookmarkMarkType, PrimaryKeyValues = new List<object>() } };
                return new CxModel { EntityMarks = marks };
            });
        }

        public CxModel RemoveAllBookmarks()
        {
            return Call((conn, user) =>
            {
                // Read before the delete so the removed list can hold everything that was there;
                // AllBookmarkItems is then emptied instead of read again.
                var marks = GetEntityMarks(conn, user);
                conn.ExecuteCommand("delete from Framework_EntityMarks where UserId = :UserId and MarkType = :MarkType", user.UserId, BookmarkMarkType);
                marks.RemovedBookmarkItems = marks.AllBookmarkItems;
                marks.AllBookmarkItems = new List<CxClientEntityMark>();
                return new CxModel { EntityMarks = marks };
            });
        }

        public CxModel ClearHistory()
        {
            return Call((conn, user) =>
            {
                // Same order as RemoveAllBookmarks, applied to the recent items.
                var marks = GetEntityMarks(conn, user);
                conn.ExecuteCommand("delete from Framework_EntityMarks where UserId = :UserId and MarkType = :MarkType", user.UserId, RecentMarkType);
                marks.RemovedRecentItems = marks.AllRecentItems;
                marks.AllRecentItems = new List<CxClientEntityMark>();
                return new CxModel { EntityMarks = marks };
            });
        }

        /// <summary>
        /// Stores the user's mark of the entity, one per entity, user and mark type: a mark stored
        /// before keeps its UniqueId and becomes the newest. The Name is the entity's FormCaptionPart
        /// values, else the entity usage's SingleCaption.
        /// </summary>
        protected CxClientEntityMark SaveMark(CxDbConnection conn, CxUser user, string markType, CxEntityUsageMetadata entityUsage, IDictionary<string, object> primaryKeysValues, string openMode)
        {
            // A null dictionary counts as empty, so every key attribute then fails the check
            // below.
            var given = new CxHashtable();
            foreach (var pair in primaryKeysValues ?? new Dictionary<string, object>())
                given[pair.Key] = pair.Value;
            var entity = new CxBaseEntity(entityUsage);
            foreach (var attribute in entityUsage.PrimaryKeyAttributes)
            {
                // Each key value is converted to its attribute's type; a value that is or converts
                // to null stops the save with an exception.
                entity[attribute.Id] = CxBaseEntity.ConvertValue(attribute, given[attribute.Id]);
                if (entity[attribute.Id] == null)
                    throw new ExException(string.Format("No value is given for the primary key {0} of '{1}'.", attribute.Id, entityUsage.Id));
            }
            // For key attributes OrderId=5 and LineNo=2 this gives <k OrderId="5" LineNo="2" />
            // and the key text "OrderId=5, LineNo=2"; the key text, with user, mark type and
            // entity usage, identifies the mark.
            var keyValues = new XElement("k", entityUsage.PrimaryKeyAttributes.Select(a => new XAttribute(a.Id, ToText(entity[a.Id]))));
            string keyText = string.Join(", ", entityUsage.PrimaryKeyAttributes.Select(a => a.Id + "=" + ToText(entity[a.Id])));
            // When ReadFromDb returns false the name stays empty; otherwise the non-null
            // FormCaptionPart values are joined, so "A-17" and "Smith" give "A-17: Smith".
            string name = !entity.ReadFromDb(conn) ? "" : string.Join(": ", entityUsage.Attributes
                .Where(a => a.GetBool("FormCaptionPart") && entity[a.Id] != null).Select(a => ToText(entity[a.Id])));
            if (name == "")
                name = entityUsage["SingleCaption"] ?? entityUsage.Id;
            // Longer names are cut to their first 400 characters.
            if (name.Length > 400)
                name = name.Substring(0, 400);

            // A transaction is begun and committed here only when the caller has none; inside a
            // caller's transaction the caller commits.
            bool ownTransaction = !conn.InTransaction;
            if (ownTransaction)
                conn.BeginTransaction();
            // The id is taken before the lookup: a new row uses it as both MarkId and Position, an
            // existing row only as its new Position, which makes that mark the newest.
            int position = conn.GetNextId();
            object markId = conn.ExecuteScalar(
                "select MarkId from Framework_EntityMarks where UserId = :UserId and MarkType = :MarkType and EntityUsageId = :EntityUsageId and PrimaryKeyText = :PrimaryKeyText",
                user.UserId, markType, entityUsage.Id, keyText);
            if (markId == null)
            {
                markId = position;
                conn.ExecuteCommand(
                    "insert into Framework_EntityMarks (MarkId, UserId, MarkType, EntityUsageId, PrimaryKeyText, KeyValues, Name, OpenMode, Position) " +
                    "values (:MarkId, :UserId, :MarkType, :EntityUsageId, :PrimaryKeyText, :KeyValues, :Name, :OpenMode, :MarkId)",
                    markId, user.UserId, markType, entityUsage.Id, keyText, keyValues.ToString(SaveOptions.DisableFormatting), name, openMode);
            }
            else
                conn.ExecuteCommand("update Framework_EntityMarks set Name = :Name, OpenMode = :OpenMode, Position = :Position where MarkId = :MarkId",
                    name, openMode, position, markId);
            if (ownTransaction)
                conn.Commit();
            // ExecuteScalar returns the provider's numeric type, hence the conversion to int.
            return CreateMark(Convert.ToInt32(markId), markType, entityUsage, keyText, keyValues, name, openMode);
        }

        /// <summary>
        /// The user's marks of the type, newest first; marks of entity usages no longer in the metadata are left out.
        /// </summary>
        protected List<CxClientEntityMark> ReadMarks(CxDbConnection conn, CxUser user, string markType)
        {
            var marks = new List<CxClientEntityMark>();
            using (var reader = conn.ExecuteReader(
                "select MarkId, EntityUsageId, PrimaryKeyText, KeyValues, Name, OpenMode from Framework_EntityMarks " +
                "where UserId = :UserId and MarkType = :MarkType order by Position desc", user.UserId, markType))
                while (reader.Read())
                {
                    // Entity usages are matched case-insensitively by a scan of the holder's list
                    // for each row.
                    var entityUsage = Holder.EntityUsages.FirstOrDefault(e => string.Equals(e.Id, reader.GetString(1), StringComparison.OrdinalIgnoreCase));
                    // Rows whose entity usage is not found are skipped but stay in the table.
                    if (entityUsage != null)
                        marks.Add(CreateMark(Convert.ToInt32(reader[0]), markType, entityUsage, reader.GetString(2),
                            XElement.Parse(reader.GetString(3)), reader.GetString(4), reader.GetString(5)));
                }
            return marks;
        }

        /// <summary>
        /// The mark as the client reads it: PrimaryKeyValues holds a value for each of the entity's
        /// attributes in their order, the key's value at a key attribute and null elsewhere.
        /// </summary>
        protected CxClientEntityMark CreateMark(int markId, string markType, CxEntityUsageMetadata entityUsage, string keyText, XElement keyValues, string name, string openMode)
        {
            // With attributes OrderId (key), Customer and LineNo (key) and the key <k OrderId="5"
            // LineNo="2" />, PrimaryKeyValues is [5, null, 2]; a key attribute absent from the XML
            // passes null to ConvertValue.
            return new CxClientEntityMark
            {
                UniqueId = markId.ToString(CultureInfo.InvariantCulture),
                EntityUsageId = entityUsage.Id,
                Name = name,
                PrimaryKeyText = keyText,
                ImageId = entityUsage["ImageId"],
                OpenMode = openMode,
                MarkType = markType,
                PrimaryKeyValues = entityUsage.Attributes
                    .Select(a => a.PrimaryKey ? CxBaseEntity.ConvertValue(a, (string)keyValues.Attribute(a.Id)) : null).ToList()
            };
        }

        /// <summary>
        /// Invariant culture keeps key and name text independent of the server's culture, so 1.5
        /// stays "1.5".
        /// </summary>
        static string ToText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
