/*
 * Shows a block of text under an expander, inside a border capped at seventy percent of the host
 * content height, which is measured once at construction; the expander header changes its wording
 * whenever the expander resizes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace Framework.Silverlight.Client
{
    public partial class CxStackTrace : UserControl
    {
        public CxStackTrace()
        {
            InitializeComponent();
            double actual_height = Application.Current.Host.Content.ActualHeight;
            // A host height of 800 gives a cap of 560, and later host resizes leave the cap
            // unchanged.
            double control_height = ((actual_height * 70) / 100);
            m_border.MaxHeight = control_height;
        }

        private void m_expander_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (m_expander.IsExpanded)
            {
                m_expander.Header = "Hide Details...";
            }
            else
            {
                m_expander.Header = "Show Details...";
            }
        }

        public String Text
        {

            get { return m_text.Text; }
            set { m_text.Text = value; }
        }
    }
}
