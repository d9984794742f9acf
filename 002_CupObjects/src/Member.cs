/*
 * Holds one member record as change-notifying properties over private backing fields, together
 * with derived display values, change lists and static table metadata. Every setter stores its
 * value and raises OnPropertyChanged for itself and for each derived property that reads the same
 * field, so bound views of FullName, FullAddress, Age and Guardian stay current. Derived values
 * are computed on every read. GetFullChanges and GetChanges turn the fields into ChangeList
 * entries, the latter by comparing against an older copy such as one made with the copy
 * constructor. TableName, PrimaryKey and Columns name the stored columns, one per backing field.
 */
namespace CupObjects
{
    public class Member : CupObject
    {
        private int _ID;
        private bool _Disable;
        private string _Email;
        private string _Password;
        /// <summary>
        /// The default constructor does not set this field, so it starts as null, unlike the other
        /// string fields, which start as "".
        /// </summary>
        private string _ActivationCode;
        /// <summary>
        /// A null value here makes LastLoginLocal null as well.
        /// </summary>
        private DateTime? _LastLogin;
        private int _Gender;
        private string _Name;
        private string _FirstName;
        private string _Address;
        private string _ZIP;
        private string _City;
        private string _Country;
        private DateTime _Birth;
        private string _Club;
        private string _Handicap;
        private string _Phone;
        private int? _Image;
        private uint _PrivacyFlags;
        private string _Comment;
        private string _GuardianFirstName;
        private string _GuardianName;
        private string _GuardianAddress;
        private string _GuardianZIP;
        private string _GuardianCity;
        private string _GuardianCountry;
        /// <summary>
        /// CreateDateLocal and ModifyDateLocal convert these two fields to and from local time, so
        /// they are handled as UTC values.
        /// </summary>
        private DateTime _CreateDate;
        private int _CreatedBy;
        private DateTime _ModifyDate;
        private int _ModifiedBy;

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public override CupObjectTypes ObjectType
        {
            get
            {
                // A constant type tag, which is ignored by all three serializers like the other
                // display-only properties.
                return CupObjectTypes.Member;
            }
        }

        /// <summary>
        /// Sets every string field except _ActivationCode to "", so their getters and the derived
        /// properties start from empty text rather than null.
        /// </summary>
        public Member()
        {
            _Email = "";
            _Password = "";
            _Name = "";
            _FirstName = "";
            _Handicap = "";
            _Phone = "";
            _Comment = "";
            _Address = "";
            _ZIP = "";
            _City = "";
            _Country = "";
            _Club = "";
            _GuardianFirstName = "";
            _GuardianName = "";
            _GuardianAddress = "";
            _GuardianZIP = "";
            _GuardianCity = "";
            _GuardianCountry = "";
        }

        /// <summary>
        /// Copies each backing field directly, so no change notifications fire on the copy. A field
        /// added to the class must also be copied here, otherwise the copy holds its default value
        /// and later comparisons in GetChanges see a difference.
        /// </summary>
        public Member(Member o) // copy-Constructor
        {
            _ID = o._ID;
            _Disable = o._Disable;
            _Email = o._Email;
            _Password = o._Password;
            _ActivationCode = o._ActivationCode;
            _LastLogin = o._LastLogin;
            _Gender = o._Gender;
            _Name = o._Name;
            _FirstName = o._FirstName;
            _Address = o._Address;
            _ZIP = o._ZIP;
            _City = o._City;
            _Country = o._Country;
            _Birth = o._Birth;
            _Club = o._Club;
            _Handicap = o._Handicap;
            _Phone = o._Phone;
            _Image = o._Image;
            _PrivacyFlags = o._PrivacyFlags;
            _Comment = o._Comment;
            _GuardianFirstName = o._GuardianFirstName;
            _GuardianName = o._GuardianName;
            _GuardianAddress = o._GuardianAddress;
            _GuardianZIP = o._GuardianZIP;
            _GuardianCity = o._GuardianCity;
            _GuardianCountry = o._GuardianCountry;
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifiedBy = o._ModifiedBy;
            _ModifyDate = o._ModifyDate;
        }

        /// <summary>
        /// Lists the current values of 24 properties, including ID. Password, LastLogin,
        /// CreateDate, CreatedBy, ModifyDate and ModifiedBy are left out.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList changes = new ChangeList();
            changes.Add<int>(nameof(ID), _ID);
            changes.Add<bool>(nameof(Disable), _Disable);
            changes.Add<string?>(nameof(Email), _Email);
            changes.Add<string?>(nameof(ActivationCode), _ActivationCode);
            changes.Add<int>(nameof(Gender), _Gender);
            changes.Add<string?>(nameof(Name), _Name);
            changes.Add<string?>(nameof(FirstName), _FirstName);
            changes.Add<string?>(nameof(Address), _Address);
            changes.Add<string?>(nameof(ZIP), _ZIP);
            changes.Add<string?>(nameof(City), _City);
            changes.Add<string?>(nameof(Country), _Country);
            changes.Add<DateTime>(nameof(Birth), _Birth);
            changes.Add<string?>(nameof(Club), _Club);
            changes.Add<string?>(nameof(Handicap), _Handicap);
            changes.Add<string?>(nameof(Phone), _Phone);
            changes.Add<int?>(nameof(Image), _Image);
            changes.Add<UInt32>(nameof(PrivacyFlags), _PrivacyFlags);
            changes.Add<string?>(nameof(Comment), _Comment);
            changes.Add<string?>(nameof(GuardianFirstName), _GuardianFirstName);
            changes.Add<string?>(nameof(GuardianName), _GuardianName);
            changes.Add<string?>(nameof(GuardianAddress), _GuardianAddress);
            changes.Add<string?>(nameof(GuardianZIP), _GuardianZIP);
            changes.Add<string?>(nameof(GuardianCity), _GuardianCity);
            changes.Add<string?>(nameof(GuardianCountry), _GuardianCountry);
            return changes;
        }

        /// <summary>
        /// Pairs each current value with the value from oldVersion. If oldVersion is not a Member,
        /// the list comes back empty. ID, LastLogin and the creation and modification fields are
        /// not compared.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList changes = new ChangeList();
            if (oldVersion is Member old)
            {
                changes.Add<bool>(nameof(Disable), _Disable, old._Disable);
                changes.Add<string?>(nameof(Email), _Email, old._Email);
                // The password never enters the list. Only the fact that it differs is recorded,
                // as the fixed pair "set" and "".
                if (_Password != old._Password)
                {
                    changes.Add<string?>(nameof(Password), "set", "");
                }
                changes.Add<string?>(nameof(ActivationCode), _ActivationCode, old._ActivationCode);
                changes.Add<int>(nameof(Gender), _Gender, old._Gender);
                changes.Add<string?>(nameof(Name), _Name, old._Name);
                changes.Add<string?>(nameof(FirstName), _FirstName, old._FirstName);
                changes.Add<string?>(nameof(Address), _Address, old._Address);
                changes.Add<string?>(nameof(ZIP), _ZIP, old._ZIP);
                changes.Add<string?>(nameof(City), _City, old._City);
                changes.Add<string?>(nameof(Country), _Country, old._Country);
                changes.Add<DateTime>(nameof(Birth), _Birth, old._Birth);
                changes.Add<string?>(nameof(Club), _Club, old._Club);
                changes.Add<string?>(nameof(Handicap), _Handicap, old._Handicap);
                changes.Add<string?>(nameof(Phone), _Phone, old._Phone);
                changes.Add<int?>(nameof(Image), _Image, old._Image);
                changes.Add<UInt32>(nameof(PrivacyFlags), _PrivacyFlags, old._PrivacyFlags);
                changes.Add<string?>(nameof(Comment), _Comment, old._Comment);
                changes.Add<string?>(nameof(GuardianFirstName), _GuardianFirstName, old._GuardianFirstName);
                changes.Add<string?>(nameof(GuardianName), _GuardianName, old._GuardianName);
                changes.Add<string?>(nameof(GuardianAddress), _GuardianAddress, old._GuardianAddress);
                changes.Add<string?>(nameof(GuardianZIP), _GuardianZIP, old._GuardianZIP);
                changes.Add<string?>(nameof(GuardianCity), _GuardianCity, old._GuardianCity);
                changes.Add<string?>(nameof(GuardianCountry), _GuardianCountry, old._GuardianCountry);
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
                // Like every setter here, this raises the notification even when the new value
                // equals the old one.
                _ID = value; OnPropertyChanged("ID");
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
                // Active is derived from _Disable, so its listeners are notified as well.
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
                // Goes through the Disable setter, so both Disable and Active notifications fire.
                Disable = !value;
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
                // The null-forgiving operator only silences the compiler. A null assigned here is
                // stored and returned by the getter.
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
                // Listeners of LastLoginLocal are notified too, because it reads the same field.
                _LastLogin = value; OnPropertyChanged("LastLogin"); OnPropertyChanged("LastLoginLocal");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public DateTime? LastLoginLocal
        {
            get
            {
                if (!_LastLogin.HasValue) return null;
                // ToLocalTime treats a value whose Kind is Unspecified as UTC.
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
                _Gender = value; OnPropertyChanged("Gender"); OnPropertyChanged("GenderType");
            }
        }
        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public GenderTypes GenderType
        {
            get => (GenderTypes)_Gender;
            // The cast is unchecked, so any int is accepted. A number outside GenderTypes reads
            // back as an unnamed enum value.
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
                // Both full-name orders read this field, so both are notified.
                _Name = value!; OnPropertyChanged("Name"); OnPropertyChanged("FullName"); OnPropertyChanged("FullName2");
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
                _FirstName = value!; OnPropertyChanged("FirstName"); OnPropertyChanged("FullName"); OnPropertyChanged("FullName2");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public string FullName
        {
            get
            {
                // Always joins with one space, so an empty first name with the name "N" gives "
                // N". FullName2 below uses the reverse order.
                return $"{_FirstName} {_Name}";
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public string FullName2
        {
            get
            {
                return $"{_Name} {_FirstName}";
            }
        }
        public string? Address
        {
            get
            {
                return _Address;
            }
            set
            {
                // Address, ZIP, City and Country all feed FullAddress, so each of their setters
                // notifies it.
                _Address = value!; OnPropertyChanged("Address"); OnPropertyChanged("FullAddress");
            }
        }
        public string? ZIP
        {
            get
            {
                return _ZIP;
            }
            set
            {
                _ZIP = value!; OnPropertyChanged("ZIP"); OnPropertyChanged("FullAddress");
            }
        }
        public string? City
        {
            get
            {
                return _City;
            }
            set
            {
                _City = value!; OnPropertyChanged("City"); OnPropertyChanged("FullAddress");
            }
        }

        public string? Country
        {
            get
            {
                return _Country;
            }
            set
            {
                _Country = value!; OnPropertyChanged("Country"); OnPropertyChanged("FullAddress");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public string FullAddress
        {
            get
            {
                // Blank parts are skipped. ZIP and City are joined by a space, and the groups are
                // joined by ", ". Example: Address "A", ZIP "Z", City "C" and Country "K" give "A,
                // Z C, K", while only ZIP "Z" and Country "K" give "Z, K".
                string result = "";
                if (!string.IsNullOrWhiteSpace(_Address))
                {
                    result += _Address;
                }
                string add = "";
                if (!string.IsNullOrWhiteSpace(_ZIP))
                {
                    add += _ZIP;
                }
                if (!string.IsNullOrWhiteSpace(_City))
                {
                    // The space is inserted only when a ZIP was already added, so a city alone
                    // gives just the city.
                    add = $"{add}{(add != "" ? " " : "")}{_City}";
                }
                if (add != "")
                {
                    result = $"{result}{(result != "" ? ", " : "")}{add}";
                }
                if (!string.IsNullOrWhiteSpace(_Country))
                {
                    result = $"{result}{(result != "" ? ", " : "")}{_Country}";
                }
                return result;
            }
        }
        public DateTime Birth
        {
            get
            {
                return _Birth;
            }
            set
            {
                // Age is computed from Birth, so its listeners are notified too.
                _Birth = value; OnPropertyChanged("Birth"); OnPropertyChanged("Age");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public int Age
        {
            get
            {
                // Starts from the plain difference in years, then subtracts one if this year's
                // birthday has not yet been reached.
                int years = DateTime.Now.Year - _Birth.Year;
                // Clamps the day to the length of the birth month in the current year, so a 29
                // February birthday counts from 28 February in non-leap years instead of making
                // the DateTime constructor throw.
                int birthDay = Math.Min(_Birth.Day, DateTime.DaysInMonth(DateTime.Now.Year, _Birth.Month));
                DateTime birthDateThisYear = new DateTime(DateTime.Now.Year, _Birth.Month, birthDay);
                // birthDateThisYear is midnight, so on the birthday itself the difference is not
                // negative and the new age already counts.
                if ((DateTime.Now - birthDateThisYear).TotalDays < 0) years--;
                // Example: a difference of 30 years with the birthday falling tomorrow gives a
                // negative span and an age of 29. Nothing here recomputes Age as time passes,
                // because only the Birth setter notifies it.
                return years;
            }
        }
        public string? Club
        {
            get
            {
                return _Club;
            }
            set
            {
                _Club = value!; OnPropertyChanged("Club");
            }
        }
        public string? Handicap
        {
            get
            {
                return _Handicap;
            }
            set
            {
                // HasHandicap depends on this text, so it is notified as well.
                _Handicap = value!; OnPropertyChanged("Handicap"); OnPropertyChanged("HasHandicap");
            }
        }

        public bool HasHandicap
        {
            get
            {
                return !string.IsNullOrWhiteSpace(_Handicap);
            }
            set
            {
                // Setting true replaces any existing handicap text with the fixed marker "ja".
                // Setting false clears it, so getting true back only requires non-blank text.
                Handicap = value ? "ja" : "";
            }
        }
        public string? Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                _Phone = value!; OnPropertyChanged("Phone");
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
        public uint PrivacyFlags
        {
            get
            {
                return _PrivacyFlags;
            }
            set
            {
                _PrivacyFlags = value; OnPropertyChanged("PrivacyFlags");
            }
        }
        public string? Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                _Comment = value!; OnPropertyChanged("Comment");
            }
        }
        public string? GuardianFirstName
        {
            get
            {
                return _GuardianFirstName;
            }
            set
            {
                // Each guardian field feeds the combined Guardian text, so all six setters notify
                // it.
                _GuardianFirstName = value!; OnPropertyChanged("GuardianFirstName"); OnPropertyChanged("Guardian");
            }
        }
        public string? GuardianName
        {
            get
            {
                return _GuardianName;
            }
            set
            {
                _GuardianName = value!; OnPropertyChanged("GuardianName"); OnPropertyChanged("Guardian");
            }
        }
        public string? GuardianAddress
        {
            get
            {
                return _GuardianAddress;
            }
            set
            {
                _GuardianAddress = value!; OnPropertyChanged("GuardianAddress"); OnPropertyChanged("Guardian");
            }
        }
        public string? GuardianZIP
        {
            get
            {
                return _GuardianZIP;
            }
            set
            {
                _GuardianZIP = value!; OnPropertyChanged("GuardianZIP"); OnPropertyChanged("Guardian");
            }
        }
        public string? GuardianCity
        {
            get
            {
                return _GuardianCity;
            }
            set
            {
                _GuardianCity = value!; OnPropertyChanged("GuardianCity"); OnPropertyChanged("Guardian");
            }
        }
        public string? GuardianCountry
        {
            get
            {
                return _GuardianCountry;
            }
            set
            {
                _GuardianCountry = value!; OnPropertyChanged("GuardianCountry"); OnPropertyChanged("Guardian");
            }
        }
        [System.Text.Json.Serialization.JsonIgnore, System.Xml.Serialization.XmlIgnore, System.Runtime.Serialization.IgnoreDataMember]
        public string Guardian
        {
            get
            {
                // Builds "first last, address, ZIP city, country" and skips blank parts and their
                // separators. Example: GuardianFirstName "F", GuardianName "N" and GuardianCity
                // "C" give "F N, C".
                string result = "";

                string add = "";
                if (!string.IsNullOrWhiteSpace(_GuardianFirstName))
                {
                    add = $"{_GuardianFirstName}";
                }
                if (!string.IsNullOrWhiteSpace(_GuardianName))
                {
                    add = $"{add}{(add != "" ? " " : "")}{_GuardianName}";
                }
                if (add != "")
                {
                    result = add;
                }

                if (!string.IsNullOrWhiteSpace(_GuardianAddress))
                {
                    // The comma is added only if a name was already written, so an address alone
                    // starts the text.
                    result = $"{result}{(result != "" ? ", " : "")}{_GuardianAddress}";
                }

                // add is reused for the ZIP and city group, so it is emptied after the name has
                // been moved into result.
                add = "";
                if (!string.IsNullOrWhiteSpace(_GuardianZIP))
                {
                    add += _GuardianZIP;
                }

                if (!string.IsNullOrWhiteSpace(_GuardianCity))
                {
                    add = $"{add}{(add != "" ? " " : "")}{_GuardianCity}";
                }

                if (add != "")
                {
                    result = $"{result}{(result != "" ? ", " : "")}{add}";
                }

                if (!string.IsNullOrWhiteSpace(_GuardianCountry))
                {
                    result = $"{result}{(result != "" ? ", " : "")}{_GuardianCountry}";
                }

                return result;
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
                // CreateDateLocal reads this field, so its listeners are notified too.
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
                // Stores the UTC equivalent. ToUniversalTime treats a value whose Kind is
                // Unspecified as local time, so the getter and setter round-trip.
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
                // ModifyDateLocal reads this field, so its listeners are notified too.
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
                // Same conversion as CreateDateLocal: the field holds UTC and this property shows
                // local time.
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
        /// Static storage metadata: the table name and the key column, which matches the ID
        /// property.
        /// </summary>
        public static string TableName = "Member";
        public static string PrimaryKey = "ID";
        /// <summary>
        /// Lists 30 columns, one for each backing field and named after its property. Derived
        /// properties such as FullName or Age have no column. A new persisted field needs an entry
        /// here as well as in the copy constructor.
        /// </summary>
        public static List<string> Columns = new List<string>
            {
                "ID", "Disable", "Email", "Password", "ActivationCode", "LastLogin", "Gender", "Name", "FirstName", 
                "Address", "ZIP", "City", "Country", "Birth", "Club", "Handicap", "Phone", "Image", "PrivacyFlags", 
                "Comment", "GuardianFirstName", "GuardianName", "GuardianAddress", "GuardianZIP", "GuardianCity", 
                "GuardianCountry", "CreateDate", "CreatedBy", "ModifyDate", "ModifiedBy"
            };
    }
}
