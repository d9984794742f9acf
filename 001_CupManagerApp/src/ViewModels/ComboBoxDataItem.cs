using System.Collections.ObjectModel;
using System.Linq;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// One choice of a combo box: a key and the text shown for it.
    /// </summary>
    public class ComboBoxDataItem
    {
        public string Key { get; }
        public string Value { get; }
        public int KeyAsInt => int.Parse(Key);

        public ComboBoxDataItem(string key, string text)
        {
            Key = key;
            Value = text;
        }

        public ComboBoxDataItem(int key, string text) : this(key.ToString(), text)
        {
        }

        public override string ToString() => Value;
    }

    public class ComboBoxDataItems : ObservableCollection<ComboBoxDataItem>
    {
        public void Add(string key, string text)
        {
            Add(new ComboBoxDataItem(key, text));
        }

        /// <summary>
        /// Null when no item has the key.
        /// </summary>
        public ComboBoxDataItem GetItem(string key)
        {
            return this.FirstOrDefault(a => a.Key == key);
        }

        public ComboBoxDataItem GetItem(int key)
        {
            return GetItem(key.ToString());
        }
    }
}
