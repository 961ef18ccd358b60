/*
 * Shows the frame stack as a row of clickable items. Each time the stack's item collection
 * changes, the wrap panel is rebuilt with one CxNavigationItem per stack entry, in stack order.
 * Clicking an active item builds a new frame from its persisted info and shows it, and clicking
 * the close item cancels the active frame.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Specialized;
using System.Windows.Input;

namespace Framework.Silverlight.Client
{
    public partial class CxNavigationBar : UserControl
    {
        public CxNavigationBar()
        {
            InitializeComponent();

            // m_stack is set by its field initializer, which runs before this constructor body, so
            // it is ready here.
            m_stack.Items.CollectionChanged += new NotifyCollectionChangedEventHandler(Items_CollectionChanged);
        }

        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Rebuilds the panel from scratch on every change instead of applying the change
            // details.
            m_wrapPanel.Children.Clear();
            for (int i = 0; i < m_stack.Items.Count; i++)
            {
                CxNavigationItem navigItem = new CxNavigationItem();
                navigItem.FramePersistanceInfo = m_stack.Items[i];
                m_wrapPanel.Children.Add(navigItem);
                navigItem.MouseLeftButtonUp += new MouseButtonEventHandler(navigItem_MouseLeftButtonUp);
            }
            m_wrapPanel.InvalidateMeasure();
        }

        void navigItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CxNavigationItem navigItem = (CxNavigationItem)sender;
            // An item can be both active and the close item; then both actions run, in this order.
            if (navigItem.IsActive == true)
            {
                CxStackClickNavigation navigation = new CxStackClickNavigation();
                // A new frame instance is created from the persisted info on every click.
                navigation.BeginFrameShowing(navigItem.FramePersistanceInfo.CreateFrame());
            }

            if (navigItem.IsCloseItem == true)
            {
                if (CxAppContext.Instance.FrameStack.ActiveFrame != null)
                {
                    CxAppContext.Instance.FrameStack.ActiveFrame.OnCancel();
                }
            }
        }

        /// <summary>
        /// Captured once, so a FrameStack replaced on the context later is not followed.
        /// </summary>
        readonly CxFrameStack m_stack = CxAppContext.Instance.FrameStack;
    }
}
