/*
 * Shows an image inside a border. The border takes the shared ImageButtonHoverBrush on hover,
 * press and release, and turns transparent when the mouse leaves. A CxHint is created with the
 * control and pointed at it in the constructor, and HintText reads and writes that hint's text.
 * The Image property exposes the inner image element.
 */
namespace Framework.Silverlight.Client {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public partial class CxImageButton : UserControl {
        /// <summary>
        /// One hint per button, created with the field and kept for the control's lifetime.
        /// </summary>
        private readonly CxHint m_Hint = new CxHint();

        public CxImageButton() {
            InitializeComponent();
            m_Hint.TargetUiElement = this;
        }

        public Image Image {
            get {
                return image;
            }
        }

        private void border_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            border.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
        }

        private void border_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            border.Background = new SolidColorBrush(Colors.Transparent);
        }

        private void border_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            border.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
        }

        private void border_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            border.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
        }

        public string HintText {
            get {
                return m_Hint.HintText;
            }
            set {
                m_Hint.HintText = value;
            }
        }
    }
}
