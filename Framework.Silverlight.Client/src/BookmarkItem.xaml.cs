/*
 * A bookmark entry whose remove button is shown only while the pointer is over it; clicking the
 * button marks the bound CxEntityMark as deleted. The mouse handlers share m_leaveButton, so
 * moving from the button back into the border shows the button again instead of replaying the icon
 * animation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Framework.Silverlight.Client
{
	public partial class BookmarkItem : UserControl
	{
		public BookmarkItem()
		{
			InitializeComponent();
			m_Hint = new CxHint() { TargetUiElement = btnRemove, HintText = "Remove Favorite" };
		}

        private void itemBorder_MouseEnter(object sender, MouseEventArgs e)
        {
			// Set by btnRemove_MouseLeave when the pointer left the button but stayed inside the
			// border, so the button is reshown and the flag cleared.
			if (m_leaveButton)
			{
                btnRemove.Opacity = 1;
				m_leaveButton = false;
			}
			else
				iconBoard1.Begin();
        }

        private void itemBorder_MouseLeave(object sender, MouseEventArgs e)
        {
			iconBoard1.Stop();
			btnRemove.Opacity = 0;
			m_leaveButton = false;
        }

        private void btnRemove_MouseEnter(object sender, MouseEventArgs e)
        {
			btnRemove.Opacity = 1;
        }

		private CxHint m_Hint;
		private bool m_leaveButton;

        private void btnRemove_MouseLeave(object sender, MouseEventArgs e)
        {
			m_leaveButton = true;
			btnRemove.Opacity = 0;
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            CxEntityMark entityMark = this.DataContext as CxEntityMark;
            if (entityMark != null)
                entityMark.IsDeleted = true;
        }

        private void LayoutRoot_LayoutUpdated(object sender, EventArgs e)
        {
            CxEntityMark entityMark = this.DataContext as CxEntityMark;

            // Runs on every layout pass. Marks of type "R" get no remove button, and their first
            // column shrinks to zero width.
            if (entityMark != null && entityMark.MarkType == "R")
            {
                btnRemove.Visibility = Visibility.Collapsed;
                LayoutRoot.ColumnDefinitions[0].Width = new GridLength(0, GridUnitType.Pixel);
            }
        }
	}
}
