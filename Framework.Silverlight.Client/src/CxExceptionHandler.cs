/*
 * Routes an exception to a message. Exceptions for unfinished features get a plain message box
 * with an Information icon, and attribute-validation exceptions get one with a Warning icon.
 * Everything else opens the full exception dialog, except an ArgumentException whose stack trace
 * contains "JoltHelper", which is dropped without any message. Subclasses can override
 * HandleException.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxExceptionHandler
    {
        public virtual void HandleException(Exception exception)
        {
            if ( exception is ExUnderConstructionException )
            {
                CxMessageBox mb = new CxMessageBox();
                mb.Show(exception.Message, "Under Construction", NxDialogButtons.OK, NxMessageBoxIcon.Information);
            }
            else if ( exception is ExAttributeValidationException )
            {
                CxMessageBox mb = new CxMessageBox();
                mb.Show(exception.Message, "Validation", NxDialogButtons.OK, NxMessageBoxIcon.Warning);
            }
            else
            {
                if (exception is ArgumentException)
                {
                    if (exception.StackTrace.Contains("JoltHelper"))
                    {
                        return;
                    }
                }
                CxExceptionDialog dialog = new CxExceptionDialog();
                dialog.Show(exception);
            }
        }
    }
}
