/*
 * Tab page content. LoadInnerFrames refreshes each CxBaseFrame that is a direct child of
 * LayoutRoot; deeper frames and other children are left alone.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Framework.Silverlight.Client
{
    public partial class CxTabContent : UserControl
    {
        public CxTabContent()
        {
            InitializeComponent();
        }

        public void LoadInnerFrames()
        {
            foreach (UIElement child in LayoutRoot.Children)
            {
                CxBaseFrame baseFrame = child as CxBaseFrame;
                if (baseFrame != null)
                {
                    baseFrame.Refresh();
                }
            }
        }
    }
}
