using System;
using System.Collections.Generic;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Keys are stored upper-cased, so "Name" and "NAME" are the same entry. Only this indexer
	/// upper-cases; ContainsKey, Add and TryGetValue see the stored upper-case keys.
	/// </summary>
	public class CxHashtable : Dictionary<string, object>, IxValueProvider
	{
		public CxHashtable()
		{
		}

		/// <summary>
		/// Constructor, pass on object array with alternating keys and values like this:<br/>
		/// <code>
		/// new ValueProvider("key1", value1, "key2", value2); 
		/// </code>
		/// </summary>
		/// <param name="keysAndValues">A paired list of keys and values.</param>
		public CxHashtable(params object[] keysAndValues)
			: this()
		{
			// Reads pairs two at a time, so a trailing odd key is ignored: five items give two
			// entries. A repeated key keeps the last value, and a non-string key throws
			// InvalidCastException.
			for (int i = 0; i < keysAndValues.Length / 2; i++)
			{
				this[(string)keysAndValues[2 * i]] = keysAndValues[2 * i + 1];
			}
		}

		/// <summary>
		/// Convenience accessor.
		/// </summary>
		public object this[string name]
		{
			get
			{
				return base[name.ToUpper()];
			}
			set
			{
				base[name.ToUpper()] = value;
			}
		}
	}
}
