/*
 * A dialog that shows only a wait spinner. It hides the buttons and title, removes the border,
 * makes the background transparent and puts the spinner in row 1 of LayoutRoot. The spinner runs
 * from OnShowing until OnClosing. Its Cancel is re-raised as the dialog's Cancel, with the dialog
 * as sender.
 */
using System;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
    public class CxWaitingDialog : CxDialog
    {
        public event EventHandler Cancel;

        private readonly CxWaitSpinner m_Spinner = new CxWaitSpinner();

        public CxWaitingDialog()
        {
            Buttons = NxDialogButtons.Custom;
            HoldSizePercent = 30;
            m_ButtonsGrid.Visibility = System.Windows.Visibility.Collapsed;
            m_Title.Visibility = System.Windows.Visibility.Collapsed;
            m_Border.BorderThickness = new System.Windows.Thickness(0, 0, 0, 0);
            MinHeight = 300;
            MinWidth = 300;
            m_Spinner.SetValue(Grid.RowProperty, 1);
            LayoutRoot.Children.Add(m_Spinner);
            m_Spinner.Cancel += m_Spinner_Cancel;
            LayoutRoot.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
        }

        void m_Spinner_Cancel(object sender, EventArgs e)
        {
            if (Cancel != null)
            {
                Cancel(this, EventArgs.Empty);
            }
        }

        protected override void OnShowing()
        {
            base.OnShowing();
            m_Spinner.Start();
        }

        protected override void OnClosing()
        {
            base.OnClosing();
            m_Spinner.Stop();
        }
    }
}
