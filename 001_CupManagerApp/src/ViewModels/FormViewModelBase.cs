/*
 * Base for form view models that edit a single CupObject. Assigning FormItem notifies derived
 * classes through FormItemChanged and refreshes bindings to FormItem and CanSave. Closing the view
 * clears the item through the same path.
 */
using CommunityToolkit.Mvvm.Input;
using CupObjects;
using System.Windows.Input;

namespace CupManagerApp.ViewModels
{
    public abstract class FormViewModelBase<T> : ViewModelBase where T : CupObject
    {
        private T _FormItem;
        public T FormItem
        {
            get { return _FormItem; }
            // The hook runs before the notifications, so a derived class can update its own state
            // in FormItemChanged before bindings re-read FormItem and CanSave.
            set 
            {
                var oldValue = _FormItem;
                _FormItem = value;
                FormItemChanged(oldValue, value);
                OnPropertyChanged(nameof(FormItem));
                OnPropertyChanged(nameof(CanSave));
            }
        }

        protected virtual void FormItemChanged(T oldItem, T newItem)
        { }

        public FormViewModelBase() { }

        #region Commands
        public ICommand SaveCommand
        {
            // The command has no can-execute callback. CanSave is only a separately bound
            // property, and it is re-raised whenever FormItem is assigned.
            get { return new RelayCommand(SaveAction); }
        }
        public abstract void SaveAction();
        public virtual bool CanSave 
        {
            get 
            { 
                return true; 
            }
        }
        public override void CloseViewAction()
        {
            base.CloseViewAction();
            // Going through the property means FormItemChanged is called with a null newItem.
            FormItem = null;
        }
        #endregion
    }
}
