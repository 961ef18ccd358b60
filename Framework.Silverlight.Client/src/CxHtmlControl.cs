/*
 * Positions a browser IFRAME, appended directly to the page body, over the area this control
 * occupies. CreateHtmlHost builds the frame and sizes and places it. It then subscribes to size
 * changes of the root visual and of LayoutRoot, and to focus and mouse events of the nearest
 * ScrollViewer ancestor; each of these handlers calls SetSize and SetLocation again.
 * RemoveHtmlHost removes the frame and those subscriptions. ShowHtmlHost and HideHtmlHost toggle
 * the frame's display. All of these do nothing until CreateHtmlHost has run.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;

namespace Framework.Silverlight.Client
{
    public partial class CxHtmlControl : UserControl
    {
        /// <summary>
        /// Null until CreateHtmlHost runs; the public methods check it before use.
        /// </summary>
        private HtmlElement m_IFrame;
        private String m_navigationUrl;
        /// <summary>
        /// The last z-index written, so BringFrameToFront writes the style only once.
        /// </summary>
        private int m_CurrentZIndex = 0;

        public CxHtmlControl()
        {
            this.InitializeComponent();
        }

        public void CreateHtmlHost()
        {            
            HtmlDocument doc = HtmlPage.Document;
            m_IFrame = doc.CreateElement("IFRAME");
            // A fresh Guid gives each frame an id distinct from other frames on the page.
            m_IFrame.SetAttribute("id", Guid.NewGuid().ToString());
            m_IFrame.SetAttribute("frameborder", "0");
            
            m_IFrame.SetAttribute("marginwidth", "0");
            m_IFrame.SetAttribute("marginheight", "0");
            // Takes the URL current at creation; later changes go through the NavigationUrl
            // setter.
            m_IFrame.SetAttribute("src", this.NavigationUrl);
            m_IFrame.SetStyleAttribute("visibility", "visible");
            m_IFrame.SetStyleAttribute("display", "block");
            // The frame starts absolutely positioned at 0,0 and is moved by SetLocation just
            // below.
            m_IFrame.SetStyleAttribute("position", "absolute");
            m_IFrame.SetStyleAttribute("zIndex", "0");
            m_IFrame.SetStyleAttribute("left", "0px");
            m_IFrame.SetStyleAttribute("top", "0px");
            doc.Body.AppendChild(m_IFrame);
            this.SetSize();
            this.SetLocation();
            (Application.Current.RootVisual as UserControl).SizeChanged += new SizeChangedEventHandler(RootVisual_SizeChanged);
            this.LayoutRoot.SizeChanged += new SizeChangedEventHandler(LayoutRoot_SizeChanged);
            DependencyObject ctl = this;
            
            // Walks up the visual tree to the first ScrollViewer only; scrolling moves the control
            // without any size change, so that viewer's focus, mouse-move and button-up events
            // trigger a resync.
            while ((ctl = VisualTreeHelper.GetParent(ctl)) != null)
            {
                ScrollViewer sv = ctl as ScrollViewer;
                if (sv != null)
                {
                    
                    sv.GotFocus += new RoutedEventHandler(sv_GotFocus);
                    sv.MouseMove += new MouseEventHandler(sv_MouseMove);
                    // Reuses the mouse-move handler, which a MouseButtonEventHandler accepts
                    // because MouseButtonEventArgs derives from MouseEventArgs.
                    sv.MouseLeftButtonUp += new MouseButtonEventHandler(sv_MouseMove);
                    break;
                }
            }
        }

        private void RootVisual_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.SetSize();
            this.SetLocation();
        }

        private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.SetSize();
            this.SetLocation();
        }

        private void sv_MouseMove(object sender, MouseEventArgs e)
        {
            this.SetSize();
            this.SetLocation();
        }

        private void sv_GotFocus(object sender, RoutedEventArgs e)
        {
            this.SetSize();
            this.SetLocation();
        }

        public String NavigationUrl
        {
            get
            {
                return m_navigationUrl;
            }
            set
            {
                m_navigationUrl = value;
                // Before the frame exists, the new URL is only stored and is applied by
                // CreateHtmlHost.
                if (m_IFrame != null)
                {
                    m_IFrame.SetAttribute("src", this.NavigationUrl);;
                }
            }
        }

        public void RemoveHtmlHost()
        {
            if (m_IFrame != null)
            {
            HtmlDocument doc = HtmlPage.Document;
            doc.Body.RemoveChild(m_IFrame);
            (Application.Current.RootVisual as UserControl).SizeChanged -= new SizeChangedEventHandler(RootVisual_SizeChanged);
            this.LayoutRoot.SizeChanged -= new SizeChangedEventHandler(LayoutRoot_SizeChanged);
            DependencyObject ctl = this;
            // The same upward walk is repeated to find the ScrollViewer that CreateHtmlHost
            // subscribed to; this matches it only while the tree is unchanged.
            while ((ctl = VisualTreeHelper.GetParent(ctl)) != null)
            {
                ScrollViewer sv = ctl as ScrollViewer;
                if (sv != null)
                {
                    sv.GotFocus -= new RoutedEventHandler(sv_GotFocus);
                    sv.MouseMove -= new MouseEventHandler(sv_MouseMove);
                    sv.MouseLeftButtonUp -= new MouseButtonEventHandler(sv_MouseMove);
                    break;
                }
            }
            }
        }

        public void ShowHtmlHost()
        {
            if (m_IFrame != null)
            {
                m_IFrame.SetStyleAttribute("display", "block");
                this.BringFrameToFront();
            }
        }

        public void HideHtmlHost()
        {
            if (m_IFrame != null)
            {
                m_IFrame.SetStyleAttribute("display", "none");
            }
        }

        private void SetSize()
        {
            // InvariantCulture keeps the decimal point as '.', so 120.5 becomes "120.5px" in every
            // locale.
            m_IFrame.SetStyleAttribute("height", this.ActualHeight.ToString(CultureInfo.InvariantCulture) + "px");
            m_IFrame.SetStyleAttribute("width", this.ActualWidth.ToString(CultureInfo.InvariantCulture) + "px");
        }

        private void SetLocation()
        {
            Point p = new Point(0, 0);
            try
            {
                // If the transform throws, the exception is swallowed and p stays at 0,0, so the
                // frame falls back to the page's top-left corner.
                p = this.TransformToVisual(Application.Current.RootVisual).Transform(new Point());
            }
            catch
            {
            }
            m_IFrame.SetStyleAttribute("left", p.X.ToString(CultureInfo.InvariantCulture) + "px");
            m_IFrame.SetStyleAttribute("top", p.Y.ToString(CultureInfo.InvariantCulture) + "px");
        }

        /// <summary>
        /// The z-index only ever rises to 100; hiding the frame does not lower it again.
        /// </summary>
        private void BringFrameToFront()
        {            
            if (m_CurrentZIndex != 100)
            {
                m_IFrame.SetStyleAttribute("zIndex", "100");
                m_CurrentZIndex = 100;
            }
        }
    }
}
