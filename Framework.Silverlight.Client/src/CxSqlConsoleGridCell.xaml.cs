/*
 * Cell of the SQL console result grid that shows one text value. Setting IsError or IsHeader to
 * true applies the error text brush or the header background from application resources; setting
 * it back to false does not remove the brush. Clicking the cell replaces its content with a
 * read-only, borderless TextBox that has the same text, height and current background, so the
 * value can be selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Framework.Silverlight.Client
{
    public partial class CxSqlConsoleGridCell : UserControl
    {
        private bool m_IsError = false;
        private bool m_isHeader = false;

        public CxSqlConsoleGridCell()
        {
            InitializeComponent();
        }

        public void Init(string text)
        {
            txtCell.Text = text;
        }

        public bool IsError
        {
            get { return m_IsError; }
            set
            {
                m_IsError = value;
                if (m_IsError)
                {
                    txtCell.Foreground = (Brush)(Application.Current.Resources["SqlConcoleErrorTextBrush"]);
                }
            }
        }

        public bool IsHeader
        {
            get
            {
                return m_isHeader;
            }
            set
            {
                m_isHeader = value;
                if (m_isHeader)
                {
                    backBrd.Background = (Brush)(Application.Current.Resources["SqlConcoleHeaderBackBrush"]);
                }
            }
        }

        private void LayoutRoot_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBox textBox = new TextBox()
            {
                IsReadOnly = true,
                Background = backBrd.Background,
                Text = txtCell.Text,
                BorderThickness = new Thickness(0),
                Height = txtCell.Height
            };
            backBrd.Child = textBox;
        }
    }
}
