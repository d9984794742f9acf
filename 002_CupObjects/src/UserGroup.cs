/*
 * The usual cycle is: copy a loaded UserGroup with the copy constructor, change rights or the name
 * through the properties, then call GetChanges with the copy to get the audit list. GetFullChanges
 * gives the same fields for a new group. Each setter stores the value and raises OnPropertyChanged
 * with its name. The date setters also notify the local-time view they feed. CreateDateLocal and
 * ModifyDateLocal convert to and from the stored UTC values and are left out of serialization.
 */
namespace CupObjects
{
    /// <summary>
    /// Group of users with its rights, with change notification for binding, field-level change
    /// lists for auditing, and the table and column names used for persistence. The four rights
    /// fields hold the flags of MemberRightsEnum, CompetitionRightsEnum, CupRightsEnum and
    /// FunctionalRightsEnum; IsAdmin grants everything.
    /// </summary>
    public class UserGroup : CupObject
    {
        private int _ID;
        private int? _CustomerID;
        /// <summary>
        /// Set to "" by the default constructor. The copy constructor takes whatever the source
        /// holds, null included.
        /// </summary>
        private string _Name;
        private bool _IsAdmin;
        /// <summary>
        /// Each rights field is a 64-bit mask. The change lists record the whole number, so any
        /// single flag change shows up as a different long value.
        /// </summary>
        private long _CupRights;
        private long _CompetitionRights;
        private long _MemberRights;
        private long _FunctionalRights;
        private DateTime _CreateDate;
        private int _CreatedBy;
        private DateTime _ModifyDate;
        private int _ModifiedBy;

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.UserGroup;
            }
        }

        /// <summary>
        /// The rights masks start at 0 and IsAdmin at false, so a new group holds no rights until
        /// they are set.
        /// </summary>
        public UserGroup()
        {
            _Name = "";
        }

        /// <summary>
        /// Copies every stored field, including the audit data, so the copy can serve as the old
        /// version for GetChanges.
        /// </summary>
        public UserGroup(UserGroup o) // copy-Constructor
        {
            // Assigns the fields directly, so no change notifications fire while the snapshot is
            // built.
            _ID = o._ID;
            _CustomerID = o._CustomerID;
            _Name = o._Name;
            _IsAdmin = o._IsAdmin;
            _CupRights = o._CupRights;
            _CompetitionRights = o._CompetitionRights;
            _MemberRights = o._MemberRights;
            _FunctionalRights = o._FunctionalRights;
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifiedBy = o._ModifiedBy;
            _ModifyDate = o._ModifyDate;
        }

        /// <summary>
        /// Lists current values for every persisted field except the audit fields.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList changes = new ChangeList();
            // ID appears here but not in GetChanges, where the row's identity is not compared.
            changes.Add<int>(nameof(ID), _ID);
            changes.Add<int?>(nameof(CustomerID), _CustomerID);
            changes.Add<string?>(nameof(Name), _Name);
            changes.Add<bool>(nameof(IsAdmin), _IsAdmin);
            changes.Add<long>(nameof(CupRights), _CupRights);
            changes.Add<long>(nameof(CompetitionRights), _CompetitionRights);
            changes.Add<long>(nameof(MemberRights), _MemberRights);
            changes.Add<long>(nameof(FunctionalRights), _FunctionalRights);
            return changes;
        }

        /// <summary>
        /// Compares against an earlier version. If oldVersion is not a UserGroup, the list stays
        /// empty.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList changes = new ChangeList();
            // A null oldVersion or one of another type fails the pattern match, which gives an
            // empty list.
            if (oldVersion is UserGroup old)
            {
                changes.Add<int?>(nameof(CustomerID), _CustomerID, old._CustomerID);
                changes.Add<string?>(nameof(Name), _Name, old._Name);
                changes.Add<bool>(nameof(IsAdmin), _IsAdmin, old._IsAdmin);
                // The four masks are compared as whole numbers. Example: old CupRights 5 and new 7
                // differ by one flag bit, and the entry shows 7 against 5.
                changes.Add<long>(nameof(CupRights), _CupRights, old._CupRights);
                changes.Add<long>(nameof(CompetitionRights), _CompetitionRights, old._CompetitionRights);
                changes.Add<long>(nameof(MemberRights), _MemberRights, old._MemberRights);
                changes.Add<long>(nameof(FunctionalRights), _FunctionalRights, old._FunctionalRights);
            }
            return changes;
        }

        public override int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value; OnPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Null for a group that belongs to no customer.
        /// </summary>
        public int? CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                _CustomerID = value; OnPropertyChanged("CustomerID");
            }
        }
        public string? Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value!; OnPropertyChanged("Name");
            }
        }
        public bool IsAdmin
        {
            get
            {
                return _IsAdmin;
            }
            set
            {
                // Only IsAdmin itself is notified. The rights masks keep their values and their
                // notifications are not raised.
                _IsAdmin = value; OnPropertyChanged("IsAdmin");
            }
        }
        public long CupRights
        {
            get
            {
                return _CupRights;
            }
            set
            {
                _CupRights = value; OnPropertyChanged("CupRights");
            }
        }
        public long CompetitionRights
        {
            get
            {
                return _CompetitionRights;
            }
            set
            {
                _CompetitionRights = value; OnPropertyChanged("CompetitionRights");
            }
        }
        public long MemberRights
        {
            get
            {
                return _MemberRights;
            }
            set
            {
                _MemberRights = value; OnPropertyChanged("MemberRights");
            }
        }
        public long FunctionalRights
        {
            get
            {
                return _FunctionalRights;
            }
            set
            {
                _FunctionalRights = value; OnPropertyChanged("FunctionalRights");
            }
        }

        public DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                // CreateDateLocal is computed from this field, so it is notified as well.
                _CreateDate = value; OnPropertyChanged("CreateDate"); OnPropertyChanged("CreateDateLocal");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public DateTime CreateDateLocal
        {
            get
            {
                // ToLocalTime leaves a value of Kind Local unchanged and treats Kind Unspecified
                // as UTC.
                return _CreateDate.ToLocalTime();
            }
            set
            {
                // Routing through CreateDate keeps the stored value in UTC and raises both
                // notifications.
                CreateDate = value.ToUniversalTime();
            }
        }

        public DateTime ModifyDate
        {
            get
            {
                return _ModifyDate;
            }
            set
            {
                // ModifyDateLocal reads this field, so its binding is refreshed here too.
                _ModifyDate = value; OnPropertyChanged("ModifyDate"); OnPropertyChanged("ModifyDateLocal");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public DateTime ModifyDateLocal
        {
            get
            {
                return _ModifyDate.ToLocalTime();
            }
            set
            {
                // A value of Kind Unspecified is taken as local time before it is converted and
                // stored through ModifyDate.
                ModifyDate = value.ToUniversalTime();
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
                _CreatedBy = value; OnPropertyChanged("CreatedBy");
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
                _ModifiedBy = value; OnPropertyChanged("ModifiedBy");
            }
        }

        /// <summary>
        /// Table and key names used for persistence. They are static and not read-only, so any code
        /// can reassign them.
        /// </summary>
        public static string TableName = "UserGroup";
        public static string PrimaryKey = "ID";
        /// <summary>
        /// Column names match property names.
        /// </summary>
        public static List<string> Columns = new List<string>
            {
                "ID", "CustomerID", "Name", "IsAdmin", "CupRights", "CompetitionRights", "MemberRights",
                "FunctionalRights", "CreateDate", "CreatedBy", "ModifyDate", "ModifiedBy"
            };
    }
}
