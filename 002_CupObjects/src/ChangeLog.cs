/*
 * Holds one audit record as a CupObject whose fields map to the ChangeLog table through TableName,
 * PrimaryKey and Columns. ObjType and Action are stored as plain ints, and ObjTypeEnum and
 * ActionType cast them to and from their enums for code and bindings. Each setter raises change
 * notifications, and setters that feed an enum view also notify that view. The enum views are kept
 * out of serialization, so only the int values are written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace CupObjects
{
    /// <summary>
    /// One log entry per change: who made it, when, to which object, and the serialized ChangeList
    /// in Changes.
    /// </summary>
    public class ChangeLog : CupObject
    {
        private int _ID;
        /// <summary>
        /// Nullable, so an entry can be stored with no customer.
        /// </summary>
        private int? _CustomerID;
        /// <summary>
        /// Holds a CupObjectTypes value as its int; ObjTypeEnum casts it back.
        /// </summary>
        private int _ObjType;
        private int _ObjID;

        private DateTime _ChangeDate;
        private int _UserID;
        private int _Action;  // The kind of operation, see ActionTypes.
        private String _Operation;  // Change details.
        private String _Changes;    // The list of changes.
        private String _ObjName;

        public static string TableName = "ChangeLog";
        public static string PrimaryKey = "ID";
        /// <summary>
        /// ObjName is not among the columns, so it is never stored in the table.
        /// </summary>
        public static List<String> Columns = new List<string>() { "ID", "CustomerID", "ObjType", "ObjID", 
        "ChangeDate", "UserID", "Action", "Operation", "Changes"};

        [IgnoreDataMember, XmlIgnore, JsonIgnore]
        public override CupObjectTypes ObjectType => CupObjectTypes.ChangeLog;

        public ChangeLog()
        {
            _Operation = "";
            _Changes = "";
            _ObjName = "";
            // Every new entry gets the current UTC time. Any value set afterwards replaces it.
            _ChangeDate = DateTime.UtcNow;
        }

        /// <summary>
        /// Copies every field, ID and ChangeDate included, so the copy keeps the source's timestamp
        /// rather than taking the current time as the default constructor does.
        /// </summary>
        public ChangeLog(ChangeLog o)
        {
            _ID = o._ID;
            _CustomerID = o._CustomerID;
            _ObjType = o._ObjType;
            _ObjID = o._ObjID;
            _ChangeDate = o._ChangeDate;
            _UserID = o._UserID;
            _Action = o._Action;
            _Operation = o._Operation;
            _Changes = o._Changes;
            _ObjName = o._ObjName;
        }

        public override int ID
        {
            get { return _ID; }
            set { _ID = value; OnPropertyChanged("ID"); }
        }

        public int? CustomerID
        {
            get => _CustomerID;
            set { _CustomerID = value; OnPropertyChanged("CustomerID"); }
        }

        public int ObjType
        {
            get => _ObjType;
            set { _ObjType = value; OnPropertyChanged("ObjType"); OnPropertyChanged("ObjTypeEnum"); }
        }

        /// <summary>
        /// Casting an int that matches no CupObjectTypes member gives that numeric value without an
        /// exception.
        /// </summary>
        [IgnoreDataMember, XmlIgnore, JsonIgnore]
        public CupObjectTypes ObjTypeEnum
        {
            get => (CupObjectTypes)_ObjType;
            set => ObjType = (int)value;
        }

        public int ObjID
        {
            get => _ObjID;
            set { _ObjID = value; OnPropertyChanged("ObjID"); }
        }

        public String ObjName
        {
            get => _ObjName;
            set { _ObjName = value; OnPropertyChanged("ObjName"); }
        }

        /// <summary>
        /// The setter stores the value as given, with no conversion to UTC, so callers must supply
        /// UTC to match the default.
        /// </summary>
        public DateTime ChangeDate
        {
            get => _ChangeDate;
            set { _ChangeDate = value; OnPropertyChanged("ChangeDate"); }
        }

        public int UserID
        {
            get => _UserID;
            set { _UserID = value; OnPropertyChanged("UserID"); }
        }

        public int Action
        {
            get => _Action;
            set { _Action = value; OnPropertyChanged("Action"); OnPropertyChanged("ActionType");  }
        }

        /// <summary>
        /// Reads Action through a cast, so any stored int comes back, even one outside ActionTypes.
        /// </summary>
        [IgnoreDataMember, XmlIgnore, JsonIgnore]
        public ActionTypes ActionType
        {
            get => (ActionTypes)_Action;
            // Setting Action already raises ActionType, so ActionType is raised twice here.
            set { Action = (int)value; OnPropertyChanged("ActionType"); }
        }
        public String Operation
        {
            get => _Operation;
            set { _Operation = value; OnPropertyChanged("Operation");}
        }

        /// <summary>
        /// Holds the ChangeList as text; ChangeList.FromXML or FromJSON reads it back, depending on
        /// which form was written.
        /// </summary>
        public String Changes
        {
            get => _Changes;
            set { _Changes = value; OnPropertyChanged("Changes"); }
        }
    }
}
