/*
 * Sends the current request to an error page when a startup failure was recorded in application
 * state or when a database connection cannot be opened. HandleMetatadataException records the
 * failure for the whole application, CheckErrors tests it on each call, and ClearMetadataException
 * removes it.
 */
using System;
using System.Web;
using Framework.Db;

namespace Framework.Remote
{
    /// <summary>
    /// Sends a request to an error page when the application failed to start
    /// or the database cannot be opened.
    /// </summary>
    public class OnAppStartErrorsChecker
    {
        public const string MetadataExceptionKey = "MetadataException";
        public const string ErrorPageExceptionKey = "ErrorPageException";
        public const string MetadataExceptionPage = "~/ErrorPages/MetadataException.aspx";
        public const string DbConnectionErrorPage = "~/ErrorPages/DbConnectionError.aspx";

        public void CheckErrors()
        {
            var context = HttpContext.Current;
            var metadataException = context.Application[MetadataExceptionKey] as Exception;
            // Server.Transfer ends the current request, so the connection check below is skipped.
            if (metadataException != null)
                ShowErrorPage(metadataException, MetadataExceptionPage);
            try
            {
                // The connection is opened and disposed at once only to prove the database is
                // reachable.
                using (CxDbConnections.CreateEntityConnection())
                {
                }
            }
            catch (Exception ex)
            {
                ShowErrorPage(ex, DbConnectionErrorPage);
            }
        }

        protected void ShowErrorPage(Exception ex, string page)
        {
            // Set before the transfer because the transfer stops this method.
            HttpContext.Current.Items[ErrorPageExceptionKey] = ex;
            HttpContext.Current.Server.Transfer(page);
        }

        public void ClearMetadataException()
        {
            HttpContext.Current.Application.Remove(MetadataExceptionKey);
        }

        public void HandleMetatadataException(Exception ex)
        {
            // Kept in application state so every later request is sent to the error page until it
            // is cleared.
            HttpContext.Current.Application[MetadataExceptionKey] = ex;
        }
    }
}
