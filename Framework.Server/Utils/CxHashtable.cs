using System.Collections;

namespace Framework.Utils
{
    /// <summary>
    /// Hashtable with case-insensitive string keys that provides its values by name.
    /// </summary>
    public class CxHashtable : Hashtable, IxValueProvider
    {
        public CxHashtable() : base(System.StringComparer.OrdinalIgnoreCase)
        {
        }

        public object this[string name]
        {
            get { return base[name]; }
            set { base[name] = value; }
        }
    }
}
