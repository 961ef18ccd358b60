/*
 * Shows one entry of the frame navigation strip: the frame's image and shortened title, followed
 * by either an arrow or, for the last frame on the stack, a close button. Which of the two it gets
 * is decided when the arrow polyline loads, by comparing its persistence info with the top of
 * CxAppContext.Instance.FrameStack. Mouse enter and leave swap brushes and hint text, and IsActive
 * stays true only while the pointer is over an item that shows the arrow.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	public partial class CxNavigationItem : UserControl
	{
        /// <summary>
        /// The hint is tied to this control and starts collapsed; it becomes visible on mouse
        /// enter.
        /// </summary>
        CxHint m_Hint = new CxHint();

		#region '' Constructor ''
		public CxNavigationItem()
		{
			InitializeComponent();
			m_Hint.TargetUiElement = this;
            m_Hint.Visibility = System.Windows.Visibility.Collapsed;
        }
		#endregion

		#region '' Properties ''

		CxFramePersistanceInfo m_PersistanceInfo;
        public CxFramePersistanceInfo FramePersistanceInfo
		{
			get { return m_PersistanceInfo; }
			set 
			{
				m_PersistanceInfo = value;
				// A null value is stored but leaves the previous image and title on screen.
				if (value!=null)
				{
					if (!string.IsNullOrEmpty(m_PersistanceInfo.EntityImageId))
					{
                        // Image ids are looked up upper-cased, and a missing id throws instead of
                        // showing no image.
                        string imguid = m_PersistanceInfo.EntityImageId.ToUpper();
                        CxClientImageMetadata imageMetadata;
                        if (!CxAppContext.Instance.ImagesMetadata.TryGetValue(imguid, out imageMetadata))
                            throw new ExApplicationException("Image <{0}> was not present in the images metadata",imguid);
                        IxImageProvider provider = (IxImageProvider)CxTypeActivator.CreateInstance(imageMetadata.ProviderClassId);
                        img.Source = new BitmapImage(new Uri(provider[imageMetadata.ImageIndex], UriKind.RelativeOrAbsolute));
                    }
					string name = value.FrameTitle;
					// FrameTitle must not be null. A 25-character title keeps its first 20
					// characters plus "...", giving 23.
					if (name.Length > 20)
					{
						name = name.Remove(20) + "...";
					}
					txtFrame.Text = name;
				}
			}
		}
        bool m_IsActive;
        public bool IsActive
        {
            get { return m_IsActive;}
        }
		bool m_IsCloseItem;
		public bool IsCloseItem
		{
			get { return m_IsCloseItem; }
		}
		#endregion
		#region '' Widget events handlers ''

		void arrowLine_Loaded(object sender, RoutedEventArgs e)
		{
			CxFrameStack stack = CxAppContext.Instance.FrameStack;
			// With zero or one frame on the stack, neither the arrow nor the close button is
			// drawn.
			if (stack.Items.Count > 1 && stack.Items[stack.Items.Count - 1] == m_PersistanceInfo)
			{
				//close widget
				DrawCloseButton();

			}
			else if (stack.Items.Count > 1)
			{
				//arrow widget
				DrawArrow();
			}
		}
		#endregion
		#region '' Helper methods ''

		private void DrawArrow()
		{
			m_IsCloseItem = false;
			clmArrow.Width = new GridLength(6);
			arrowLine.Visibility = System.Windows.Visibility.Visible;
			btnClose.Visibility = System.Windows.Visibility.Collapsed;
			// The three points form a right-pointing chevron six units wide; with a LayoutRoot
			// height of 30 they are (0,10.5), (6,15) and (0,19.5). LayoutRoot needs an explicit
			// Height for these to be numbers.
			arrowLine.Points.Add(new Point(0, LayoutRoot.Height / 2 - 4.5d));
			arrowLine.Points.Add(new Point(this.clmArrow.Width.Value, LayoutRoot.Height / 2));
			arrowLine.Points.Add(new Point(0, LayoutRoot.Height / 2 + 4.5d));
		}

		private void DrawCloseButton()
		{
			m_IsCloseItem = true;
			// The close-button column is wider than the 6-unit arrow column.
			clmArrow.Width = new GridLength(15);
			arrowLine.Visibility = System.Windows.Visibility.Collapsed;
			btnClose.Visibility = System.Windows.Visibility.Visible;
		}

		private void brdBack_MouseEnter(object sender, MouseEventArgs e)
		{
			if (btnClose.Visibility == System.Windows.Visibility.Visible)
			{
				m_Hint.Visibility = System.Windows.Visibility.Visible;
				m_Hint.IsEnabled=true;
				m_Hint.HintText = "Click to close current and open previous frame";
				btnClose.MouseOver = true;
				brdBack.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
				txtFrame.Foreground = (Brush)Application.Current.Resources["HotRedBrush"];
				this.Cursor = System.Windows.Input.Cursors.Hand;
			}
			if (arrowLine.Visibility == System.Windows.Visibility.Visible)
			{
				m_Hint.Visibility = System.Windows.Visibility.Visible;
				m_Hint.HintText = "Click to open this frame";
				m_IsActive = true;
		  		brdBack.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
				arrowLine.Stroke = (Brush)Application.Current.Resources["BlackBrush"];
				txtFrame.Foreground = (Brush)Application.Current.Resources["BlackBrush"];
				this.Cursor = System.Windows.Input.Cursors.Hand;
			}
			// Items that show the close button stay inactive even while hovered.
			if (arrowLine.Visibility == System.Windows.Visibility.Collapsed)
			{
				m_IsActive = false;
			}
		}

		private void brdBack_MouseLeave(object sender, MouseEventArgs e)
		{
			brdBack.Background = new SolidColorBrush(Colors.Transparent);
			arrowLine.Stroke = (Brush)Application.Current.Resources["NavigationPanelArrowBrush"];
			txtFrame.Foreground = (Brush)Application.Current.Resources["WhiteBrush"];
			btnClose.MouseOver = false;
			m_IsActive = false;
		}
		#endregion
	}
}
