/*
 * Shows a delayed hint box next to a target element. Entering the target starts beforShowTimer;
 * when it completes and the text is non-empty, the border is placed near the target on the shared
 * HintsCanvas and showHintTimer starts, whose completion removes it. Hovering the border stops
 * showHintTimer and keeps the hint; leaving the border restarts it. Leaving the target stops both
 * timers and removes the hint.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace Framework.Silverlight.Client
{
    public partial class CxHint : UserControl, IDisposable
    {
        public CxHint()
        {
            InitializeComponent();

            // The border is built in code rather than in XAML; the "BlackBrush" and
            // "HintBackBrush" application resources must exist.
            m_HintBorder = new Border()
            {
                BorderBrush = (Brush)Application.Current.Resources["BlackBrush"],
                BorderThickness = new Thickness(1),
                Background = (Brush)Application.Current.Resources["HintBackBrush"]
            };
            m_HintBorder.MouseEnter += new MouseEventHandler(m_HintBorder_MouseEnter);
            m_HintBorder.MouseLeave += new MouseEventHandler(m_HintBorder_MouseLeave);

            m_HintTxt = new TextBlock()
            {
                Margin = new Thickness(5, 2, 5, 2),
            };
            m_HintBorder.Child = m_HintTxt;
        }

        void m_HintBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            showHintTimer.Begin();
        }

        void m_HintBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            showHintTimer.Stop();
            // Re-added only when detached, since an element can have just one parent.
            if (m_HintBorder.Parent == null)
                CxAppContext.Instance.HintsCanvas.Children.Add(m_HintBorder);
        }

        #region Fields

        private UIElement m_TargetUiElement;
        private Border m_HintBorder;
        private TextBlock m_HintTxt;

        #endregion

        #region Avents

        private void beforShowTimer_Completed(object sender, EventArgs e)
        {
            // Empty text shows nothing, so hover on an untexted target has no effect.
            if (!string.IsNullOrEmpty(m_HintTxt.Text))
            {
                Point transPos = new Point(0, 0);
                try
                {
                    // Root-to-target transform gives the target's offset negated; if it fails the
                    // exception is swallowed and (0,0) is used.
                    GeneralTransform transObject =
                        Application.Current.RootVisual.TransformToVisual(TargetUiElement);
                    transPos = transObject.Transform(new Point());
                }
                catch
                {
                }

                // transPos.X - 2*transPos.X negates the value: transPos (-120, -300) puts the hint
                // at left 130 and top 345, before the correction is added.
                m_HintBorder.SetValue(Canvas.LeftProperty,
                    transPos.X - (transPos.X * 2) + 10 + HintLocationCorrection.X);

                m_HintBorder.SetValue(Canvas.TopProperty,
                    transPos.Y - (transPos.Y * 2) + 45 + HintLocationCorrection.Y);

                CxAppContext.Instance.HintsCanvas.Children.Add(m_HintBorder);
                showHintTimer.Begin();
            }
        }

        private void showHintTimer_Completed(object sender, EventArgs e)
        {
            CxAppContext.Instance.HintsCanvas.Children.Remove(m_HintBorder);
        }

        #endregion

        #region Public Properties

        public UIElement TargetUiElement
        {
            get { return m_TargetUiElement; }
            set 
            { 
                m_TargetUiElement = value;
                // Each assignment subscribes again; assigning null throws here.
                m_TargetUiElement.MouseEnter += new MouseEventHandler(TargetUiElementMouseEnter);
                m_TargetUiElement.MouseLeave += new MouseEventHandler(TargetUiElementMouseLeave);
            }
        }

        void TargetUiElementMouseLeave(object sender, MouseEventArgs e)
        {
            beforShowTimer.Stop();
            showHintTimer.Stop();
            CxAppContext.Instance.HintsCanvas.Children.Remove(m_HintBorder);
        }

        void TargetUiElementMouseEnter(object sender, MouseEventArgs e)
        {
            beforShowTimer.Begin();
        }

        public string HintText
        {
            get { return m_HintTxt.Text; }
            set { m_HintTxt.Text = value; }
        }

        /// <summary>
        /// Hides the base property, so this runs only when set through a CxHint reference; the
        /// detached border follows the same visibility.
        /// </summary>
        public new Visibility Visibility 
        {
            get { return base.Visibility; }
            set 
            {
                base.Visibility = value;
                m_HintBorder.Visibility = value;
            }
        }


        Point m_HintLocationCorrection;
        public Point HintLocationCorrection
        {
            get { return m_HintLocationCorrection; }
            set { m_HintLocationCorrection = value; }
        }
        #endregion




        /// <summary>
        /// Stops both timers, takes the border off the hints canvas and unsubscribes from the
        /// target and the border so neither keeps this hint alive; the hint is unusable afterwards.
        /// </summary>
        public void Dispose()
        {
            beforShowTimer.Stop();
            showHintTimer.Stop();
            CxAppContext.Instance.HintsCanvas.Children.Remove(m_HintBorder);
            if (m_TargetUiElement != null)
            {
                // Removing a new delegate works because delegates compare equal by target and
                // method.
                m_TargetUiElement.MouseEnter -= new MouseEventHandler(TargetUiElementMouseEnter);
                m_TargetUiElement.MouseLeave -= new MouseEventHandler(TargetUiElementMouseLeave);
            }
            m_HintBorder.MouseEnter -= new MouseEventHandler(m_HintBorder_MouseEnter);
            m_HintBorder.MouseLeave -= new MouseEventHandler(m_HintBorder_MouseLeave);
            m_HintBorder.Child = null;
            m_HintBorder = null;
            m_HintTxt = null;
            LayoutRoot.Children.Clear();
        }
    }
}
