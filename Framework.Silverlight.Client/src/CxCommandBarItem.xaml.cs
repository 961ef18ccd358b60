/*
 * Renders one command-bar entry whose look follows its enabled state and the mouse, and which
 * reports clicks through a string dependency property instead of an event. The XAML wires the
 * UserControl handlers below. Hover, press and release all apply the hover brush with black text.
 * Leaving and re-enabling restore a transparent background and white text. On each left-button
 * release, Click receives a fresh GUID string, so the value changes every time. Id is stored as a
 * dependency property and is not read here.
 */
namespace Framework.Silverlight.Client {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    public partial class CxCommandBarItem : UserControl {
        /// <summary>
        /// Registered with null metadata, so the default is null and no change callback runs here;
        /// outside code observes changes through binding or property-change notification.
        /// </summary>
        public static readonly DependencyProperty ClickProperty = DependencyProperty.Register("Click",
                                                                                             typeof(string),
                                                                                             typeof(CxCommandBarItem), null);
        public static readonly DependencyProperty IdProperty = DependencyProperty.Register("Id", typeof(string),
                                                                                           typeof(CxCommandBarItem), null);

        public CxCommandBarItem() {
            InitializeComponent();
        }

        /// <summary>
        /// Disabled items get a light-gray fill, a dark-gray border and gray text. The enabled
        /// branch resets all three, taking the text colour from the shared WhiteBrush resource.
        /// </summary>
        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e) {
            if (IsEnabled) {
                LayoutRoot.Background = new SolidColorBrush(Colors.Transparent);
                m_border.BorderBrush = new SolidColorBrush(Colors.Transparent);
                m_text.Foreground = (Brush)Application.Current.Resources["WhiteBrush"];
            } else {
                LayoutRoot.Background = new SolidColorBrush(Colors.LightGray);
                m_border.BorderBrush = new SolidColorBrush(Colors.DarkGray);
                m_text.Foreground = new SolidColorBrush(Colors.Gray);
            }
        }

        private void UserControl_MouseEnter(object sender, MouseEventArgs e) {
            m_border.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
            m_text.Foreground = (Brush)Application.Current.Resources["BlackBrush"];
        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e) {
            m_border.Background = new SolidColorBrush(Colors.Transparent);
            m_text.Foreground = (Brush)Application.Current.Resources["WhiteBrush"];
        }

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            m_border.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
            m_text.Foreground = (Brush)Application.Current.Resources["BlackBrush"];
        }

        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            m_border.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
            m_text.Foreground = (Brush)Application.Current.Resources["BlackBrush"];
            // Setting a dependency property to its current value raises no change. A new GUID per
            // release makes the value distinct on every click, so each click shows up as a change.
            Click = Guid.NewGuid().ToString();
        }

        public string Click {
            get { return (string)GetValue(ClickProperty); }
            set { SetValue(ClickProperty, value); }
        }

        public string Id {
            get { return (string)GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }
    }
}
