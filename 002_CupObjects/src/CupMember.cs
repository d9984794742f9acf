/*
 * Holds one member's entry in a cup: ids, start number, consent and readiness flags, fee state,
 * and a copy of personal data such as gender, name, birth, club, handicap and height. Each
 * settable property except Member raises OnPropertyChanged, and setters also notify the computed
 * properties that depend on them, so bound views refresh. The copy constructor duplicates every
 * field and builds a new Member instead of sharing the source's. GetChanges compares field by
 * field with an older instance, and GetFullChanges lists current values. TableName, PrimaryKey and
 * Columns give the storage mapping.
 */
using System;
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

        /// <summary>
        /// Personal fields are nullable, so an unset value stays distinct from zero or empty.
        /// Gender is stored as an int and exposed as an enum through GenderType.
        /// </summary>
        private int? _Gender;
        private string? _Name;
        private string? _FirstName;
        private DateTime? _Birth;
        private string? _Club;
        private bool? _Handicap;

        /// <summary>
        /// Not part of Columns or either change list, so it is carried alongside the stored fields.
        /// </summary>
        private Member? _Member = null;
        /// <summary>
        /// These two are copied by the copy constructor but appear neither in Columns nor in
        /// GetChanges or GetFullChanges.
        /// </summary>
        private int _CompetitionCount;
        private double _TotalFee;
        private double? _Height;

        /// <summary>
        /// A constant type tag, excluded from DataContract, XML and System.Text.Json serialization
        /// because it is derived from the class itself.
        /// </summary>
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
        /// Copies every backing field, including ModifyDate and ModifiedBy, which the change lists
        /// leave out.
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

            // A null Member stays null; otherwise the copy gets its own instance built by Member's
            // copy constructor.
            if (o._Member != null)
                _Member = new Member(o._Member);
        }

        /// <summary>
        /// Arguments go to cl.Add as name, new value, old value. If oldVersion is null or not a
        /// CupMember, the cast yields null and an empty list comes back. ID, ModifyDate,
        /// ModifiedBy, CompetitionCount and TotalFee are never compared.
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
        /// Unlike GetChanges, this includes ID and uses the one-value Add overload. ModifyDate and
        /// ModifiedBy are still left out.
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
                // JoinDateLocal is a view of this field, so its listeners are told as well.
                OnPropertyChanged(nameof(JoinDateLocal));
            }
        }
        /// <summary>
        /// Reads convert the stored value with ToLocalTime. Writes convert back with
        /// ToUniversalTime and go through the JoinDate setter, so both notifications fire. A value
        /// whose Kind is Unspecified is treated as UTC by ToLocalTime and as local by
        /// ToUniversalTime.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime JoinDateLocal
        {
            get
            {
                return _JoinDate.ToLocalTime();
            }
            set
            {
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
        /// <summary>
        /// A null passes through in both directions. A non-null value is converted the same way as
        /// JoinDateLocal, and the setter routes through ModifyDate so both names are notified.
        /// </summary>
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
                OnPropertyChanged(nameof(GenderType));
            }
        }

        /// <summary>
        /// The getter casts the stored int straight to GenderTypes. Any int converts, even one with
        /// no named member. The setter writes through Gender, which raises both notifications.
        /// </summary>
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
                Gender = (value == null) ? null : (int)value.Value;

            }
        }
        /// <summary>
        /// FullName and FullName2 are built from this value, so they are notified too.
        /// </summary>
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

        /// <summary>
        /// First name then surname, e.g. FirstName "X" and Name "Y" give "X Y". If either part is
        /// null the result is an empty string, never null, even though the type allows null.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string? FullName
        {
            get
            {
                if (_FirstName != null && _Name != null)
                    return _FirstName + " " + _Name;
                else
                    return "";
            }
        }
        /// <summary>
        /// Same rule as FullName but surname first: "Y X" for the example above.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string? FullName2
        {
            get
            {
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
                OnPropertyChanged(nameof(Age));
            }
        }

        /// <summary>
        /// The age starts as the difference in years. One is subtracted if this year's birthday,
        /// taken at midnight, is still ahead of DateTime.Now. Example: a difference of 24 with the
        /// birthday still to come gives 23. On the birthday itself the difference is non-negative,
        /// so the new age applies from midnight. A 29 February birth becomes 28 February through
        /// AddYears in non-leap years.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int? Age
        {
            get
            {
                if (_Birth == null)
                    return null;
                // The age is computed against the local clock, so the result depends on when and
                // where the property is read.
                int age = DateTime.Now.Year - _Birth.Value.Year;
                var bday = _Birth.Value.Date.AddYears(age);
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



        /// <summary>
        /// The setter raises no notification, unlike the other settable properties.
        /// </summary>
        public Member? Member
        {
            get
            {
                return _Member;
            }
            set
            {
                _Member = value;
            }
        }

        /// <summary>
        /// Raises notifications like the stored fields, although the value is not among Columns.
        /// </summary>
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
        /// Columns lists nineteen names, one per backing field except Member, CompetitionCount and
        /// TotalFee. Each name equals a property name, and PrimaryKey names the ID column.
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
}
