/*
 * Grid column header control that loads its XAML layout and carries a Caption string.
 */
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{

    public partial class CxGridColumnHeader : UserControl
    {
        public CxGridColumnHeader()
        {
            InitializeComponent();
        }

        public string Caption { get; set; }
    }
}
