/*
 * Pairs a label TextBlock with the edit control it describes.
 */
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client {
    public class CxEditPair {

        public TextBlock TextLabel { get; set; }
        public FrameworkElement EditControl { get; set; }

    }
}
