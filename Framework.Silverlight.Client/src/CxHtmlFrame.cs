/*
 * Hosts an HTML control in row 2 of the frame's layout grid and drives it through the frame
 * lifecycle. Loading data sets the control's navigation URL from CreateUrl and creates the host,
 * refresh creates the host again, and closing removes the host before reporting the frame as
 * saved. Once loaded, the frame shows the host and changes its visual ancestors through
 * reflection. Entity marks are not allowed.
 */
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media;
using Framework.Silverlight.Client.AppServer;
using System.Windows;

using System.Reflection;

using System.Linq.Expressions;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Represents base class for all HTML frames.
	/// </summary>
	public class CxHtmlFrame : CxBaseFrame
	{
		private CxHtmlControl m_htmlControl;

		#region ctor

		/// <summary>
		/// Initializes a new instance of the <see cref="CxHtmlFrame"/>class.
		/// </summary>
		public CxHtmlFrame()
			: base()
		{
			m_htmlControl = new CxHtmlControl();
            m_htmlControl.SetValue(Grid.RowProperty, 2);
			LayoutRoot.Children.Add(m_htmlControl);
			Loaded += Frame_Loaded;

		}

		void Frame_Loaded(object sender, RoutedEventArgs e)
		{
			m_htmlControl.ShowHtmlHost();      // Чтобы не происходила ошибка при потреблении ссылки IHTMLElement,которая приходит в обработчик reatHost
			DependencyObject parent = this;
			// Walks every ancestor up to the visual root. Properties are found by name, so any
			// element type that has a Background or MinWidth is changed, not only panels or
			// controls.
			while((parent = VisualTreeHelper.GetParent(parent)) != null)
			{
				PropertyInfo backgroundProperty = parent.GetType().GetProperty("Background");
				if (backgroundProperty != null)
					backgroundProperty.SetValue(parent, new SolidColorBrush(Colors.Transparent), null);

				PropertyInfo minWidthProperty = parent.GetType().GetProperty("MinWidth");
				if (minWidthProperty != null)
					minWidthProperty.SetValue(parent, 0, null);
			}
		}

		/// <summary>
		/// The base gives an empty string; a subclass overrides this to supply the address that
		/// BeginLoadData navigates to.
		/// </summary>
		protected virtual string CreateUrl()
		{
			return "";
		}


		#endregion
	
		#region overload on CxBaseEntityFrame

		public override void Refresh()
		{
			m_htmlControl.CreateHtmlHost();
		}


		/// <summary>
		/// The host is removed first, then the frame reports its data as saved without doing any
		/// save of its own.
		/// </summary>
		public override void BeginCloseFrame()
		{
			m_htmlControl.RemoveHtmlHost();
			OnFrameDataSaved();
		}


        /// <summary>
        /// Starts Getting frame data.
        /// </summary>
		public override void BeginLoadData()
		{
						
			// The URL is set before the host is created, and the frame reports its data as loaded
			// at once, without waiting for the page.
			m_htmlControl.NavigationUrl = CreateUrl();
			m_htmlControl.CreateHtmlHost();
			OnFrameDataLoded();
		}
		#endregion

		#region CxBaseFrame override

		public override bool IsEntityMarksAllowed
		{
			get
			{
				return false;
			}
		}

		#endregion


	}
}
