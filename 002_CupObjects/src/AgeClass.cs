using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace CupObjects
{
    public class AgeClass : CupObject
    {
        private int _ID;
        private int _CustomerID;
        private string _Name;
        private string _Description;
        private int _StartAge;
        private int? _MaxAge;
        private bool _ByYearOfBirth;

        private DateTime _CreateDate;
        private DateTime _ModifyDate;
        private int _CreatedBy;
        private int _ModifiedBy;

        public static string TableName = "AgeClass";
        public static string PrimaryKey = "ID";
        public static List<String> Columns = new List<string>()
        {
            "ID", "CustomerID", "Name", "Description", "StartAge", "MaxAge", "ByYearOfBirth",
            "CreateDate", "ModifyDate", "CreatedBy", "ModifiedBy"
        };

        [IgnoreDataMember, XmlIgnore, JsonIgnore]
        public override CupObjectTypes ObjectType => CupObjectTypes.AgeClass;

        public AgeClass()
        {
            _Name = "";
            _Description = "";
        }

        /// <summary>
        /// Copies every field, audit columns included, so the copy can serve as the old version for
        /// GetChanges.
        /// </summary>
        public AgeClass(AgeClass o)
        {
            _ID = o._ID;
            _CustomerID = o._CustomerID;
            _Name = o._Name;
            _Description = o._Description;
            _StartAge = o._StartAge;
            _MaxAge = o._MaxAge;
            _ByYearOfBirth = o._ByYearOfBirth;
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifiedBy = o._ModifiedBy;
            _ModifyDate = o._ModifyDate;
        }
        /// <summary>
        /// Compares with an older version and records only the fields that differ. ID and the audit
        /// columns are left out. When oldVersion is not an AgeClass, the list comes back empty.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList changes = new ChangeList();
            AgeClass o = oldVersion as AgeClass;
            if (o != null)
            {
                changes.Add("CustomerID", _CustomerID, o._CustomerID);
                changes.Add("Name", _Name, o._Name);
                changes.Add("Description", _Description, o._Description);
                changes.Add("StartAge", _StartAge, o._StartAge);
                changes.Add("MaxAge", _MaxAge, o._MaxAge);
                changes.Add("ByYearOfBirth", _ByYearOfBirth, o._ByYearOfBirth);}
            return changes;
        }

        /// <summary>
        /// Records every content field with no old value. Each entry's OldValue becomes NULL,
        /// because Add only skips when an old value is present and equal.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList changes = new ChangeList();
            changes.Add("ID", _ID);
            changes.Add("CustomerID", _CustomerID);
            changes.Add("Name", _Name);
            changes.Add("Description", _Description);
            changes.Add("StartAge", _StartAge);
            changes.Add("MaxAge", _MaxAge);
            changes.Add("ByYearOfBirth", _ByYearOfBirth);
            return changes;
        }

        // **** Properties ****

        public override int ID
        {
            get { return _ID; }
            set { _ID = value; OnPropertyChanged("ID");}
        }

        public int CustomerID
        {
            get => _CustomerID;
            set { _CustomerID = value; OnPropertyChanged("CustomerID"); }
        }

        public string Name
        {
            get => _Name;
            set { _Name = value; OnPropertyChanged("Name"); }
        }

        public string Description
        {
            get => _Description;
            set { _Description = value; OnPropertyChanged("Description"); }
        }

        public int StartAge
        {
            get => _StartAge;
            set { _StartAge = value; OnPropertyChanged("StartAge"); }
        }

        public int? MaxAge
        {
            get => _MaxAge;
            set { _MaxAge = value; OnPropertyChanged("MaxAge"); }
        }

        public bool ByYearOfBirth
        {
            get => _ByYearOfBirth;
            set { _ByYearOfBirth = value; OnPropertyChanged("ByYearOfBirth"); }
        }

        /// <summary>
        /// Returns the earliest birth date allowed on the given date. Returns null when MaxAge is
        /// null, meaning there is no upper age limit and so no lower birth date bound.
        /// </summary>
        public DateTime? GetMinBirth(DateTime date)
        {
            if(MaxAge == null)
            {
                return null;
            }
            // By year of birth, only the year counts: with date 2024-06-15 and MaxAge 12 the bound
            // is 2012-01-01, whatever the month and day.
            if (ByYearOfBirth)
            {
                return new DateTime(date.Year - MaxAge.Value, 1, 1, 0, 0, 0, DateTimeKind.Local);
            }
            // Otherwise the bound is exact to the day and reaches one extra year back, so a person
            // still counts at MaxAge until the day before the next birthday. With date 2024-06-15
            // and MaxAge 12 the bound is 2011-06-15. The time of day is dropped, and 29 February
            // becomes 28 February when the target year is not a leap year.
            return DateTime.SpecifyKind(date.Date.AddYears(-MaxAge.Value - 1), DateTimeKind.Local);
        }

        /// <summary>
        /// Returns the latest birth date allowed on the given date, from StartAge. Unlike
        /// GetMinBirth this bound always exists.
        /// </summary>
        public DateTime GetMaxBirth(DateTime date)
        {
            if (ByYearOfBirth)
            {
                // With date 2024-06-15 and StartAge 10 the bound is 2014-12-31, so everyone born
                // in 2014 qualifies.
                return new DateTime(date.Year - StartAge, 12, 31, 0, 0, 0, DateTimeKind.Local);
            }
            // AddYears keeps the time of day and moves 29 February to 28 February in a non-leap
            // year. With date 2024-06-15 and StartAge 10 the bound is 2014-06-15.
            return date.AddYears(-StartAge);
        }
        

        #region Database Columns
        public DateTime CreateDate 
        { 
            get => _CreateDate;
            set { _CreateDate = value; OnPropertyChanged("CreateDate"); OnPropertyChanged("CreateDateLocal"); } 
        }

        /// <summary>
        /// Stored dates are kept in UTC. This view converts them to local time both ways and is
        /// kept out of serialization so only the UTC value is stored.
        /// </summary>
        [IgnoreDataMember, XmlIgnore, JsonIgnore]
        public DateTime CreateDateLocal
        {
            get => _CreateDate.ToLocalTime();
            set { CreateDate = value.ToUniversalTime(); }
        }

        public DateTime ModifyDate
        {
            get => _ModifyDate;
            set { _ModifyDate = value; OnPropertyChanged("ModifyDate"); OnPropertyChanged("ModifyDateLocal"); }
        }

        [IgnoreDataMember, XmlIgnore, JsonIgnore]
        public DateTime ModifyDateLocal
        {
            get => _ModifyDate.ToLocalTime();
            set { ModifyDate = value.ToUniversalTime(); }
        }

        public int CreatedBy
        {
            get => _CreatedBy;
            set { _CreatedBy = value; OnPropertyChanged("CreatedBy"); }
        }
        public int ModifiedBy
        {
            get => _ModifiedBy;
            set { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); }
        }
        #endregion
    }

    [JsonSerializable(typeof(ChangeItem), GenerationMode = JsonSourceGenerationMode.Serialization)] public class ChangeItem
    {
        /// <summary>
        /// Marker written in place of a missing value, so a missing value stays distinct from an
        /// empty string in the stored text.
        /// </summary>
        public const String NULL = "?NULL?";

        [XmlAttribute]
        public String Name { get; set; }
        [XmlAttribute]
        public String OldValue { get; set; }
        [XmlAttribute]
        public String Value { get; set; }

        public ChangeItem() { }
        public ChangeItem(String name, String value, String oldValue)
        {
            Name = name;
            Value = (value == null ? NULL : value);
            OldValue = (oldValue == null ? NULL : oldValue);
        }
        public ChangeItem(String name, int value, int? oldValue)
        {
            Name = name;
            Value = value.ToString();
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, uint value, uint? oldValue)
        {
            Name = name;
            Value = value.ToString();
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, long value, long? oldValue)
        {
            Name = name;
            Value = value.ToString();
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        /// <summary>
        /// F3 rounds to three decimals using the current culture. Two different values can
        /// therefore be recorded with the same text, for example 1.0004 and 1.0001 both become
        /// 1.000.
        /// </summary>
        public ChangeItem(String name, double value, double? oldValue)
        {
            Name = name;
            Value = value.ToString("F3");
            OldValue = oldValue.HasValue ? oldValue.Value.ToString("F3") : NULL;
        }
        public ChangeItem(String name, bool value, bool? oldValue)
        {
            Name = name;
            Value = (value ? "true" : "false");
            OldValue = oldValue.HasValue ? (oldValue.Value ? "true" : "false") : NULL;
        }
        public ChangeItem(String name, bool? value, bool? oldValue)
        {
            Name = name;
            Value = value.HasValue ? (value.Value ? "true" : "false") : NULL;
            OldValue = oldValue.HasValue ? (oldValue.Value ? "true" : "false") : NULL;
        }
        /// <summary>
        /// Only whole seconds are kept, and the DateTimeKind is not written.
        /// </summary>
        public ChangeItem(String name, DateTime value, DateTime? oldValue)
        {
            Name = name;
            Value = value.ToString("yyyy-MM-dd HH:mm:ss");
            OldValue = oldValue.HasValue ? oldValue.Value.ToString("yyyy-MM-dd HH:mm:ss") : NULL;
        }
        public ChangeItem(String name, int? value, int? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString() : NULL;
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, uint? value, uint? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString() : NULL;
            OldValue = oldValue.HasValue? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, long? value, long? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString() : NULL;
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, double? value, double? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString("F3") : NULL;
            OldValue = oldValue.HasValue ? oldValue.Value.ToString("F3") : NULL;
        }
        public ChangeItem(String name, DateTime? value, DateTime? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString("yyyy-MM-dd HH:mm:ss") : NULL;
            OldValue = oldValue.HasValue ? oldValue.Value.ToString("yyyy-MM-dd HH:mm:ss") : NULL;
        }
    }

    [JsonSerializable(typeof(SubObjectChange), GenerationMode = JsonSourceGenerationMode.Serialization)] public class SubObjectChange
    {

        [XmlArrayItem("Item")]
        public ChangeList Changes { get; set; } = new ChangeList();

        public SubObjectChange() { }
        /// <summary>
        /// Takes the type and ID of obj at the time of the call. A later change to obj.ID is not
        /// reflected.
        /// </summary>
        public SubObjectChange(String memberName, CupObject obj, SubObjectChangeTypes typ)
        {
            MemberName = memberName;
            ObjTypeEnum = obj.ObjectType;
            ObjID = obj.ID;
            Type = typ;
        }
        [XmlAttribute] public SubObjectChangeTypes Type { get; set; }
        /// <summary>
        /// The type is stored as a plain int so that XML and JSON stay numeric. ObjTypeEnum is only
        /// a typed view on it.
        /// </summary>
        public int ObjType { get; set; }
        [XmlIgnore] public CupObjectTypes ObjTypeEnum { get => (CupObjectTypes)ObjType; set => ObjType = (int)value; }
        public int ObjID { get; set; }
        [XmlAttribute] public String MemberName { get; set; }
    }

    [JsonSerializable(typeof(ChangeList), GenerationMode = JsonSourceGenerationMode.Serialization)] public class ChangeList
    {

        private List<ChangeItem> items = new List<ChangeItem>();

        private List<SubObjectChange> subObjectChanges = new List<SubObjectChange>();

        public ChangeList() { }

        [XmlArrayItem("Item")]
        public List<ChangeItem> Items { get => items; set => items = value; }
        
        public List<SubObjectChange> SubObjects { get => subObjectChanges; set => subObjectChanges = value; }

        /// <summary>
        /// A sub-object entry with neither field changes nor nested sub-object changes is dropped,
        /// so the log holds only real changes.
        /// </summary>
        public void AddSub(SubObjectChange change)
        {
            if (change.Changes.Items.Count == 0 && change.Changes.SubObjects.Count == 0)
            {
                return;
            }
            SubObjects.Add(change);
        }
        /// <summary>
        /// Skips the entry when both values are null or both are equal. When only one side is null,
        /// the entry is kept.
        /// </summary>
        public void Add(String name, String value, String oldValue = null)
        {
            if (oldValue == null && value == null || (oldValue != null && value != null && value == oldValue))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        /// <summary>
        /// When oldValue is null, the value is always recorded. GetFullChanges relies on this.
        /// </summary>
        public void Add(String name, int value, int? oldValue = null)
        {
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, uint value, uint? oldValue = null)
        {
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }

        public void Add(String name, long value, long? oldValue = null)
        {
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        /// <summary>
        /// Exact floating point comparison is used here, so values that differ only beyond three
        /// decimals are still recorded, even though they print the same text.
        /// </summary>
        public void Add(String name, double value, double? oldValue = null)
        {
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, bool value, bool? oldValue = null)
        {
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, DateTime value, DateTime? oldValue = null)
        {
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        /// <summary>
        /// For nullable values, a change from null to a value or from a value to null is recorded.
        /// Only null-to-null and equal values are skipped.
        /// </summary>
        public void Add(String name, bool? value, bool? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, int? value, int? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, uint? value, uint? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }

        public void Add(String name, long? value, long? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, double? value, double? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, DateTime? value, DateTime? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }

        /// <summary>
        /// Typed forms: without an old value the value is always recorded, with one only when the
        /// two differ. Values are written as the typed overloads above write them.
        /// </summary>
        public void Add<T>(String name, T value)
        {
            items.Add(new ChangeItem(name, ToText(value), null));
        }
        public void Add<T>(String name, T value, T oldValue)
        {
            if (EqualityComparer<T>.Default.Equals(value, oldValue))
            {
                return;
            }
            items.Add(new ChangeItem(name, ToText(value), ToText(oldValue)));
        }
        private static String ToText<T>(T value)
        {
            switch (value)
            {
                case null: return null;
                case bool b: return b ? "true" : "false";
                case double d: return d.ToString("F3");
                case DateTime t: return t.ToString("yyyy-MM-dd HH:mm:ss");
                default: return value.ToString();
            }
        }

        /// <summary>
        /// Serializes to a UTF-8 string. The XML declaration states UTF-8, and the string can keep
        /// a leading byte order mark.
        /// </summary>
        public String ToXML()
        {
            Stream stream = new MemoryStream();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ChangeList));
                serializer.Serialize(stream, this);
                return Encoding.UTF8.GetString(((MemoryStream)stream).ToArray());
            }
            finally
            {
                stream.Dispose();
            }
        }

        /// <summary>
        /// A null xml throws in GetBytes. Malformed XML throws from Deserialize, and the stream is
        /// disposed either way.
        /// </summary>
        public static ChangeList FromXML(String xml)
        {
            ChangeList values = null;
            Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml));
            try
            {
                stream.Position = 0;
                XmlSerializer serializer = new XmlSerializer(typeof(ChangeList));
                values = (ChangeList)serializer.Deserialize(stream);
            }
            finally
            {
                stream.Dispose();
            }
            return values;
        }

        /// <summary>
        /// Uses reflection-based default options. Property names are kept as declared, so FromJSON
        /// reads them back without extra options.
        /// </summary>
        public String ToJSON()
        {
            return System.Text.Json.JsonSerializer.Serialize(this, typeof(ChangeList), System.Text.Json.JsonSerializerOptions.Default);
        }

        public static ChangeList FromJSON(String json)
        {
            return System.Text.Json.JsonSerializer.Deserialize<ChangeList>(json);
        }
    }

    /// <summary>
    /// One log entry per change: who made it, when, to which object, and the serialized ChangeList
    /// in Changes.
    /// </summary>
    public class ChangeLog : CupObject
    {
        private int _ID;
        private int? _CustomerID;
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

        public String Changes
        {
            get => _Changes;
            set { _Changes = value; OnPropertyChanged("Changes"); }
        }
    }
}
