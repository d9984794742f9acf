using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CupObjects
{
    public class CupMember : CupObject
    {
        private int _ID;
        private int _CupID;
        private int _MemberID;
        private int? _StartNumber;
        private string _Comment = "";
        private DateTime _JoinDate;
        private bool _TermsAccepted;
        private bool _PrivacyAccepted;
        private bool _ReadyToStart;
        private bool _EntryFeePayed;
        private DateTime? _ModifyDate;
        private int? _ModifiedBy;

        private int? _Gender;
        private string? _Name;
        private string? _FirstName;
        private DateTime? _Birth;
        private string? _Club;
        private bool? _Handicap;

        private Member? _Member = null;
        private int _CompetitionCount;
        private double _TotalFee;
        private double? _Height;

        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.CupMember;
            }
        }
        public CupMember() { _Comment = ""; }
        /// <summary>
        /// Copy constructor: copies every field and gives the copy its own Member instance when one
        /// is attached, so edits to the copy do not reach the original's Member.
        /// </summary>
        public CupMember(CupMember o)
        {
            _ID = o._ID;
            _CupID = o._CupID;
            _MemberID = o._MemberID;
            _StartNumber = o._StartNumber;
            _Comment = o._Comment;
            _JoinDate = o._JoinDate;
            _TermsAccepted = o._TermsAccepted;
            _PrivacyAccepted = o._PrivacyAccepted;
            _ReadyToStart = o._ReadyToStart;
            _EntryFeePayed = o._EntryFeePayed;
            _ModifyDate = o._ModifyDate;
            _ModifiedBy = o._ModifiedBy;
            _Gender = o._Gender;
            _Name = o._Name;
            _FirstName = o._FirstName;
            _Birth = o._Birth;
            _Club = o._Club;
            _Handicap = o._Handicap;
            _Height = o._Height;

            _CompetitionCount = o._CompetitionCount;
            _TotalFee = o._TotalFee;

            if (o._Member != null)
                _Member = new Member(o._Member);
        }

        /// <summary>
        /// Compares this object with an older version, field by field. If oldVersion is null or not
        /// a CupMember, the list comes back empty. ID, ModifyDate, ModifiedBy, CompetitionCount and
        /// TotalFee are not compared.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList cl = new ChangeList();
            CupMember? o = oldVersion as CupMember;
            if (o != null)
            {
                cl.Add("CupID", _CupID, o._CupID);
                cl.Add("MemberID", _MemberID, o._MemberID);
                cl.Add("StartNumber", _StartNumber, o._StartNumber);
                cl.Add("Comment", _Comment, o._Comment);
                cl.Add("JoinDate", _JoinDate, o._JoinDate);
                cl.Add("TermsAccepted", _TermsAccepted, o._TermsAccepted);
                cl.Add("PrivacyAccepted", _PrivacyAccepted, o._PrivacyAccepted);
                cl.Add("ReadyToStart", _ReadyToStart, o._ReadyToStart);
                cl.Add("EntryFeePayed", _EntryFeePayed, o._EntryFeePayed);

                cl.Add("Gender", _Gender, o._Gender);
                cl.Add("Name", _Name, o._Name);
                cl.Add("FirstName", _FirstName, o._FirstName);
                cl.Add("Birth", _Birth, o._Birth);
                cl.Add("Club", _Club, o._Club);
                cl.Add("Handicap", _Handicap, o._Handicap);
                cl.Add("Height", _Height, o._Height);
            }
            return cl;
        }

        /// <summary>
        /// Lists the current values of all audited fields, including ID, for cases where there is
        /// no older version to compare against.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList cl = new ChangeList();
            cl.Add("ID", _ID);
            cl.Add("CupID", _CupID);
            cl.Add("MemberID", _MemberID);
            cl.Add("StartNumber", _StartNumber);
            cl.Add("Comment", _Comment);
            cl.Add("JoinDate", _JoinDate);
            cl.Add("TermsAccepted", _TermsAccepted);
            cl.Add("PrivacyAccepted", _PrivacyAccepted);
            cl.Add("ReadyToStart", _ReadyToStart);
            cl.Add("EntryFeePayed", _EntryFeePayed);

            cl.Add("Gender", _Gender);
            cl.Add("Name", _Name);
            cl.Add("FirstName", _FirstName);
            cl.Add("Birth", _Birth);
            cl.Add("Club", _Club);
            cl.Add("Handicap", _Handicap);
            cl.Add("Height", _Height);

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
        public int CupID
        {
            get
            {
                return _CupID;
            }
            set
            {
                _CupID = value;
                OnPropertyChanged(nameof(CupID));
            }
        }

        public int MemberID
        {
            get
            {
                return _MemberID;
            }
            set
            {
                _MemberID = value;
                OnPropertyChanged(nameof(MemberID));
            }
        }

        public int? StartNumber
        {
            get
            {
                return _StartNumber;
            }
            set
            {
                _StartNumber = value;
                OnPropertyChanged(nameof(StartNumber));
            }
        }

        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                _Comment = value;
                OnPropertyChanged(nameof(Comment));
            }
        }

        public DateTime JoinDate
        {
            get
            {
                return _JoinDate;
            }
            set
            {
                _JoinDate = value;
                OnPropertyChanged(nameof(JoinDate));
                OnPropertyChanged(nameof(JoinDateLocal));
            }
        }
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime JoinDateLocal
        {
            get
            {
                // JoinDate is held as universal time; this view converts it to local time for
                // display. Binding to JoinDateLocal therefore never stores local times.
                return _JoinDate.ToLocalTime();
            }
            set
            {
                // Goes through the JoinDate setter so that change notifications for both JoinDate
                // and JoinDateLocal are raised.
                JoinDate = value.ToUniversalTime();
            }
        }
        public bool TermsAccepted
        {
            get
            {
                return _TermsAccepted;
            }
            set
            {
                _TermsAccepted = value;
                OnPropertyChanged(nameof(TermsAccepted));
            }
        }

        public bool PrivacyAccepted
        {
            get
            {
                return _PrivacyAccepted;
            }
            set
            {
                _PrivacyAccepted = value;
                OnPropertyChanged(nameof(PrivacyAccepted));
            }
        }
        public bool ReadyToStart
        {
            get
            {
                return _ReadyToStart;
            }
            set
            {
                _ReadyToStart = value;
                OnPropertyChanged(nameof(ReadyToStart));
            }
        }
        public bool EntryFeePayed
        {
            get
            {
                return _EntryFeePayed;
            }
            set
            {
                _EntryFeePayed = value;
                OnPropertyChanged(nameof(EntryFeePayed));
            }
        }
        public DateTime? ModifyDate
        {
            get
            {
                return _ModifyDate;
            }
            set
            {
                _ModifyDate = value;
                OnPropertyChanged(nameof(ModifyDate));
                OnPropertyChanged(nameof(ModifyDateLocal));
            }
        }
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime? ModifyDateLocal
        {
            get
            {
                return _ModifyDate?.ToLocalTime();
            }
            set
            {
                // A null local value clears ModifyDate; otherwise it is stored as universal time
                // through the ModifyDate setter so both notifications fire.
                ModifyDate = (value == null) ? null : value.Value.ToUniversalTime();
            }
        }

        public int? ModifiedBy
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

        public int? Gender
        {
            get
            {
                return _Gender;
            }
            set
            {
                _Gender = value;
                OnPropertyChanged(nameof(Gender));
                // GenderType is a view of Gender, so it is notified here as well.
                OnPropertyChanged(nameof(GenderType));
            }
        }

        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public GenderTypes? GenderType 
        { 
            get
            {
                if (_Gender == null)
                    return null;
                else
                    return (GenderTypes)_Gender!;
            }
            set
            {
                // Stores the enum as its int value through Gender, which also raises the
                // notification for GenderType.
                Gender = (value == null) ? null : (int)value.Value;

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
                _Name = value;
                OnPropertyChanged(nameof(Name));
                // FullName and FullName2 are derived from Name, so bound views must be told to
                // refresh them as well.
                OnPropertyChanged(nameof(FullName));
                OnPropertyChanged(nameof(FullName2));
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
                _FirstName = value;
                OnPropertyChanged(nameof(FirstName));
                OnPropertyChanged(nameof(FullName));
                OnPropertyChanged(nameof(FullName2));
            }
        }

        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string? FullName
        {
            get
            {
                // Only returns "first last" when both parts are set; if either is null the result
                // is an empty string, never a partial name.
                if (_FirstName != null && _Name != null)
                    return _FirstName + " " + _Name;
                else
                    return "";
            }
        }
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string? FullName2
        {
            get
            {
                // Same rule as FullName, but in "last first" order for sorting or listing by
                // surname.
                if (_FirstName != null && _Name != null)
                    return _Name + " " + _FirstName;
                else
                    return "";
            }
        }
        public DateTime? Birth
        {
            get
            {
                return _Birth;
            }
            set
            {
                _Birth = value;
                OnPropertyChanged(nameof(Birth));
                // Age is derived from Birth and needs its own notification when Birth changes.
                OnPropertyChanged(nameof(Age));
            }
        }

        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int? Age
        {
            get
            {
                if (_Birth == null)
                    return null;
                // Age counts whole years from Birth to today: start from the difference of
                // calendar years, then subtract one if this year's birthday is still ahead.
                // Example: born 2010-09-15, on 2024-03-01 the year difference is 14, the birthday
                // 2024-09-15 is in the future, so the age is 13.
                int age = DateTime.Now.Year - _Birth.Value.Year;
                // Uses the date part only, so a birthday falling on today counts as reached
                // regardless of the time stored in Birth.
                var bday = _Birth.Value.Date.AddYears(age);
                // A negative span means this year's birthday has not come yet. A birth on 29
                // February gives 28 February in non-leap years, because AddYears clamps the day.
                if ((DateTime.Now - bday).TotalDays < 0)
                    age--;
                return age;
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
                _Club = value;
                OnPropertyChanged(nameof(Club));
            }
        }
        public bool? Handicap
        {
            get
            {
                return _Handicap;
            }
            set
            {
                _Handicap = value;
                OnPropertyChanged(nameof(Handicap));
            }
        }



        public Member? Member
        {
            get
            {
                return _Member;
            }
            // Unlike the other setters, this raises no change notification.
            set
            {
                _Member = value;
            }
        }

        public int CompetitionCount
        {
            get
            {
                return _CompetitionCount;
            }
            set
            {
                _CompetitionCount = value;
                OnPropertyChanged(nameof(CompetitionCount));
            }
        }
        public double TotalFee
        {
            get
            {
                return _TotalFee;
            }
            set
            {
                _TotalFee = value;
                OnPropertyChanged(nameof(TotalFee));
            }
        }

        public double? Height
        {
            get
            {
                return _Height;
            }
            set
            {
                _Height = value;
                OnPropertyChanged(nameof(Height));
            }
        }

        /// <summary>
        /// Table mapping: the column names must match the property names used by the persistence
        /// code. CompetitionCount, TotalFee and Member are not columns.
        /// </summary>
        public static string TableName = "CupMembers";
        public static string PrimaryKey = "ID";
        public static List<string> Columns = new List<string> { 
            "ID", 
            "CupID", 
            "MemberID", 
            "StartNumber", 
            "Comment", 
            "JoinDate", 
            "TermsAccepted", 
            "PrivacyAccepted", 
            "ReadyToStart", 
            "EntryFeePayed", 
            "ModifyDate", 
            "ModifiedBy",
            "Gender",
            "Name",
            "FirstName",
            "Birth",
            "Club",
            "Handicap",
            "Height"
        };
    }
    /// <summary>
    /// An organising customer with address, contact details, an optional logo reference and
    /// creation/modification stamps.
    /// </summary>
    public class Customer : CupObject
    {
        private int _ID;
        private string _Name = "";
        private string _Address ="";
        private string _ZIP = "";
        private string _City = "";
        private string _Country = "";
        private string _ContactEmail = "";
        private string _ContactPhone = "";
        private string _ContactPerson = "";
        private string _WebAddress = "";
        private string _Comments = "";
        private int? _Logo;
        private DateTime _CreateDate;
        private int _CreatedBy;
        private DateTime _ModifyDate;
        private int _ModifiedBy;

        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.Customer;
            }
        }
        
        /// <summary>
        /// Every string field starts out empty rather than null, so string comparisons in
        /// GetChanges do not meet a null.
        /// </summary>
        public Customer() { _Name = ""; _Address = ""; _ZIP = ""; _City = ""; _Country = ""; _ContactEmail = ""; _ContactPerson =""; _ContactPhone = ""; _WebAddress = ""; _Comments = ""; }
        public Customer(Customer o)
        {
            _ID = o._ID;
            _Name = o._Name;
            _Address = o._Address;
            _ZIP = o._ZIP;
            _City = o._City;
            _Country = o._Country;
            _ContactEmail = o._ContactEmail;
            _ContactPerson = o._ContactPerson;
            _ContactPhone = o._ContactPhone;
            _WebAddress = o._WebAddress;
            _Comments = o._Comments;
            _Logo = o._Logo;
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifyDate = o._ModifyDate;
            _ModifiedBy = o._ModifiedBy;
        }

        /// <summary>
        /// Audit snapshot of the editable data; the creation and modification stamps are left out.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList cl = new ChangeList();
            cl.Add("ID", _ID);
            cl.Add("Name", _Name);
            cl.Add("Address", _Address);
            cl.Add("ZIP", _ZIP);
            cl.Add("City", _City);
            cl.Add("Country", _Country);
            cl.Add("ContactEmail", _ContactEmail);
            cl.Add("ContactPerson", _ContactPerson);
            cl.Add("ContactPhone", _ContactPhone);
            cl.Add("WebAddress", _WebAddress);
            cl.Add("Comments", _Comments);
            cl.Add("Logo", _Logo);
            return cl;
        }

        /// <summary>
        /// Returns an empty list when oldVersion is not a Customer. ID and the
        /// creation/modification stamps are not compared.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList cl = new ChangeList();
            Customer? o = oldVersion as Customer;
            if (o != null)
            {
                cl.Add("Name", _Name, o._Name);
                cl.Add("Address", _Address, o._Address);
                cl.Add("ZIP", _ZIP, o._ZIP);
                cl.Add("City", _City, o._City);
                cl.Add("Country", _Country, o._Country);
                cl.Add("ContactEmail", _ContactEmail, o._ContactEmail);
                cl.Add("ContactPerson", _ContactPerson, o._ContactPerson);
                cl.Add("ContactPhone", _ContactPhone, o._ContactPhone);
                cl.Add("WebAddress", _WebAddress, o._WebAddress);
                cl.Add("Comments", _Comments, o._Comments);
                cl.Add("Logo", _Logo, o._Logo);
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

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                OnPropertyChanged(nameof(Name));
            }

        }

        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
                OnPropertyChanged(nameof(Address));
            }

        }
        public string ZIP
        {
            get
            {
                return _ZIP;
            }
            set
            {
                _ZIP = value;
                OnPropertyChanged(nameof(ZIP));
            }

        }

        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                _City = value;
                OnPropertyChanged(nameof(City));
            }

        }

        public string Country
        {
            get
            {
                return _Country;
            }
            set
            {
                _Country = value;
                OnPropertyChanged(nameof(Country));
            }

        }

        public string ContactEmail
        {
            get
            {
                return _ContactEmail;
            }
            set
            {
                _ContactEmail = value;
                OnPropertyChanged(nameof(ContactEmail));
            }

        }
        public string ContactPhone
        {
            get
            {
                return _ContactPhone;
            }
            set
            {
                _ContactPhone = value;
                OnPropertyChanged(nameof(ContactPhone));
            }

        }

        public string ContactPerson
        {
            get
            {
                return _ContactPerson;
            }
            set
            {
                _ContactPerson = value;
                OnPropertyChanged(nameof(ContactPerson));
            }

        }

        public string WebAddress
        {
            get
            {
                return _WebAddress;
            }
            set
            {
                _WebAddress = value;
                OnPropertyChanged(nameof(WebAddress));
            }

        }

        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                _Comments = value;
                OnPropertyChanged(nameof(Comments));
            }

        }
        public int? Logo
        {
            get
            {
                return _Logo;
            }
            set
            {
                _Logo = value;
                OnPropertyChanged(nameof(Logo));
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
                _CreateDate = value;
                OnPropertyChanged(nameof(CreateDate));
                OnPropertyChanged(nameof(CreateDateLocal));
            }
        }
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime CreateDateLocal
        {
            get
            {
                // CreateDate and ModifyDate are stored as universal time; the Local properties
                // convert for display and convert back on assignment.
                return _CreateDate.ToLocalTime();
            }
            set
            {
                CreateDate = value.ToUniversalTime();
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
        public DateTime ModifyDate
        {
            get
            {
                return _ModifyDate;
            }
            set
            {
                _ModifyDate = value;
                OnPropertyChanged(nameof(ModifyDate));
                OnPropertyChanged(nameof(ModifyDateLocal));
            }
        }
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime ModifyDateLocal
        {
            get
            {
                return _ModifyDate.ToLocalTime();
            }
            set
            {
                ModifyDate = value.ToUniversalTime();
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
        /// Column names for the Customer table; they must line up with the property names.
        /// </summary>
        public static string TableName = "Customer";
        public static string PrimaryKey = "ID";
        public static List<string> Columns = new List<string> { "ID", "Name", "Address", "ZIP", "City", "Country", "ContactEmail", "ContactPhone", "ContactPerson", "WebAddress", "Comments", "Logo", "CreateDate", "CreatedBy", "ModifyDate", "ModifiedBy" };
    }

    /// <summary>
    /// Display labels in German for enum values.
    /// </summary>
    public static class EnumToString
    {
        public static string GenderTypeToString(GenderTypes g)
        {
            switch (g)
            {
                case GenderTypes.Male:
                    return "männlich";
                case GenderTypes.Female:
                    return "weiblich";
                case GenderTypes.Diverse:
                    return "divers";
                default:
                    // Any value without a label, including an undefined number cast to
                    // GenderTypes, gives an empty string.
                    return "";
            }
        }
    }
    /// <summary>
    /// A stored file that belongs to a customer, with folder, name, state byte and length.
    /// </summary>
    public class Files : CupObject
    {
        private int _ID;
        private int _CustomerID;
        private string _Folder = "";
        private string _Filename = "";
        private string _FilePath = "";

        private byte _State;
        private long _Length;
        private DateTime _Created;
        private DateTime _Modified;
        private int _CreatedBy;
        private int _ModifiedBy;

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

        public override ChangeList GetFullChanges()
        {
            ChangeList cl = new ChangeList();
            cl.Add("ID", _ID);
            cl.Add("CustomerID", _CustomerID);
            cl.Add("Folder", _Folder);
            cl.Add("Filename", _Filename);
            // State is widened to int so it is logged like the other integer fields.
            cl.Add("State", (int) _State);
            cl.Add("Length", _Length);
            return cl;
        }

        /// <summary>
        /// Returns an empty list when oldVersion is not a Files. FilePath and the stamps are not
        /// compared.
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
        /// FilePath is left out of serialization and auditing even though it appears in the column
        /// list.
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
        /// Column names for the Files table; they must match the property names.
        /// </summary>
        public static string TableName = "Files";
        public static string PrimaryKey = "ID";
        public static List<string> Columns = new List<string> { "ID", "CustomerID", "Folder", "Filename", "FilePath", "State", "Length", "Created", "Modified", "CreatedBy", "ModifiedBy" };
    }
}
