/*
 * An age-class record that belongs to a customer. It holds a start age, an optional maximum age
 * and a flag that chooses whole-year or exact-day matching, and helpers that turn those ages into
 * a birth-date window for a given date. Static table name, key and column list describe its stored
 * row, and GetChanges and GetFullChanges build ChangeList entries from the fields. Each setter
 * raises OnPropertyChanged with its own name. Create and modify dates also have local-time
 * companions that are not serialized and write back through the stored property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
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

        /// <summary>
        /// Name and Description start empty instead of null; the other fields keep defaults: zero,
        /// null MaxAge, false and DateTime.MinValue.
        /// </summary>
        public AgeClass()
        {
            _Name = "";
            _Description = "";
        }

        /// <summary>
        /// Copies every field, audit fields included, straight into the backing fields, so no
        /// change notifications fire; o must not be null.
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
        /// Pairs each current value with the one in oldVersion, skipping ID and audit fields. A
        /// null or non-AgeClass argument makes the as-cast yield null, and an empty list is
        /// returned.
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
        /// Records only current values, ID included, for every business field; the audit fields are
        /// left out.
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
        /// Earliest birth date still inside the class on date. A null MaxAge means no lower bound,
        /// so null is returned.
        /// </summary>
        public DateTime? GetMinBirth(DateTime date)
        {
            if(MaxAge == null)
            {
                return null;
            }
            if (ByYearOfBirth)
            {
                // Year mode starts on 1 January of date.Year - MaxAge; with date 2024-06-15 and
                // MaxAge 12 that is 2012-01-01.
                return new DateTime(date.Year - MaxAge.Value, 1, 1, 0, 0, 0, DateTimeKind.Local);
            }
            // Otherwise the bound is exact to the day and reaches one extra year back, so a person
            // still counts at MaxAge until the day before the next birthday. With date 2024-06-15
            // and MaxAge 12 the bound is 2011-06-15. The time of day is dropped, and 29 February
            // becomes 28 February when the target year is not a leap year.
            return DateTime.SpecifyKind(date.Date.AddYears(-MaxAge.Value - 1), DateTimeKind.Local);
        }

        /// <summary>
        /// Latest birth date allowed, so a person must have reached StartAge; unlike GetMinBirth
        /// this never returns null.
        /// </summary>
        public DateTime GetMaxBirth(DateTime date)
        {
            if (ByYearOfBirth)
            {
                // With date 2024-06-15 and StartAge 10 the bound is 2014-12-31, so everyone born
                // in 2014 qualifies.
                return new DateTime(date.Year - StartAge, 12, 31, 0, 0, 0, DateTimeKind.Local);
            }
            // Exact mode keeps date's time of day and Kind, unlike GetMinBirth. With 2024-06-15
            // and StartAge 10 the bound is 2014-06-15.
            return date.AddYears(-StartAge);
        }
        

        #region Database Columns
        public DateTime CreateDate 
        { 
            get => _CreateDate;
            // CreateDateLocal reads the same field, so it is notified as well.
            set { _CreateDate = value; OnPropertyChanged("CreateDate"); OnPropertyChanged("CreateDateLocal"); } 
        }

        /// <summary>
        /// Kept out of data-contract, XML and JSON output, so only CreateDate is stored.
        /// </summary>
        [IgnoreDataMember, XmlIgnore, JsonIgnore]
        public DateTime CreateDateLocal
        {
            // ToLocalTime treats an Unspecified Kind as UTC and returns a Local value unchanged.
            get => _CreateDate.ToLocalTime();
            // Going through CreateDate raises both notifications.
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
            // Like CreateDateLocal, the value is converted to UTC and passed through ModifyDate so
            // both notices fire.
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
}
