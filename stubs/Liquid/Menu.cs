// Stand-in for the Liquid control library, which cannot be had here, written from the client's
// calls: a popup menu whose items are the elements put into it.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Liquid
{
    /// <summary>
    /// Hidden until Show. A click on one of its items raises ItemSelected with that item's Tag.
    /// </summary>
    public class Menu : ItemsControl
    {
        public event EventHandler<LiquidEventArgs> ItemSelected;

        public Menu()
        {
            Visibility = Visibility.Collapsed;
            Cursor = Cursors.Hand;
        }

        public void Show()
        {
            Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Walks up from the clicked element to the item that holds it.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            DependencyObject element = e.OriginalSource as DependencyObject;
            while (element != null && element != this)
            {
                if (Items.Contains(element))
                {
                    if (ItemSelected != null)
                        ItemSelected(this, new LiquidEventArgs(((FrameworkElement)element).Tag));
                    return;
                }
                element = VisualTreeHelper.GetParent(element);
            }
        }
    }
}
