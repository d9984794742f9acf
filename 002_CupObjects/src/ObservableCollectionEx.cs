using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace CupObjects
{
    public delegate void FilterObservableCollectionRefreshHandler<T>(FilterObservableCollection<T> sender);

    /// <summary>
    /// ObservableCollection that can hold back its change events during a bulk change: while
    /// LargeUpdate is set nothing is raised, and clearing it raises one Reset.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        private bool _largeUpdate;

        public bool LargeUpdate
        {
            get => _largeUpdate;
            set
            {
                _largeUpdate = value;
                if (!value) OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!_largeUpdate) base.OnCollectionChanged(e);
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items) Add(item);
        }

        /// <summary>
        /// Adds all items with a single Reset instead of one event per item.
        /// </summary>
        public void AddRangeFast(IEnumerable<T> items)
        {
            bool large = _largeUpdate;
            _largeUpdate = true;
            foreach (T item in items) Add(item);
            LargeUpdate = large;
        }

        public void Sort(Comparison<T> comparison)
        {
            List<T> sorted = this.ToList();
            sorted.Sort(comparison);
            bool large = _largeUpdate;
            _largeUpdate = true;
            Clear();
            foreach (T item in sorted) Add(item);
            LargeUpdate = large;
        }
    }
}
