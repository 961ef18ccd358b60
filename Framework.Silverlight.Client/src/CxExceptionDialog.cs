/*
 * Message box for exceptions, with an optional stack-trace panel. The ShowExceptionDetails setting
 * is read once in the constructor and decides whether that panel exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client {
    public class CxExceptionDialog: CxMessageBox {
        private readonly bool m_showDetails;
        private readonly CxStackTrace m_stackTrace = new CxStackTrace();

        public CxExceptionDialog() {
            m_showDetails = Convert.ToBoolean(CxConfig.Instance["ShowExceptionDetails"]);
            // The panel is added to grid row 2 only when details are enabled; otherwise Show just
            // keeps it collapsed.
            if (m_showDetails) {
                m_stackTrace.SetValue(Grid.RowProperty, 2);
                LayoutRoot.Children.Add(m_stackTrace);
            }
        }

        public void Show(Exception exception) {
            string caption = "";
            NxMessageBoxIcon icon = NxMessageBoxIcon.Error;

            // Details show only when they are enabled and the exception is not
            // ExUnderConstructionException. Every other case is shown as an information box
            // captioned Under Construction.
            if (m_showDetails && !(exception is ExUnderConstructionException)) {
                caption = "Error";
                m_stackTrace.Visibility = Visibility.Visible;

                string text;
                // A web-service error that carries an error container shows that container's text
                // instead of the exception's ToString.
                if (exception is ExWebServiceException && ((ExWebServiceException)exception).ErrorContainer != null)
                    text = ((ExWebServiceException) exception).ErrorContainer.AsString;
                else
                    text = exception.ToString();
                m_stackTrace.Text = text;
            }
            else {
                caption = "Under Construction";
                icon = NxMessageBoxIcon.Information;
                m_stackTrace.Visibility = Visibility.Collapsed;
            }
            Show(exception.Message, caption, NxDialogButtons.OK, icon, NxDialogDefaultButton.Button1);
        }
    }
}
