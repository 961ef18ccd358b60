/*
 * Null-and-empty helpers in which null, DBNull and any value whose ToString is empty all count as
 * empty. Compare builds its equality rules on them.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace Framework.Silverlight.Client
{
    public static class CxUtils
    {
        /// <summary>
        /// Two non-empty values of the same type use Equals. Otherwise x is converted to y's type,
        /// and any conversion failure gives false. For example, Compare(5, "5") converts 5 to "5"
        /// and returns true. Two empties, such as null and "", are equal. An empty value paired
        /// with a non-empty one is not.
        /// </summary>
        public static bool Compare(object x, object y)
        {
            if ((NotEmpty(x) && NotEmpty(y)))
            {
                if (x.GetType() == y.GetType())
                    return x.Equals(y);

                try
                {
                    return Convert.ChangeType(x, y.GetType(), null).Equals(y);
                }
                catch
                {
                    return false;
                }
            }

            if (IsEmpty(x) && (IsEmpty(y)))
                return true;

            return false;
        }

		public static bool IsEmpty(string s)
        {
            return String.IsNullOrEmpty(s);
        }

        public static bool IsEmpty(object o)
        {
            return IsNull(o) || IsEmpty(o.ToString());
        }

        public static bool NotEmpty(string s)
        {
            return !IsEmpty(s);
        }

        public static bool NotEmpty(object o)
        {
            return !IsEmpty(o);
        }

        public static string Nvl(string s)
        {
            return Nvl(s, "");
        }

        public static string Nvl(string s, string defaultValue)
        {
            return IsEmpty(s) ? defaultValue : s;
        }

        /// <summary>
        /// Unlike the string overload, only null or DBNull trigger the default, so "" is returned
        /// unchanged.
        /// </summary>
        public static object Nvl(object obj, object defaultValue)
        {
            return IsNull(obj) ? defaultValue : obj;
        }

        public static bool IsNull(object obj)
        {
            return obj == null || Convert.IsDBNull(obj);
        }
    }
}
