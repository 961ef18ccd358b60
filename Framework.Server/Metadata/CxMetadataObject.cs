using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Framework.Metadata
{
    /// <summary>
    /// Metadata object read from an element of the metadata file: its attributes are its properties,
    /// its child elements its children.
    /// </summary>
    public class CxMetadataObject
    {
        protected Dictionary<string, string> m_Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CxMetadataObject(CxMetadataHolder holder, XElement element)
        {
            Holder = holder;
            ElementName = element.Name.LocalName;
            foreach (var attribute in element.Attributes())
                m_Properties[attribute.Name.LocalName] = attribute.Value;
            Children = element.Elements().Select(e => new CxMetadataObject(holder, e)).ToList();
        }

        public string ElementName { get; protected set; }

        public List<CxMetadataObject> Children { get; protected set; }

        public CxMetadataHolder Holder { get; protected set; }

        public string Id
        {
            get { return this["Id"]; }
        }

        /// <summary>
        /// The property's value, null when the metadata does not set it.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                string value;
                return m_Properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }

        public bool GetBool(string propertyName)
        {
            return string.Equals(this[propertyName], "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The property's comma-separated values; empty when the metadata does not set it.
        /// </summary>
        public List<string> GetList(string propertyName)
        {
            return (this[propertyName] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToList();
        }

        /// <summary>
        /// Sets each property of the target that the metadata sets under the same name:
        /// strings, booleans, numbers and lists of strings (comma-separated).
        /// </summary>
        public T CopyTo<T>(T target)
        {
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                string value = this[property.Name];
                if (value == null)
                    continue;
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (type == typeof(List<string>))
                    property.SetValue(target, GetList(property.Name), null);
                else if (type == typeof(string) || type == typeof(bool) || type == typeof(int) || type == typeof(double))
                    property.SetValue(target, Convert.ChangeType(value, type, CultureInfo.InvariantCulture), null);
            }
            return target;
        }
    }
}
