/*
 * Hosts one dialog at a time inside a zero-sized background canvas, which it adds to its parent
 * Panel on load in the same grid row and column. Loading a dialog hides the page's HTML frames
 * through the "HideAllFrames" script function and makes the placeholder visible. It also
 * subscribes to the dialog's LayoutUpdated, so each layout pass resizes the dialog and centres it
 * against the application content; unloading reverses these steps. An exception dialog may
 * displace a loaded non-exception dialog, and LoadDialogWithHighPriority replaces whatever is
 * loaded. Size changes of the parent or of the placeholder stretch it to the parent's actual size.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;

namespace Framework.Silverlight.Client
{
    public partial class CxDialogPlaceHolder : Canvas, IxDialogContainer
    {
        #region privates

        /// <summary>
        /// Set only in Canvas_Loaded; OnParentResize dereferences it.
        /// </summary>
        Panel m_parent;
        /// <summary>
        /// The dialog currently shown, or null; DialogLoaded is computed from the background
        /// canvas's children instead.
        /// </summary>
        CxDialog m_dialog = null;
        UserControl m_rootUi = null;
        /// <summary>
        /// The dialog's Canvas.Left and Canvas.Top are measured from this canvas, which is kept at
        /// zero size.
        /// </summary>
        Canvas m_dlgBackCanvas = new Canvas();

        #endregion

        #region ctor

        public CxDialogPlaceHolder()
        {
            InitializeComponent();
        }

        private void Canvas_Loaded(object sender, RoutedEventArgs e)
        {
            Panel parent = Parent as Panel;
            if (parent == null)
                throw new ExApplicationException("The assigned parent type is '{0}'.Parent for CxDialogPlaceHolder must be inherited from Panel.", this.Parent.GetType().Name);
            m_parent = parent;
            m_dlgBackCanvas.Width = 0;
            m_dlgBackCanvas.Height = 0;
            // Copying the attached row and column puts the background canvas in the same cell when
            // the parent is a Grid; other panels ignore these values.
            m_dlgBackCanvas.SetValue(Grid.RowProperty, GetValue(Grid.RowProperty));
            m_dlgBackCanvas.SetValue(Grid.ColumnProperty, GetValue(Grid.ColumnProperty));
            m_parent.Children.Add(m_dlgBackCanvas);
            parent.SizeChanged += new SizeChangedEventHandler(parent_SizeChanged);
        }

        private void parent_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            OnParentResize();
        }
        #endregion

        /// <summary>
        /// This method should be overridden in inheritors for custom behavior
        /// on resizing parent (for example measure childrens).
        /// </summary>
        protected virtual void OnParentResize()
        {
            this.Width = m_parent.ActualWidth;
            this.Height = m_parent.ActualHeight;
            if (m_dialog != null)
            {
                MeasureDialogSizeAndLocation();
            }
        }

        #region IxDialogContainer implementation

        public bool LoadDialog(CxDialog dialog)
        {
            // Example: an exception dialog that arrives while an ordinary dialog is shown unloads
            // the ordinary one first. If an exception dialog is already shown, the new one is
            // refused and false is returned.
            if (dialog is CxExceptionDialog && this.DialogLoaded)
            {
                if (!typeof(CxExceptionDialog).IsAssignableFrom(this.LoadedDialogType))
                    this.UnloadDialog();
            }

            if (!DialogLoaded)
            {
                // The handler is attached before the dialog enters the tree, so its first layout
                // pass already sizes and centres it.
                dialog.LayoutUpdated += new EventHandler(m_dialog_LayoutUpdated);

                HtmlPage.Window.Invoke("HideAllFrames");
                OnLoadDialog(dialog);

                dialog.Focus();

                if (this.PopupDialogLoaded != null)
                    this.PopupDialogLoaded(this, EventArgs.Empty);
                return true;
            }

            // False means another dialog is still shown and the one passed in was not added.
            return false;

        }

        //In this implementation it unload actual dialog and present new in real time
        public void LoadDialogWithHighPriority(CxDialog dialog)
        {
            if (DialogLoaded)
            {
                // The frames stay hidden while one dialog replaces another.
                m_dialog.LayoutUpdated -= new EventHandler(m_dialog_LayoutUpdated);
                // OnUnloadDialog is called directly rather than UnloadDialog, so ShowAllFrames is
                // never invoked between the two dialogs.
                OnUnloadDialog();
            }
            else
                HtmlPage.Window.Invoke("HideAllFrames");
            dialog.LayoutUpdated += new EventHandler(m_dialog_LayoutUpdated);
            OnLoadDialog(dialog);
            if (this.PopupDialogLoaded != null)
                this.PopupDialogLoaded(this, EventArgs.Empty);
        }

        protected virtual void OnLoadDialog(CxDialog dialog)
        {
            Visibility = Visibility.Visible;
            m_dialog = dialog;
            m_dlgBackCanvas.Children.Add(dialog);
            // Not reset on unload, so after UnloadDialog it still holds the last dialog's type;
            // LoadDialog reads it only while DialogLoaded is true.
            LoadedDialogType = dialog.GetType();
        }


        void m_dialog_LayoutUpdated(object sender, EventArgs e)
        {
            MeasureDialogSizeAndLocation();
        }

        public bool DialogLoaded
        {
            get
            {
                // Loaded state depends only on whether the background canvas has children, not on
                // m_dialog.
                return m_dlgBackCanvas.Children.Count > 0;
            }
        }

        public bool ContainsDialog(CxDialog dialog)
        {
            return m_dlgBackCanvas.Children.Contains(dialog);
        }

        public void UnloadDialog()
        {
            if (DialogLoaded)
            {
                m_dialog.LayoutUpdated -= new EventHandler(m_dialog_LayoutUpdated);
                HtmlPage.Window.Invoke("ShowAllFrames");
                OnUnloadDialog();
            }
        }

        public event EventHandler PopupDialogLoaded;

        public Type LoadedDialogType
        {
            get;
            private set;
        }

        protected virtual void OnUnloadDialog()
        {
            Visibility = Visibility.Collapsed;
            m_dlgBackCanvas.Children.Clear();
            m_dialog = null;
        }

        //Measure the dialog size after loaded and place it in the middle of the application content
        protected virtual void MeasureDialogSizeAndLocation()
        {
            // Example: content 1000x800, HoldSizePercent 80, MinWidth 900, MinHeight 0 gives
            // 800x640, raised to 900x640. A non-fixed dialog then gets Width 900, and once
            // ActualWidth is 900, Left is 500-450=50.
            double uiWidth = Application.Current.Host.Content.ActualWidth;
            double uiHeight = Application.Current.Host.Content.ActualHeight;

            //Measuring dialog new size 
            double holdWidth = uiWidth * m_dialog.HoldSizePercent / 100;
            double holdHeight = uiHeight * m_dialog.HoldSizePercent / 100;

            //setting minsize accordingly to the holdsizepercent value
            holdWidth = (m_dialog.MinWidth > holdWidth ? m_dialog.MinWidth : holdWidth);
            holdHeight = (m_dialog.MinHeight > holdHeight ? m_dialog.MinHeight : holdHeight);
            
            //setting sizes if we are not using fixed size
            if (!m_dialog.IsFixedSize)
            {
                m_dialog.Width = (m_dialog.MinWidth > holdWidth ? m_dialog.MinWidth : holdWidth);
                m_dialog.Height = (m_dialog.MinHeight > holdHeight ? m_dialog.MinHeight : holdHeight);
            }

            //Measuring new dialog location to palce dialog in center if it's possible
            m_dialog.SetValue(Canvas.LeftProperty, (uiWidth / 2) - (m_dialog.ActualWidth / 2));
            m_dialog.SetValue(Canvas.TopProperty, (uiHeight / 2) - (m_dialog.ActualHeight / 2));

        }

        private void Canvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            OnParentResize();
        }

        public UserControl RootUi
        {
            get
            {
                return m_rootUi;
            }
            set
            {
                m_rootUi = value;
            }
        }

        #endregion
    }
}
