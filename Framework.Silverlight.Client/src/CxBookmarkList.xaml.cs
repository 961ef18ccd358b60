/*
 * Shows a floating list of bookmark entries (CxEntityMark items) bound to the markList control.
 * Its buttons only raise events for the host to act on: add to favorites, remove all, selection
 * changed and close. The host supplies the items through ItemsSource and calls Init with the
 * current frame to decide whether adding is offered. It may also switch on HistoryMode to swap in
 * the history remove-all button. Closing raises Close and then calls the page script function
 * ShowAllFrames.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Framework.Silverlight.Client
{
    public partial class CxBookmarkList : UserControl
    {
        private CxHint m_Hint = new CxHint();
        public CxBookmarkList()
        {
            InitializeComponent();
            m_Hint.TargetUiElement = btnClose;
            m_Hint.HintText = "Close";
        }

        public event EventHandler AddToFavoritesClicked;
        public event EventHandler RemnoveAllItemsClicked;
        public event EventHandler SelectedItemChanged;


        /// <summary>
        /// Passes straight through to markList. The getter casts the source back to
        /// IEnumerable&lt;CxEntityMark&gt; and returns null when no source is set.
        /// </summary>
        public IEnumerable<CxEntityMark> ItemsSource
        {
            get
            {
                return (IEnumerable<CxEntityMark>)markList.ItemsSource;
            }
            set
            {
                markList.ItemsSource = value;
            }
        }

        public CxEntityMark SelectedItem
        {
            get
            {
                return (CxEntityMark)markList.SelectedItem;
            }
            set
            {
                // Only null has an effect. Detaching and reattaching the same source makes
                // markList rebuild its items, which drops the current selection. A non-null value
                // is ignored.
                if ( value == null )
                {
                    var itemsSource = markList.ItemsSource;
                    markList.ItemsSource = null;
                    markList.ItemsSource = itemsSource;
                }
            }
        }

        #region Events


        private void btnAdd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ( AddToFavoritesClicked != null ) AddToFavoritesClicked(this, EventArgs.Empty);
        }

        private void btnRemoveAll_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ( RemnoveAllItemsClicked != null ) RemnoveAllItemsClicked(this, EventArgs.Empty);
        }

        public void Init(CxBaseFrame currentFrame)
        {
            // With no frame, the add button keeps whatever visibility it already had.
            if ( currentFrame == null ) return;
            btnAdd.Visibility = currentFrame.IsEntityMarksAllowed ? Visibility.Visible : Visibility.Collapsed;
        }

        private void markList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ( SelectedItemChanged != null )
            {
                SelectedItemChanged(this, EventArgs.Empty);
            }
        }

        private bool m_IsHistoryMode;
        
        public bool HistoryMode
        {
            get
            {
                return m_IsHistoryMode;
            }
            set
            {
                m_IsHistoryMode = value;
                // Only true changes the buttons. Setting false stores the flag and leaves all
                // three buttons as they are.
                if ( value )
                {
                    this.btnAdd.Visibility = Visibility.Collapsed;
                    this.btnRemoveAll.Visibility = Visibility.Collapsed;
                    this.btnHistoryRemoveAll.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion Events

        private void btnClose_MouseEnter(object sender, MouseEventArgs e)
        {
            // The hover brush comes from the application resources. If the key is missing or is
            // not a Brush, the background becomes null.
            btnClose.Background = Application.Current.Resources["ImageButtonHoverBrush"] as Brush;
        }

        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            btnClose.Background = new SolidColorBrush(Colors.Transparent);
        }

        public event EventHandler Close;

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ( Close != null )
            {
                Close(this, EventArgs.Empty);
            }
            // Runs after the Close handlers, so the script call happens even when no handler is
            // subscribed.
            HtmlPage.Window.Invoke("ShowAllFrames");
        }
    }
}
