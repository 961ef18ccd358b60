using System.Xml.Linq;

namespace Framework.Metadata
{
    /// <summary>
    /// Attribute of an entity usage; its id is the column name in the entity usage's data object.
    /// </summary>
    public class CxAttributeMetadata : CxMetadataObject
    {
        public CxAttributeMetadata(CxEntityUsageMetadata entityUsage, XElement element)
            : base(entityUsage.Holder, element)
        {
            EntityUsage = entityUsage;
        }

        public CxEntityUsageMetadata EntityUsage { get; protected set; }

        /// <summary>
        /// The attribute's type: int, string, longstring, boolean, datetime, float, file, ...
        /// </summary>
        public string Type
        {
            get { return this["Type"] ?? "string"; }
        }

        public bool PrimaryKey
        {
            get { return GetBool("PrimaryKey"); }
        }

        /// <summary>
        /// Id of the attribute that holds the file name of this BLOB attribute.
        /// </summary>
        public string BlobFileNameAttributeId
        {
            get { return this["BlobFileNameAttributeId"]; }
        }

        public string BlobFileSizeAttributeId
        {
            get { return this["BlobFileSizeAttributeId"]; }
        }

        /// <summary>
        /// SQL expression that computes the attribute's value; such an attribute is not stored.
        /// </summary>
        public string Expression
        {
            get { return this["Expression"]; }
        }

        /// <summary>
        /// True for the binary attributes, whose bytes are downloaded apart from the entity.
        /// </summary>
        public bool IsBlob
        {
            get { return Type == "file" || Type == "image"; }
        }

        /// <summary>
        /// The default value of a new entity, as text.
        /// </summary>
        public string Default
        {
            get { return this["Default"]; }
        }
    }
}
