/*
 * Base for list screens. Items are loaded into DataList, and FilteredList shows those items
 * passing the derived class's DataFilter. Changing SearchText refreshes the filter, and changing
 * SelectedItem re-raises the Can* menu properties. Derived classes supply loading, filtering and
 * the add, edit and delete actions.
 */
using CommunityToolkit.Mvvm.Input;
using CupObjects;
using System.Windows.Input;

namespace CupManagerApp.ViewModels
{
    public abstract class ListViewModelBase<T> : ViewModelBase where T: CupObject
    {
        private ObservableCollectionEx<T> _DataList;
        public ObservableCollectionEx<T> DataList
        {
            get
            {
                return _DataList;
            }
        }

        /// <summary>
        /// Passed as a delegate to FilteredList in the constructor, and used again on each Refresh.
        /// Derived filters can read SearchText here.
        /// </summary>
        protected abstract bool DataFilter(T item);

        private FilterObservableCollection<T> _filteredList;
        public FilterObservableCollection<T> FilteredList
        {
            get
            {
                return _filteredList;
            }
        }

        private string _searchText = "";
        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                _searchText = value;
                OnPropertyChanged(nameof(SearchText)); 
                // The new text is stored before Refresh, so the filter sees the updated value.
                _filteredList.Refresh();
            }
        }

        private T _SelectedItem;
        public T SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                _SelectedItem = value;
                OnPropertyChanged("SelectedItem");
                UpdateMenu();
            }
        }

        /// <summary>
        /// Raises the three Can* properties so buttons re-query them. Overrides should call this
        /// base method if they keep these properties.
        /// </summary>
        protected virtual void UpdateMenu()
        {
            OnPropertyChanged(nameof(CanAddItem));
            OnPropertyChanged(nameof(CanDeleteItem));
            OnPropertyChanged(nameof(CanEditItem));
        }

        public ListViewModelBase()
        {
            _DataList = new ObservableCollectionEx<T>();
            // The filtered view wraps the same DataList instance. Derived classes should therefore
            // fill DataList rather than replace it.
            _filteredList = new FilterObservableCollection<T>(_DataList, DataFilter);
        }

        public abstract void LoadData();

        #region Commands
        public ICommand RefreshCommand
        {
            get { return new RelayCommand(RefreshAction); }
        }
        /// <summary>
        /// Refreshing is simply a reload, so whatever LoadData does on a repeat call is what
        /// Refresh does.
        /// </summary>
        public virtual void RefreshAction()
        {
            LoadData();
        }

        public ICommand AddItemCommand
        {
            get { return new RelayCommand(AddItemAction); }
        }
        public abstract void AddItemAction();
        public virtual bool CanAddItem
        {
            get
            {
                return true;
            }
        } 


        public ICommand EditItemCommand
        {
            get { return new RelayCommand(EditItemAction); }
        }
        public abstract void EditItemAction();
        /// <summary>
        /// Edit and delete need a selection, while add is always allowed by default.
        /// </summary>
        public virtual bool CanEditItem
        {
            get
            {
                return SelectedItem != null;
            }
        } 




        public ICommand DeleteItemCommand
        {
            get { return new RelayCommand(DeleteItemAction); }
        }
        public abstract void DeleteItemAction();
        public virtual bool CanDeleteItem
        {
            get
            {
                return SelectedItem != null;
            }
        }

        #endregion
    }
}
