using System;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Represents timeout exception.
	/// </summary>
	public class ExTimeoutException : ExApplicationException 
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ExTimeoutException"/> class.
		/// </summary>
		public ExTimeoutException()
			: base()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="ExTimeoutException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="args">The args.</param>
		public ExTimeoutException(string message, params Object[] args)
			: base(message, args)
		{ }


		/// <summary>
		/// Initializes a new instance of the <see cref="ExTimeoutException"/> class.
		/// </summary>
		/// <param name="innerException">The inner exception.</param>
		/// <param name="message">The message.</param>
		/// <param name="args">The args.</param>
		public ExTimeoutException(Exception innerException, string message, params Object[] args)
			: base(innerException, message, args)
		{ }
	}
}
