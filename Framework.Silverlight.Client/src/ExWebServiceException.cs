/*
 * Exception whose message is built with string.Format and which can wrap an inner exception; the
 * server's details object is attached afterwards through ErrorContainer, which stays null until it
 * is set.
 */
using System;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class ExWebServiceException : Exception
    {
        CxExceptionDetails m_ErrorContainer;

        public ExWebServiceException() 
        {

        }

        /// <summary>
        /// Braces in message that are not format placeholders must be doubled, or string.Format
        /// throws.
        /// </summary>
        public ExWebServiceException(string message, params object[] args)
            : base(string.Format(message, args))
        { 
        
        }

        public ExWebServiceException(Exception innerException, string message, params object[] args)
            : base(string.Format(message, args), innerException)
        { 
        
        }

        public CxExceptionDetails ErrorContainer
        {
            get { return m_ErrorContainer; }
            set { m_ErrorContainer = value; }
        }
}
}
