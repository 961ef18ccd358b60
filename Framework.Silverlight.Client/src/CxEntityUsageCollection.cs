/*
 * Store of entity usages keyed by upper-cased id, so lookups ignore case: "orders" and "ORDERS"
 * share one slot.
 */
using System.Collections.Generic;

namespace Framework.Silverlight.Client {
    public class CxEntityUsageCollection {
        private Dictionary<string, CxEntityUsage> m_entitiesMetadata = new Dictionary<string, CxEntityUsage>();
        public CxEntityUsage this[string Id] {
            // A missing id returns null rather than throwing.
            get { return m_entitiesMetadata.ContainsKey(Id.ToUpper()) ? m_entitiesMetadata[Id.ToUpper()] : null; }
            set {
                // Only the first value set for an id is kept; later sets for that id are ignored.
                if (!m_entitiesMetadata.ContainsKey(Id.ToUpper())) {
                    m_entitiesMetadata.Add(Id.ToUpper(), value);
                }
            }
        }

    }
}
