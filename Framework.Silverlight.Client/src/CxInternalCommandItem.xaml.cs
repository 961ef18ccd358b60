/*
 * Command item control that highlights on hover and raises Click when the left button is released.
 * Entering the control and pressing on it both apply the hover background and black text from
 * application resources. Leaving restores a transparent background with white text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Framework.Silverlight.Client {
    public partial class CxInternalCommandItem: UserControl {
        public CxInternalCommandItem() {
            InitializeComponent();
        }

        private void UserControl_MouseEnter(object sender, MouseEventArgs e) {
            m_border.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
            txtBtnText.Foreground = (Brush) Application.Current.Resources["BlackBrush"];
        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e) {
            m_border.Background = new SolidColorBrush(Colors.Transparent);
            txtBtnText.Foreground = (Brush)Application.Current.Resources["WhiteBrush"];
        }

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            m_border.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
            txtBtnText.Foreground = (Brush)Application.Current.Resources["BlackBrush"];
        }

        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Click is raised only when a handler is attached; with none, the release does
            // nothing.
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        public string Text {
            get { return txtBtnText.Text; }
            set { txtBtnText.Text = value; }
        }

        /// <summary>
        /// Exposes the image element itself, so callers can set its source.
        /// </summary>
        public Image Image {
            get { return image; }
        }

        public event EventHandler Click;
    }
}
