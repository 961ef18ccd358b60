/*
 * Loads an XML metadata file into a tree of metadata objects. Each entity_usage element under the
 * root becomes an entity usage with its attributes and commands, and every other root child
 * becomes a generic object that ObjectsOf filters by element name. Entity usages are looked up by
 * id through a case-insensitive index. As its last step, the constructor publishes the instance as
 * the static Current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Framework.Utils;

namespace Framework.Metadata
{
    /// <summary>
    /// The application's metadata, read from a metadata file.
    /// </summary>
    public class CxMetadataHolder
    {
        public CxMetadataHolder(string fileName)
        {
            var root = XDocument.Load(fileName).Root;
            EntityUsages = new CxEntityUsagesMetadata(root.Elements("entity_usage").Select(e => new CxEntityUsageMetadata(this, e)));
            Objects = root.Elements().Where(e => e.Name != "entity_usage").Select(e => new CxMetadataObject(this, e)).ToList();
            // This runs only after the whole file has loaded, so a load that throws leaves the
            // previous Current in place.
            Current = this;
        }

        /// <summary>
        /// The metadata the application loaded last.
        /// </summary>
        public static CxMetadataHolder Current { get; protected set; }

        public CxEntityUsagesMetadata EntityUsages { get; protected set; }

        /// <summary>
        /// The other metadata objects: sections, classes, assemblies, images, layouts and row sources.
        /// </summary>
        public List<CxMetadataObject> Objects { get; protected set; }

        /// <summary>
        /// The element name must match exactly, case included.
        /// </summary>
        public IEnumerable<CxMetadataObject> ObjectsOf(string elementName)
        {
            return Objects.Where(o => o.ElementName == elementName);
        }
    }

    /// <summary>
    /// Entity usages by id, case-insensitive.
    /// </summary>
    public class CxEntityUsagesMetadata : IEnumerable<CxEntityUsageMetadata>
    {
        protected List<CxEntityUsageMetadata> m_List;
        protected Dictionary<string, CxEntityUsageMetadata> m_ById;

        public CxEntityUsagesMetadata(IEnumerable<CxEntityUsageMetadata> entityUsages)
        {
            m_List = entityUsages.ToList();
            // ToDictionary throws when two entity usages have ids that differ only in case, or
            // when an entity_usage has no Id.
            m_ById = m_List.ToDictionary(e => e.Id, StringComparer.OrdinalIgnoreCase);
        }

        public CxEntityUsageMetadata this[string id]
        {
            get
            {
                CxEntityUsageMetadata entityUsage;
                // A null id and an unknown id both end in ExException instead of a dictionary
                // exception.
                if (id == null || !m_ById.TryGetValue(id, out entityUsage))
                    throw new ExException(string.Format("Entity usage '{0}' is not found.", id));
                return entityUsage;
            }
        }

        public IEnumerator<CxEntityUsageMetadata> GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
