/*
 * The usual cycle is: copy a loaded User with the copy constructor, edit the original through its
 * properties, then call GetChanges with the copy to get the audit list. GetFullChanges describes a
 * new user in the same terms. Active, LastLoginLocal, GenderType, CreateDateLocal and
 * ModifyDateLocal are views computed from stored fields and are left out of serialization. Each
 * setter of a stored field also notifies its view, so bindings to either stay current. The UTC
 * values are stored, and the local-time views convert on each read or write.
 */
namespace CupObjects
{
    /// <summary>
    /// Login account of the program with change notification for binding, field-level change
    /// lists for auditing, and the table and column names used for persistence. Groups holds the
    /// IDs of the user's groups.
    /// </summary>
    public class User : CupObject
    {
        private int _ID;
        private int? _CustomerID;
        private bool _Disable;
        /// <summary>
        /// The default constructor sets Username, Email, Password, Name and FirstName to "".
        /// ActivationCode, CustomerID, LastLogin and Image stay null.
        /// </summary>
        private string _Username;
        private string _Email;
        private string _Password;
        private string _ActivationCode;
        private DateTime? _LastLogin;
        private int _Gender;
        private string _Name;
        private string _FirstName;
        private int? _Image;
        /// <summary>
        /// Stays null only if a null list is assigned to Groups. The copy constructor and
        /// GroupsText both handle that case.
        /// </summary>
        private List<int> _Groups;
        private DateTime _CreateDate;
        private int _CreatedBy;
        private DateTime _ModifyDate;
        private int _ModifiedBy;

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.User;
            }
        }

        /// <summary>
        /// Groups starts as an empty list, so GroupsText gives "" rather than null for a new user.
        /// </summary>
        public User()
        {
            _Username = "";
            _Email = "";
            _Password = "";
            _Name = "";
            _FirstName = "";
            _Groups = new List<int>();
        }

        /// <summary>
        /// Copies every stored field, including password, last login and audit data, so the copy
        /// can serve as the old version for GetChanges. The group list is copied, not shared.
        /// </summary>
        public User(User o) // copy-Constructor
        {
            _ID = o._ID;
            _CustomerID = o._CustomerID;
            _Disable = o._Disable;
            _Username = o._Username;
            _Email = o._Email;
            _Password = o._Password;
            _ActivationCode = o._ActivationCode;
            _LastLogin = o._LastLogin;
            _Gender = o._Gender;
            _Name = o._Name;
            _FirstName = o._FirstName;
            _Image = o._Image;
            // A null list stays null. Otherwise the copy gets its own list, so later edits to this
            // user's Groups do not change the snapshot.
            _Groups = o._Groups == null ? null : new List<int>(o._Groups);
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifiedBy = o._ModifiedBy;
            _ModifyDate = o._ModifyDate;
        }

        /// <summary>
        /// Lists current values for every persisted field except Password, LastLogin and the audit
        /// fields, so a full dump never carries the password. Groups are written as their IDs
        /// joined with ",".
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList changes = new ChangeList();
            // Each entry is keyed by nameof, so renaming a property also renames its key in the
            // list.
            changes.Add<int>(nameof(ID), _ID);
            changes.Add<int?>(nameof(CustomerID), _CustomerID);
            changes.Add<bool>(nameof(Disable), _Disable);
            changes.Add<string?>(nameof(Username), _Username);
            changes.Add<string?>(nameof(Email), _Email);
            changes.Add<string?>(nameof(ActivationCode), _ActivationCode);
            changes.Add<int>(nameof(Gender), _Gender);
            changes.Add<string?>(nameof(Name), _Name);
            changes.Add<string?>(nameof(FirstName), _FirstName);
            changes.Add<int?>(nameof(Image), _Image);
            // For groups [3, 7] this writes "3,7". An empty list gives "" and a null list gives
            // null.
            changes.Add<string?>(nameof(Groups), GroupsText(_Groups));
            return changes;
        }

        /// <summary>
        /// Compares against an earlier version. A password change is logged only as "set", never
        /// with the values. If oldVersion is not a User, the list stays empty.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList changes = new ChangeList();
            // A null oldVersion also fails the type test, which gives an empty list.
            if (oldVersion is User old)
            {
                changes.Add<int?>(nameof(CustomerID), _CustomerID, old._CustomerID);
                changes.Add<bool>(nameof(Disable), _Disable, old._Disable);
                changes.Add<string?>(nameof(Username), _Username, old._Username);
                changes.Add<string?>(nameof(Email), _Email, old._Email);
                // The string comparison is by value and is case-sensitive. Going from null to ""
                // also counts as a change and is logged as "set".
                if (_Password != old._Password)
                {
                    changes.Add<string?>(nameof(Password), "set", "");
                }
                changes.Add<string?>(nameof(ActivationCode), _ActivationCode, old._ActivationCode);
                changes.Add<int>(nameof(Gender), _Gender, old._Gender);
                changes.Add<string?>(nameof(Name), _Name, old._Name);
                changes.Add<string?>(nameof(FirstName), _FirstName, old._FirstName);
                changes.Add<int?>(nameof(Image), _Image, old._Image);
                // Because the comparison is on joined text, the same groups in another order
                // differ: [7, 3] gives "7,3", not "3,7", so a reordering shows up as a change.
                changes.Add<string?>(nameof(Groups), GroupsText(_Groups), GroupsText(old._Groups));
            }
            return changes;
        }

        /// <summary>
        /// Builds the comma-joined text that both change lists use for Groups, keeping a null list
        /// as null.
        /// </summary>
        private static string GroupsText(List<int> groups)
        {
            return groups == null ? null : string.Join(",", groups);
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
        /// Null for a user that belongs to no customer.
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
        public bool Disable
        {
            get
            {
                return _Disable;
            }
            set
            {
                // Active is computed from _Disable, so its binding needs its own notification
                // here.
                _Disable = value; OnPropertyChanged("Disable"); OnPropertyChanged("Active");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public bool Active
        {
            get
            {
                return !_Disable;
            }
            set
            {
                // Goes through Disable, so setting Active raises both the Disable and Active
                // notifications. Example: Active = true stores _Disable = false.
                Disable = !value;
            }
        }

        public string? Username
        {
            get
            {
                return _Username;
            }
            set
            {
                // The ! only silences the nullable warning, so a null passed in is stored as is.
                _Username = value!; OnPropertyChanged("Username");
            }
        }
        public string? Email
        {
            get
            {
                return _Email;
            }
            set
            {
                _Email = value!; OnPropertyChanged("Email");
            }
        }
        public string? Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value!; OnPropertyChanged("Password");
            }
        }
        public string? ActivationCode
        {
            get
            {
                return _ActivationCode;
            }
            set
            {
                _ActivationCode = value!; OnPropertyChanged("ActivationCode");
            }
        }
        public DateTime? LastLogin
        {
            get
            {
                return _LastLogin;
            }
            set
            {
                // LastLoginLocal has no field of its own, so it is notified here together with
                // LastLogin.
                _LastLogin = value; OnPropertyChanged("LastLogin"); OnPropertyChanged("LastLoginLocal");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public DateTime? LastLoginLocal
        {
            get
            {
                // A user who never logged in keeps null here rather than getting a default date.
                if (!_LastLogin.HasValue) return null;
                // ToLocalTime leaves a value of Kind Local unchanged, and treats Kind Unspecified
                // as UTC.
                return _LastLogin.Value.ToLocalTime();
            }
        }
        public int Gender
        {
            get
            {
                return _Gender;
            }
            set
            {
                // GenderType reads the same field, so it is notified along with Gender.
                _Gender = value; OnPropertyChanged("Gender"); OnPropertyChanged("GenderType");
            }
        }
        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public GenderTypes GenderType
        {
            // The cast does not validate, so a stored int with no matching GenderTypes member
            // passes through as that number.
            get => (GenderTypes)_Gender;
            set => Gender = (int)value;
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
        public string? FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                _FirstName = value!; OnPropertyChanged("FirstName");
            }
        }
        /// <summary>
        /// Image ID
        /// </summary>
        public int? Image
        {
            get
            {
                return _Image;
            }
            set
            {
                _Image = value; OnPropertyChanged("Image");
            }
        }
        /// <summary>
        /// IDs of the user groups the user belongs to.
        /// </summary>
        public List<int> Groups
        {
            get
            {
                return _Groups;
            }
            set
            {
                _Groups = value; OnPropertyChanged("Groups");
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
                _CreateDate = value; OnPropertyChanged("CreateDate"); OnPropertyChanged("CreateDateLocal");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public DateTime CreateDateLocal
        {
            get
            {
                return _CreateDate.ToLocalTime();
            }
            set
            {
                // Stores UTC through CreateDate, so both date notifications fire. A value of Kind
                // Unspecified is treated as local time before it is converted.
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
                // Stores UTC through ModifyDate, so ModifyDate and ModifyDateLocal are both
                // notified.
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
        public static string TableName = "User";
        public static string PrimaryKey = "ID";
        /// <summary>
        /// Column names match property names. Groups is no column: the group membership is held
        /// apart from the user row.
        /// </summary>
        public static List<string> Columns = new List<string>
            {
                "ID", "CustomerID", "Disable", "Username", "Email", "Password", "ActivationCode", "LastLogin",
                "Gender", "Name", "FirstName", "Image", "CreateDate", "CreatedBy", "ModifyDate", "ModifiedBy"
            };
    }
}
