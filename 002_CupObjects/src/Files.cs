/*
 * Holds one stored file record: its owning customer, the folder and name it sits under, a one-byte
 * state, its size in bytes and who created and changed it when. Every setter stores the value and
 * then raises OnPropertyChanged with the property's name, so bound views see each edit. The copy
 * constructor takes a snapshot. GetChanges later compares the current object with that snapshot to
 * build an audit list, and GetFullChanges lists the values of a new record. The static TableName,
 * PrimaryKey and Columns give the table layout for persistence.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CupObjects
{
    public class Files : CupObject
    {
        private int _ID;
        private int _CustomerID;
        private string _Folder = "";
        private string _Filename = "";
        /// <summary>
        /// Full path of the file. Columns lists it, but the serializer attributes on the FilePath
        /// property leave it out of JSON, XML and data-contract output.
        /// </summary>
        private string _FilePath = "";

        /// <summary>
        /// Raw state code. The change lists widen it to int.
        /// </summary>
        private byte _State;
        private long _Length;
        private DateTime _Created;
        private DateTime _Modified;
        private int _CreatedBy;
        private int _ModifiedBy;

        /// <summary>
        /// The type tag comes from the class itself, so all three serializers skip it and it needs
        /// no setter.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.Files;
            }
        }
        public Files() { _Folder = ""; _Filename = ""; _FilePath = ""; }
        /// <summary>
        /// Copies all eleven backing fields directly, so no change notifications fire. The copy can
        /// then serve as the oldVersion passed to GetChanges.
        /// </summary>
        public Files(Files f)
        {
            _ID = f._ID;
            _CustomerID = f._CustomerID;
            _Folder = f._Folder;
            _Filename = f._Filename;
            _FilePath = f._FilePath;
            _State = f._State;
            _Length = f._Length;
            _Created = f._Created;
            _Modified = f._Modified;
            _CreatedBy = f._CreatedBy;
            _ModifiedBy = f._ModifiedBy;
        }

        /// <summary>
        /// Lists ID, CustomerID, Folder, Filename, State and Length. FilePath and the four audit
        /// fields (Created, Modified, CreatedBy, ModifiedBy) are not part of it.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList cl = new ChangeList();
            cl.Add("ID", _ID);
            cl.Add("CustomerID", _CustomerID);
            cl.Add("Folder", _Folder);
            cl.Add("Filename", _Filename);
            // The byte is cast to int before it is added, so State appears as an int in the list,
            // the same as in GetChanges.
            cl.Add("State", (int) _State);
            cl.Add("Length", _Length);
            return cl;
        }

        /// <summary>
        /// Pairs each current value with the old one for the same five fields as GetFullChanges,
        /// minus ID. If oldVersion is null or not a Files object, the as-cast gives null and an
        /// empty list comes back.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList cl = new ChangeList();
            Files? o = oldVersion as Files;
            if (o != null)
            {
                cl.Add("CustomerID", _CustomerID, o._CustomerID);
                cl.Add("Folder", _Folder, o._Folder);
                cl.Add("Filename", _Filename, o._Filename);
                cl.Add("State", (int)_State, (int)o._State);
                cl.Add("Length", _Length, o._Length);
            }
            return cl;
        }

        public override int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
                OnPropertyChanged(nameof(ID));
            }
        }

        public int CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(nameof(CustomerID));
            }
        }
        public string Folder
        {
            get
            {
                return _Folder;
            }
            set
            {
                _Folder = value;
                OnPropertyChanged(nameof(Folder));
            }

        }
        public string Filename
        {
            get
            {
                return _Filename;
            }
            set
            {
                _Filename = value;
                OnPropertyChanged(nameof(Filename));
            }

        }
        /// <summary>
        /// The setter still raises a change notification, so a bound view updates even though the
        /// value never leaves the process through serialization.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string FilePath
        {
            get
            {
                return _FilePath;
            }
            set
            {
                _FilePath = value;
                OnPropertyChanged(nameof(FilePath));
            }

        }
        public byte State
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
                OnPropertyChanged(nameof(State));
            }
        }
        public long Length
        {
            get
            {
                return _Length;
            }
            set
            {
                _Length = value;
                OnPropertyChanged(nameof(Length));
            }
        }

        public DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                _Created = value;
                OnPropertyChanged(nameof(Created));
            }
        }
        public DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                _Modified = value;
                OnPropertyChanged(nameof(Modified));
            }
        }
        public int CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                _CreatedBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }
        public int ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                _ModifiedBy = value;
                OnPropertyChanged(nameof(ModifiedBy));
            }
        }

        /// <summary>
        /// Column names match the property names one to one and follow the order of the backing
        /// fields.
        /// </summary>
        public static string TableName = "Files";
        public static string PrimaryKey = "ID";
        public static List<string> Columns = new List<string> { "ID", "CustomerID", "Folder", "Filename", "FilePath", "State", "Length", "Created", "Modified", "CreatedBy", "ModifiedBy" };
    }
}
