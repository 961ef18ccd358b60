namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Represents the errors that occur while user tries to use under construction application features.
    /// </summary>
    public class ExUnderConstructionException : ExApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the ExUnderConstructionException class.
        /// </summary>
        public ExUnderConstructionException() : base("This area is under construction.")
        {
        }

        /// <summary>
        /// Initializes a new instance of the ExUnderConstructionException class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ExUnderConstructionException(string message) : base(message)
        {
        }
    }
}
