using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	public static class CxExceptionUtils
	{
		#region Methods

		/// <summary>
		/// Follows InnerException down to the innermost exception and returns e itself when it has
		/// no inner one. A null e throws.
		/// </summary>
		public static Exception GetOriginalException(Exception e)
		{
			if (e.InnerException != null)
			{
				return GetOriginalException(e.InnerException);
			}

			return e;
		}

        public static Exception GetRootException(Exception e)
        {
            if (e.InnerException != null)
            {
                return GetOriginalException(e.InnerException);
            }

            return e;
        }

        /// <summary>
        /// Walks the chain from the outermost exception inward, one "Message/Type/trace" block per
        /// level. For ExWebServiceException with server details, they replace the local message,
        /// type and trace, and their own inner chain is expanded into the trace.
        /// </summary>
        public static string GetExceptionFullStackTrace(Exception e)
		{
			String fullStackTrace = "";

			for (Exception ex = e; ex != null; ex = ex.InnerException)
			{
				string stackTrace = ex.StackTrace;
				string message = ex.Message;
				string type = ex.GetType().FullName;
				if(ex is ExWebServiceException && (ex as ExWebServiceException).ErrorContainer != null)
				{
					CxExceptionDetails details = (ex as ExWebServiceException).ErrorContainer;
					stackTrace = GetStackTraceFromErrorContainer(details);
                    message = details.Message;
                    type = details.Type;
                    
                }
				fullStackTrace +=
					"Message: " + message + "\r\n" +
					"Type: " + type + "\r\n" +
					stackTrace + "\r\n\r\n";
			}
			return fullStackTrace;
		}


		/// <summary>
		/// One block per level of the server detail chain, outermost first, ending when
		/// InnerException is null.
		/// </summary>
		private static string GetStackTraceFromErrorContainer(CxExceptionDetails error)
		{
			String fullStackTrace = "";

			for (CxExceptionDetails er = error; er != null; er = er.InnerException)
			{
				fullStackTrace +=
					"Message: " + er.Message + "\r\n" +
					"Type: " + er.Type + "\r\n" +
					er.StackTrace + "\r\n\r\n";
			}
			return fullStackTrace;
		}

		#endregion
	}
}
