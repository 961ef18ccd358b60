using System;

namespace Framework.Utils
{
    /// <summary>
    /// Conversions of values to int.
    /// </summary>
    public static class CxInt
    {
        /// <summary>
        /// Returns the value as int, or the default value when it is null or not an int.
        /// </summary>
        public static int Parse(object value, int defaultValue)
        {
            if (value == null || value is DBNull)
                return defaultValue;
            int result;
            return int.TryParse(value.ToString(), out result) ? result : defaultValue;
        }
    }
}
