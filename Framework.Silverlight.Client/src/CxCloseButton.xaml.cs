using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// The cross of a closing navigation item. The item that holds it handles the click and tells
    /// it whether the pointer is over the item.
    /// </summary>
    public partial class CxCloseButton : UserControl
    {
        public CxCloseButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True draws the cross in HotRedBrush for the highlighted item, false in WhiteBrush.
        /// </summary>
        public bool MouseOver
        {
            set
            {
                Brush brush = (Brush)Application.Current.Resources[value ? "HotRedBrush" : "WhiteBrush"];
                line1.Stroke = brush;
                line2.Stroke = brush;
            }
        }
    }
}
