/*
 * Wraps a command element of the metadata file as a metadata object tied to the entity usage that
 * lists it in Commands.
 */
using System.Xml.Linq;

namespace Framework.Metadata
{
    /// <summary>
    /// Command of an entity usage.
    /// </summary>
    public class CxCommandMetadata : CxMetadataObject
    {
        public CxCommandMetadata(CxEntityUsageMetadata entityUsage, XElement element)
            : base(entityUsage.Holder, element)
        {
            EntityUsage = entityUsage;
        }

        public CxEntityUsageMetadata EntityUsage { get; protected set; }
    }
}
