using System;

namespace Framework.Utils
{
    /// <summary>
    /// Base exception of the framework.
    /// </summary>
    public class ExException : Exception
    {
        public ExException(string message) : base(message)
        {
        }

        public ExException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown when a value given by the user is not valid.
    /// </summary>
    public class ExValidationException : ExException
    {
        public ExValidationException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown when a required reference is null.
    /// </summary>
    public class ExNullReferenceException : ExException
    {
        public ExNullReferenceException(string name) : base(string.Format("'{0}' is null.", name))
        {
        }
    }
}
