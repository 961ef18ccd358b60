/*
 * An image-and-text button with a hover highlight, a dimmed look when disabled, and a hint bubble.
 * Text, Image, ImageWidth, ImageHeight and HintText pass straight through to the inner elements
 * and the CxHint, while ImageAllign re-places the image and text in the grid columns. Dispose
 * unhooks the handlers, disposes the hint and nulls the child elements, so the control's
 * properties must not be used after it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System;
using System.Windows.Media.Animation;

namespace Framework.Silverlight.Client
{
	public partial class CxNavigationButton : UserControl, IDisposable
	{
		public CxNavigationButton()
		{
            
			InitializeComponent();

			m_Hint.TargetUiElement = this;
			m_Hint.HintLocationCorrection = new Point(-25d, -75d);
			AllignElements();
		}

		public string Text
		{
			get
			{
				return text.Text;
			}
			set
			{
				text.Text = value;
			}
		}

		public ImageSource Image
		{
			get
			{
				return image.Source;
			}
			set
			{
				image.Source = value;
			}
		}

        

		public double ImageWidth
		{
			get
			{
				return image.Width;
			}
			set
			{
				image.Width = value;
			}
		}

		public double ImageHeight
		{
			get
			{
				return image.Height;
			}
			set
			{
				image.Height = value;
			}
		}

		private HorizontalAlignment m_ImageAllign = HorizontalAlignment.Left;
		public HorizontalAlignment ImageAllign
		{
			get
			{
				return m_ImageAllign;
			}
			set
			{
				m_ImageAllign = value;
				AllignElements();
			}
		}

		/// <summary>
		/// Left puts the image in column 0 and the text in column 1, and Right swaps them. Center
		/// only collapses the text and leaves the columns as they were. Collapsed text is never
		/// made visible again by a later alignment change.
		/// </summary>
		private void AllignElements()
		{
			if (m_ImageAllign == HorizontalAlignment.Left)
			{
				image.SetValue(Grid.ColumnProperty, 0);
				text.SetValue(Grid.ColumnProperty, 1);
			}

			if (m_ImageAllign == HorizontalAlignment.Right)
			{
				image.SetValue(Grid.ColumnProperty, 1);
				text.SetValue(Grid.ColumnProperty, 0);
			}

			if (m_ImageAllign == HorizontalAlignment.Center)
			{
				text.Visibility = Visibility.Collapsed;
			}	
		}

		private void brdHover_MouseEnter(object sender, MouseEventArgs e)
		{
            brdHover.Background = (Brush)Application.Current.Resources["ImageButtonHoverBrush"];
		}

		private void brdHover_MouseLeave(object sender, MouseEventArgs e)
		{
			brdHover.Background = new SolidColorBrush(Colors.Transparent);
		}

		private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsEnabled == false)
			{
				// Clears the hover highlight; otherwise a highlight set before disabling would
				// stay while the control is dimmed.
				Opacity = 0.3d;

				brdHover.Background = new SolidColorBrush(Colors.Transparent);
			}
			else
			{
				Opacity = 1d;
			}
		}

		public string HintText
		{
			get { return m_Hint.HintText; }
			set { m_Hint.HintText = value; }
		}

		#region Dispose

		public void Dispose()
		{
			image.Source = null;
			image = null;
			m_Hint.Dispose();
			m_Hint = null;
			brdHover.MouseEnter -= new MouseEventHandler(brdHover_MouseEnter);
			brdHover.MouseLeave -= new MouseEventHandler(brdHover_MouseLeave);
			IsEnabledChanged -= new DependencyPropertyChangedEventHandler(UserControl_IsEnabledChanged);
			LayoutRoot.Children.Clear();
			text = null;
			brdHover.Child = null;
			brdHover = null;
			LayoutRoot = null;
			Content = null;
		}
		#endregion

        private CxHint m_Hint = new CxHint();
	}
}
