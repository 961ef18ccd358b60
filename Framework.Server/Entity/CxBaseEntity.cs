using System;
using System.Globalization;
using System.Linq;
using Framework.Db;
using Framework.Metadata;
using Framework.Utils;

namespace Framework.Entity
{
    /// <summary>
    /// Entity of an entity usage: its attribute values, read from and written to the entity usage's data object.
    /// </summary>
    public class CxBaseEntity : IxValueProvider
    {
        /// <summary>
        /// When true, an entity is read back from the database after it is inserted or updated.
        /// </summary>
        public static bool IsRefreshAfterInsertOrUpdatePerformed = true;

        protected CxHashtable m_Values = new CxHashtable();

        public CxBaseEntity(CxEntityUsageMetadata entityUsage)
        {
            EntityUsage = entityUsage;
        }

        public CxEntityUsageMetadata EntityUsage { get; protected set; }

        public bool IsNew { get; set; }

        public object this[string attributeId]
        {
            get { return m_Values[attributeId]; }
            set { m_Values[attributeId] = value; }
        }

        /// <summary>
        /// Creates a new entity with the attributes' defaults, the values of the parent's attributes
        /// of the same ids, and a new id in an int primary key.
        /// </summary>
        public static CxBaseEntity CreateWithDefaults(CxEntityUsageMetadata entityUsage, IxValueProvider parent, CxDbConnection conn)
        {
            var entity = new CxBaseEntity(entityUsage) { IsNew = true };
            foreach (var attribute in entityUsage.Attributes)
            {
                if (attribute.PrimaryKey && attribute.Type == "int")
                    entity[attribute.Id] = conn.GetNextId();
                else if (parent != null && parent[attribute.Id] != null)
                    entity[attribute.Id] = parent[attribute.Id];
                else if (attribute.Default != null)
                    entity[attribute.Id] = ConvertValue(attribute, attribute.Default);
            }
            return entity;
        }

        /// <summary>
        /// Converts a value to the attribute's type; null, int.MinValue (the client's "no value") and empty text give null.
        /// </summary>
        public static object ConvertValue(CxAttributeMetadata attribute, object value)
        {
            if (value == null || value is DBNull || Equals(value, int.MinValue) || (value is string && (string)value == "" && attribute.Type != "string" && attribute.Type != "longstring"))
                return null;
            switch (attribute.Type)
            {
                case "int":
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case "float":
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                case "boolean":
                    return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                case "datetime":
                case "date":
                    return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                case "file":
                case "image":
                    return value;
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Inserts the new entity, or updates the attributes that hold values.
        /// </summary>
        public void WriteChangesToDb(CxDbConnection conn)
        {
            var attributes = EntityUsage.Attributes.Where(a => a.Expression == null && m_Values.ContainsKey(a.Id)).ToList();
            if (IsNew)
                conn.ExecuteCommand(
                    "insert into " + EntityUsage.DbObject + " (" + string.Join(", ", attributes.Select(a => a.Id)) +
                    ") values (" + string.Join(", ", attributes.Select(a => ":" + a.Id)) + ")", this);
            else
                conn.ExecuteCommand(
                    "update " + EntityUsage.DbObject + " set " +
                    string.Join(", ", attributes.Where(a => !a.PrimaryKey).Select(a => a.Id + " = :" + a.Id)) +
                    " where " + EntityUsage.ComposePKCondition(), this);
            IsNew = false;
            if (IsRefreshAfterInsertOrUpdatePerformed)
                ReadFromDb(conn);
        }

        /// <summary>
        /// Reads the entity's attributes from the row of its primary key; false when there is no such row.
        /// </summary>
        public bool ReadFromDb(CxDbConnection conn)
        {
            using (var reader = conn.ExecuteReader(
                "select " + EntityUsage.ComposeSelectList(true) +
                " from " + EntityUsage.DbObject + " where " + EntityUsage.ComposePKCondition(), this))
            {
                if (!reader.Read())
                    return false;
                for (int i = 0; i < reader.FieldCount; i++)
                    m_Values[EntityUsage.Attributes[i].Id] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                return true;
            }
        }
    }
}
