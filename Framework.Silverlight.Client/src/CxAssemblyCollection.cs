/*
 * Keeps loaded assemblies keyed by full name and looks them up by name. A bare simple name is
 * completed with a default version, neutral culture and null public key token before the lookup.
 */
namespace Framework.Silverlight.Client {
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Collection of possible assemblies
    /// </summary>
    /* ======================================================================== */
    public class CxAssemblyCollection {

        readonly Dictionary<string, Assembly> m_assemblies = new Dictionary<string, Assembly>();

        public void AddAssembly(Assembly assembly) {
            // If an assembly with the same full name is already stored, it is ignored, so the
            // first one added wins.
            if (!m_assemblies.ContainsKey(assembly.FullName)) {
                m_assemblies.Add(assembly.FullName, assembly);
            }
        }

        public Assembly GetAssembly(string assemblyName) {
            string checkedAssemblyName = assemblyName;
            if (!assemblyName.Contains(",")) {
                checkedAssemblyName = assemblyName + ", " +
                  "Version=1.0.0.0, " +
                  "Culture=neutral, " +
                  "PublicKeyToken=null";
            }

            if (!m_assemblies.ContainsKey(checkedAssemblyName)) {
                throw new ExApplicationException("Assembly with name '{0}' is not defined in CxAssemblyCollection.", checkedAssemblyName);
            }

            return m_assemblies[checkedAssemblyName];
        }

    }
}
