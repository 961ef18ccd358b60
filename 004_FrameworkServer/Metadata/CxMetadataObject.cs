using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Framework.Metadata
{
    /// <summary>
    /// Metadata object read from an element of the metadata file: its attributes are its properties.
    /// </summary>
    public class CxMetadataObject
    {
        protected Dictionary<string, string> m_Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CxMetadataObject(CxMetadataHolder holder, XElement element)
        {
            Holder = holder;
            foreach (var attribute in element.Attributes())
                m_Properties[attribute.Name.LocalName] = attribute.Value;
        }

        public CxMetadataHolder Holder { get; protected set; }

        public string Id
        {
            get { return this["id"]; }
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

        protected bool GetBool(string propertyName)
        {
            return string.Equals(this[propertyName], "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
