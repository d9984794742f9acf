using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace CupObjects
{
    /// <summary>
    /// Base of every stored record: change notification, the ID and type every record has, and
    /// the change lists the change log is built from.
    /// </summary>
    public abstract class CupObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public abstract int ID { get; set; }

        [IgnoreDataMember, XmlIgnore, JsonIgnore]
        public abstract CupObjectTypes ObjectType { get; }

        [IgnoreDataMember, XmlIgnore, JsonIgnore]
        public bool IsNewObject => ID == 0;

        public virtual ChangeList GetChanges(CupObject oldVersion)
        {
            return new ChangeList();
        }

        public virtual ChangeList GetFullChanges()
        {
            return new ChangeList();
        }
    }
}
