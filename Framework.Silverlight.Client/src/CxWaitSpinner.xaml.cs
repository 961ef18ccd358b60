using System;
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// A turning ring shown while the client waits, with a button that asks to stop waiting.
    /// </summary>
    public partial class CxWaitSpinner : UserControl
    {
        /// <summary>
        /// Raised when the user clicks Cancel; the owner decides what stops.
        /// </summary>
        public event EventHandler Cancel;

        public CxWaitSpinner()
        {
            InitializeComponent();
        }

        public void Start()
        {
            m_spinBoard.Begin();
        }

        public void Stop()
        {
            m_spinBoard.Stop();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (Cancel != null)
            {
                Cancel(this, EventArgs.Empty);
            }
        }
    }
}
