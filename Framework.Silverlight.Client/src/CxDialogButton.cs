/*
 * A button that carries a dialog result, OK unless set otherwise.
 */
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
    public class CxDialogButton: Button
    {
        private NxDialogResult m_result = NxDialogResult.OK;
        public NxDialogResult DialogResult
        {
            get { return m_result; }
            set { m_result = value; }
        }
    }
}
