/*
 * Fixed-size modal message box built on CxDialog, with a text-and-icon view in row 1 of its layout
 * grid. The shorter Show overloads default to OK, no icon and Button1, and pass on to the
 * five-argument enum version. That version sets the text, title, buttons, icon and default button,
 * then calls ShowDialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Framework.Silverlight.Client {
    public class CxMessageBox: CxDialog {
        private readonly CxMessageBoxText m_txt = new CxMessageBoxText();

        public CxMessageBox() {
            HoldSizePercent = 40;
            IsFixedSize = true;
            Width = 500;
            m_txt.SetValue(Grid.RowProperty, 1);
            LayoutRoot.Children.Add(m_txt);
        }

        public void Show(string text, string caption) {
            Show(text, caption, NxDialogButtons.OK, NxMessageBoxIcon.None, NxDialogDefaultButton.Button1);
        }

        public void Show(string text, string caption, NxDialogButtons buttons) {
            Show(text, caption, buttons, NxMessageBoxIcon.None, NxDialogDefaultButton.Button1);
        }

        public void Show(string text, string caption, NxDialogButtons buttons, NxMessageBoxIcon icon) {
            Show(text, caption, buttons, icon, NxDialogDefaultButton.Button1);
        }

        public void Show(string text, string caption, NxDialogButtons buttons, NxMessageBoxIcon icon, NxDialogDefaultButton defaultButton) {
            m_txt.Text = text;
            Title = caption;
            Buttons = buttons;
            m_txt.MessageBoxIcon = icon;
            DefaultButton = defaultButton;
            ShowDialog();
        }

        /// <summary>
        /// Shows with no stock icon, then sets the given image on the text view after ShowDialog
        /// has been called.
        /// </summary>
        public void Show(string text, string caption, NxDialogButtons buttons, ImageSource icon, NxDialogDefaultButton defaultButton) {
            Show(text, caption, buttons, NxMessageBoxIcon.None, defaultButton);
            m_txt.ImageSource = icon;
        }
    }
}
