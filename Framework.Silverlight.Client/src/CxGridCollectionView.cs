/*
 * A sortable collection view for the DataGrid, built on an observable collection. It tracks a
 * current item and position, raises changing and changed events around moves, and reports that it
 * cannot filter or group. No sorting happens here: changes to SortDescriptions raise OnRefresh
 * with the current descriptions, and the subscriber re-orders the data. Inserting at index 0 or
 * into an empty view makes the new item current, and clearing resets the position.
 */
namespace Framework.Silverlight.Client {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.ComponentModel;
    using System.Windows.Controls;
    using System.Collections.Specialized;
    using System.Collections.ObjectModel;

    public class CxGridCollectionView<T> : ObservableCollection<T>, ICollectionView {

        #region Construction ...................................................

        public CxGridCollectionView() {
            this.CurrentItem = null;    // default
            this.CurrentPosition = -1;  // default
        }

        protected override void InsertItem(int index, T item) {

            base.InsertItem(index, item);

            // if this is the first item, then make it the current item.
            // Doing this here rather than in OnCollectionChanged ensures that
            // the item, rather than null, is passed as the NewItems value
            // in the collection changed event arguments.

            if (index == 0 || null == this.CurrentItem) {
                this.CurrentItem = item;
                this.CurrentPosition = index;
            }
        }

        /// <summary>
        /// An index out of range gives null instead of throwing.
        /// </summary>
        public virtual object GetItemAt(int index) {
            if (index >= 0 && index < this.Count) {
                return this[index];
            }
            return null;
        }

        public bool CanFilter {
            get { return false; }
        }

        public bool CanGroup {
            get { return false; }
        }

        public bool CanSort {
            get { return true; }
        }

        public bool Contains(object item) {
            // Any object of another type, and null as well (since null is T is false), counts as
            // absent without a cast.
            return IsValidType(item) && base.Contains((T)item);
        }

        private bool IsValidType(object item) {
            return item is T;
        }

        private CultureInfo _culture;
        public CultureInfo Culture {
            get { return _culture; }
            set {
                // PropertyChanged is raised only when the value really changes.
                if (_culture != value) {
                    _culture = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Culture"));
                }
            }
        }

        #endregion
        public event EventHandler CurrentChanged;
        public event CurrentChangingEventHandler CurrentChanging;

        public object CurrentItem { get; private set; }
        public int CurrentPosition { get; private set; }

        /// <summary>
        /// The DataGrid wraps the sort change of a header click in a defer cycle. The cycle does
        /// nothing here: SortDescriptionsChanged already refreshes once per sort change.
        /// </summary>
        public IDisposable DeferRefresh() {
            return new CxDeferRefresh();
        }

        private class CxDeferRefresh : IDisposable {
            public void Dispose() {
            }
        }

        public Predicate<object> Filter { get; set; }

        public ObservableCollection<GroupDescription> GroupDescriptions {
            // Grouping is not supported (CanGroup is false), so reading this throws.
            get { throw new NotSupportedException(); }
        }

        public ReadOnlyObservableCollection<object> Groups {
            get { throw new NotSupportedException(); }
        }

        public bool IsCurrentAfterLast {
            // An empty view counts as both after-last and before-first.
            get { return IsEmpty || this.CurrentPosition >= this.Count; }
        }

        public bool IsCurrentBeforeFirst {
            get { return IsEmpty || this.CurrentPosition < 0; }
        }

        protected bool IsCurrentInSync {
            get {
                // In sync means the stored item is the one at the stored position, or null when
                // the position lies outside the list.
                return IsCurrentInView
                  ? this.GetItemAt(this.CurrentPosition) == this.CurrentItem
                  : this.CurrentItem == null;
            }
        }

        private bool IsCurrentInView {
            get { return (0 <= this.CurrentPosition)
              && (this.CurrentPosition < this.Count); }
        }

        public bool IsEmpty {
            get { return this.Count == 0; }
        }

        public bool MoveCurrentTo(object item) {
            if (!IsValidType(item)) {
                return false;
            }

            // Null or a wrong type returns false at once. If the item is already current, nothing
            // moves and the result says whether it is in view. Otherwise IndexOf gives its
            // position, and an item not in the list gives -1, which moves current before the first
            // item.
            return (object.Equals(this.CurrentItem, item)
                && (item != null || this.IsCurrentInView))
              ? this.IsCurrentInView
              : MoveCurrentToPosition(this.IndexOf((T)item));
        }

        public bool MoveCurrentToFirst() {
            return MoveCurrentToPosition(0);
        }

        public bool MoveCurrentToLast() {
            // On an empty list this asks for -1, the before-first position.
            return MoveCurrentToPosition(this.Count - 1);
        }

        public bool MoveCurrentToNext() {
            // From the after-last position there is no next, so the result is false; stepping past
            // the last item reaches Count, which also returns false.
            return (this.CurrentPosition < this.Count)
                && MoveCurrentToPosition(this.CurrentPosition + 1);
        }

        public bool MoveCurrentToPrevious() {
            // From before-first the result is false; stepping back from index 0 reaches -1 and
            // returns false.
            return (this.CurrentPosition >= 0)
                && MoveCurrentToPosition(this.CurrentPosition - 1);
        }

        /// <summary>
        /// Valid positions run from -1 (before first) to Count (after last); with 3 items, 3 is
        /// allowed and leaves no current item.
        /// </summary>
        public bool MoveCurrentToPosition(int position) {
            // Check range.
            if ((position < -1) || (position > this.Count)) {
                throw new ArgumentOutOfRangeException("position");
            }

            // Nothing happens if the view is already at this position and in sync. Otherwise
            // CurrentChanging handlers can veto the move, which leaves the old state and returns
            // whether it is in view.
            if ((position != this.CurrentPosition || !IsCurrentInSync)
                && OKToChangeCurrent()) {
                bool oldIsCurrentAfterLast = this.IsCurrentAfterLast;
                bool oldIsCurrentBeforeFirst = this.IsCurrentBeforeFirst;

                ChangeCurrentToPosition(position);
                // CurrentChanged fires before the property notices, and the two boundary flags are
                // reported only when they change.
                OnCurrentChanged();

                if (this.IsCurrentAfterLast != oldIsCurrentAfterLast)
                    OnPropertyChanged("IsCurrentAfterLast");

                if (this.IsCurrentBeforeFirst != oldIsCurrentBeforeFirst)
                    OnPropertyChanged("IsCurrentBeforeFirst");

                OnPropertyChanged("CurrentPosition");
                OnPropertyChanged("CurrentItem");
            }

            return this.IsCurrentInView;
        }

        /// <summary>
        /// Positions out of range snap to -1 or Count with a null current item.
        /// </summary>
        private void ChangeCurrentToPosition(int position) {
            if (position < 0) {
                this.CurrentItem = null;
                this.CurrentPosition = -1;
            } else if (position >= this.Count) {
                this.CurrentItem = null;
                this.CurrentPosition = this.Count;
            } else {
                this.CurrentItem = this[position];
                this.CurrentPosition = position;
            }
        }

        protected bool OKToChangeCurrent() {
            // These args can be cancelled; a handler that sets Cancel blocks the move.
            CurrentChangingEventArgs args = new CurrentChangingEventArgs();
            OnCurrentChanging(args);
            return !args.Cancel;
        }

        protected virtual void OnCurrentChanged() {
            if (CurrentChanged != null)
                CurrentChanged(this, EventArgs.Empty);
        }

        protected virtual void OnCurrentChanging(CurrentChangingEventArgs args) {
            if (args == null) {
                throw new ArgumentNullException("args");
            }

            if (CurrentChanging != null)
                CurrentChanging(this, args);
        }

        protected void OnCurrentChanging() {
            // Resets the position to -1 and then notifies with args that cannot be cancelled,
            // since a clear cannot be vetoed.
            this.CurrentPosition = -1;
            OnCurrentChanging(new CurrentChangingEventArgs(false));
        }

        protected override void ClearItems() {
            // Notifies before the base clear, so handlers still see the old items.
            OnCurrentChanging();
            base.ClearItems();
        }

        private void OnPropertyChanged(string propertyName) {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// At the request of a ICollectionView, the list is sorted according to 
        /// the ICollectionView's SortDescriptions. 
        /// </summary>
        public event EventHandler<CxRefreshEventArgs> OnRefresh;

        /// <summary>
        /// Request the list be sorted according to the ICollectionView's 
        /// SortDescriptions.
        /// </summary>
        public void Refresh() {
            // With no subscriber nothing happens, and the view keeps its current order.
            if(null != OnRefresh) {
                OnRefresh(this, new CxRefreshEventArgs() {
                    SortDescriptions = this.SortDescriptions
                });
            }
        }

        private CxCustomSortDescriptionCollection _sort;
        public SortDescriptionCollection SortDescriptions {
            get {
                // The collection is created on first read and hooked to SortDescriptionsChanged,
                // so sort edits from the grid trigger a refresh.
                if(_sort == null)
                    SetSortDescriptions(new CxCustomSortDescriptionCollection());

                return _sort;
            }
        }

        private void SetSortDescriptions(CxCustomSortDescriptionCollection descriptions) {
            // Unhooks the old collection so it no longer triggers refreshes.
            if (_sort != null)
                _sort.CollectionChanged -= new NotifyCollectionChangedEventHandler(SortDescriptionsChanged);

            _sort = descriptions;

            if (_sort != null) {
                _sort.CollectionChanged += SortDescriptionsChanged;
            }
        }

        private void SortDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // A removal is skipped while any description remains, so only removing the last one
            // refreshes.
            if (e.Action == NotifyCollectionChangedAction.Remove && e.NewStartingIndex == -1 && this.SortDescriptions.Count > 0)
                return;

            // A bare Reset that carries no items or indexes is skipped as well.
            if (e.Action == NotifyCollectionChangedAction.Reset && e.NewItems == null && e.NewStartingIndex == -1 && e.OldItems == null && e.OldStartingIndex == -1)
                return;

            Refresh();
        }

        public IEnumerable SourceCollection {
            // The view is its own source; there is no separate sorted or filtered list.
            get { return this; }
        }
    }
}
