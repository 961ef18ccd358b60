using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// The glassy button of the main page that opens the main menu.
    /// </summary>
    public partial class CxGlassButton : UserControl
    {
        /// <summary>
        /// Raised when the mouse button is released over the button.
        /// </summary>
        public event EventHandler Click;

        public CxGlassButton()
        {
            InitializeComponent();
        }

        public string Text
        {
            get { return m_text.Text; }
            set { m_text.Text = value; }
        }

        private void m_border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }
}
