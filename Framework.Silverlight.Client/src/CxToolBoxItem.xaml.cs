using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// A section's entry in the tool box: its image and text, and the tree view of its items that
    /// the main page shows while the entry is selected.
    /// </summary>
    public partial class CxToolBoxItem : UserControl
    {
        public CxToolBoxItem()
        {
            InitializeComponent();
        }

        public string Text
        {
            get { return m_text.Text; }
            set { m_text.Text = value; }
        }

        public string SectionId { get; set; }

        public Image Image
        {
            get { return m_image; }
        }

        public CxTreeView TreeView { get; set; }

        public void SelectItem()
        {
            m_border.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
        }

        public void UnSelectItem()
        {
            m_border.Background = new SolidColorBrush(Colors.Transparent);
        }
    }
}
