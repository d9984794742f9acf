/*
 * Keeps a filtered, optionally sorted copy of another ObservableCollectionEx in sync with it.
 * Every CollectionChanged of the source runs Refresh. Refresh takes a snapshot of the source, runs
 * the predicate over it on a background task, and then rebuilds this collection from the result.
 * The volatile flags coordinate overlapping refreshes, so a call that arrives while a pass is
 * running only asks for a restart instead of starting a second pass. BeforeRefresh and
 * AfterRefresh bracket each completed rebuild, and SearchCompare is a static helper for predicates
 * that match search text.
 */
using System.Collections.Specialized;

namespace CupObjects
{
    public class FilterObservableCollection<T> : ObservableCollectionEx<T>
    {
        private ObservableCollectionEx<T> _dataCollection;
        private Predicate<T> _filter;
        private Comparison<T>? _comparer;
        private FilterObservableCollectionRefreshHandler<T>? _beforeRefresh;
        private FilterObservableCollectionRefreshHandler<T>? _afterRefresh;
        /// <summary>
        /// filterRunning marks a pass in progress, restartFilter asks the running scan to start
        /// over on the same snapshot, and wasRefreshed marks a source change that needs a fresh
        /// snapshot.
        /// </summary>
        private volatile bool filterRunning = false;
        private volatile bool restartFilter = false;
        private volatile bool wasRefreshed = false;
        /// <summary>
        /// When false, Refresh copies the whole source without calling the predicate. Changing this
        /// value does not refresh by itself.
        /// </summary>
        private bool filterActive = true;

        public FilterObservableCollection(ObservableCollectionEx<T> data, Predicate<T> filter, Comparison<T>? sort = null)
        {
            _dataCollection = data;
            // From here on every change of the source triggers a Refresh of this collection.
            _dataCollection.CollectionChanged += _dataCollection_CollectionChanged;
            _filter = filter;
            _comparer = sort;
        }

        public event FilterObservableCollectionRefreshHandler<T> BeforeRefresh
        {
            add { _beforeRefresh += value; }
            remove { _beforeRefresh -= value; }
        }

        public event FilterObservableCollectionRefreshHandler<T> AfterRefresh
        {
            add { _afterRefresh += value; }
            remove { _afterRefresh -= value; }
        }

        private async void _dataCollection_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Set before calling Refresh so that a pass already running takes a new snapshot of
            // the source instead of finishing on the old one.
            wasRefreshed = true;
            await Refresh();
        }


        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public bool FilterActive
        {
            get
            {
                return filterActive;
            }
            set
            {
                filterActive = value;
            }
        }

        public async Task Refresh()
        {
            // A concurrent caller returns at once. The running pass sees restartFilter and scans
            // again, so the rebuild below happens only once, at the end of that pass.
            if (filterRunning)
            {
                restartFilter = true;
            }
            else
            {
                if (_beforeRefresh != null) _beforeRefresh(this);

                List<T> filtered = new List<T>();



                if (filterActive)
                {
                    filterRunning = true;
                    do
                    {
                        wasRefreshed = false;
                        filtered.Clear();
                        // The scan works on a copy, so the background task never enumerates the
                        // live source while it changes.
                        List<T> data = _dataCollection.ToList();

                        await Task.Factory.StartNew(() =>
                        {
                            do
                            {
                                // A restart requested during the previous scan throws away its
                                // partial result before the next scan begins.
                                if (restartFilter)
                                {
                                    filtered.Clear();
                                }
                                restartFilter = false;
                                foreach (T t in data)
                                {
                                    if (_filter(t)) filtered.Add(t);
                                    // Stops the scan early. The inner loop repeats it unless the
                                    // source also changed, in which case the outer loop starts
                                    // over from a new snapshot.
                                    if (restartFilter) break;
                                }
                            } while (restartFilter && !wasRefreshed);
                        });
                        // Changes or refresh calls that came after the last check start one more pass.
                    } while (wasRefreshed || restartFilter);
                    filterRunning = false;
                }
                else
                {
                    filtered = _dataCollection.ToList();
                }
                if (_comparer != null)
                {
                    // List.Sort is not stable, so items that compare equal may change order
                    // between refreshes.
                    filtered.Sort(_comparer);
                }
                // LargeUpdate stays true for the whole clear and refill and is reset before
                // AfterRefresh runs.
                LargeUpdate = true;
                Clear();
                foreach (T item in filtered)
                {
                    base.Add(item);
                }
                LargeUpdate = false;

                if (_afterRefresh != null) _afterRefresh(this);
            }
        }


        /// <summary>
        /// Alternatives are separated by '|' and words within an alternative by spaces. An
        /// alternative matches when every word occurs as a substring of the lowercased text, and
        /// the first matching alternative returns true. Example: "red car|blue" against "Blue
        /// bike": "red" is missing, so the first alternative fails, while "blue" is found, so the
        /// result is true. Blank searchWords returns true, and if every alternative is blank the
        /// result is false.
        /// </summary>
        public static bool SearchCompare(string searchWords, string text)
        {
            if (!string.IsNullOrWhiteSpace(searchWords))
            {
                string[] searchCombis = searchWords.Split('|');
                foreach (string searchCombi in searchCombis)
                {
                    if (!string.IsNullOrWhiteSpace(searchCombi))
                    {
                        var words = searchCombi.ToLower().Split(' ');
                        text = text.ToLower();
                        bool allFits = true;
                        foreach (var word in words)
                        {
                            if (!text.Contains(word))
                            {
                                allFits = false;
                                break;
                            }
                        }
                        if (allFits) return true;
                    }
                }
                return false;
            }
            return true;
        }
    }
}
