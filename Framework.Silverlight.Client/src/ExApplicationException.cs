using System;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Represents an error which occurs in application
	/// </summary>
	public class ExApplicationException : Exception
	{
		/// <summary>
		/// <see cref="Exception()"/>
		/// </summary>
		public ExApplicationException()
			: base()
		{
		}
		/// <summary>
		/// <see cref="Exception(string)"/>
		/// </summary>
		public ExApplicationException(string message, params object[] args)
			: base(string.Format(message, args))
		{
		}
		/// <summary>
		/// <see cref="Exception(string,System.Exception)"/>
		/// </summary>
		public ExApplicationException(Exception innerException, string message, params object[] args)
			: base(string.Format(message, args), innerException)
		{
		}
	}
}
