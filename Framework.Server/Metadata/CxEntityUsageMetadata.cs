using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Framework.Metadata
{
    /// <summary>
    /// Entity usage: an entity stored in a data object (table or view) with its attributes and commands.
    /// </summary>
    public class CxEntityUsageMetadata : CxMetadataObject
    {
        public CxEntityUsageMetadata(CxMetadataHolder holder, XElement element)
            : base(holder, element)
        {
            Attributes = element.Elements("attribute").Select(e => new CxAttributeMetadata(this, e)).ToList();
            Commands = element.Elements("command").Select(e => new CxCommandMetadata(this, e)).ToList();
        }

        public List<CxAttributeMetadata> Attributes { get; protected set; }

        public List<CxCommandMetadata> Commands { get; protected set; }

        /// <summary>
        /// The table or view that holds the entity usage's data.
        /// </summary>
        public string DbObject
        {
            get { return this["DbObject"]; }
        }

        public IEnumerable<CxAttributeMetadata> PrimaryKeyAttributes
        {
            get { return Attributes.Where(a => a.PrimaryKey); }
        }

        /// <summary>
        /// The attribute with the given id, or null.
        /// </summary>
        public CxAttributeMetadata GetAttribute(string attributeId)
        {
            return Attributes.FirstOrDefault(a => string.Equals(a.Id, attributeId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The select list of all attributes in their order; BLOB attributes give null unless asked for.
        /// </summary>
        public string ComposeSelectList(bool withBlobs)
        {
            return string.Join(", ", Attributes.Select(a =>
                a.Expression != null ? "(" + a.Expression + ") as " + a.Id : a.IsBlob && !withBlobs ? "null as " + a.Id : a.Id));
        }

        /// <summary>
        /// The condition on the primary key, such as "ISSUEID = :ISSUEID", with the key's values as parameters.
        /// </summary>
        public string ComposePKCondition()
        {
            return string.Join(" and ", PrimaryKeyAttributes.Select(a => a.Id + " = :" + a.Id));
        }
    }
}
