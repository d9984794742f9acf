using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

using System.Text.Json.Serialization;


namespace CupObjects
{
    /// <summary>
    /// compare class CompetitionResult
    /// </summary>
    public class CompetitionEvaluation : CupObject
    {

        /// <summary>
        /// Not stored: excluded from all three serializers, since the type is fixed by the class
        /// and not part of the saved data.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.CompetitionEvaluation;
            }
        }

        /// <summary>
        /// Constructor
        /// Needed for serialization
        /// </summary>
        public CompetitionEvaluation()
        {
            // Text fields start as empty strings rather than null, so FullName and FullName2
            // return a real name instead of "" for a fresh object.
            _FirstName = "";
            _Name = "";
            _Horse = "";
            _Club = "";
            _TeamName = "";
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        public CompetitionEvaluation(CompetitionEvaluation o)
        {
            // Copies stored values only. The Competition reference is not copied, so DisplayResult
            // on the copy falls back to "F2" formatting until Competition is set again.
            this._ID = o._ID;
            this._CompetitionID = o._CompetitionID;
            this._MemberID = o._MemberID;
            this._TeamID = o._TeamID;
            this._TeamName = o._TeamName;
            this._Place = o._Place;
            this._StartNumber = o._StartNumber;
            this._FirstName = o._FirstName;
            this._Name = o._Name;
            this._Horse = o._Horse;
            this._Club = o._Club;
            this._Handicap = o._Handicap;
            this._Gender = o._Gender;
            this._Birth = o._Birth;
            this._Result = o._Result;
            this._Result2 = o._Result2;
            this._Faults = o._Faults;
            this._Disqualified = o._Disqualified;
            this._CreateDate = o._CreateDate;
            this._CreatedBy = o._CreatedBy;
        }

        /// <summary>
        /// Returns the full Changelist for this object
        /// </summary>
        /// <returns></returns>
        public override ChangeList GetFullChanges()
        {
            // Every stored field is paired with its type's null default, so each value is reported
            // as a change, as for a brand-new row.
            ChangeList changeList = new ChangeList();
            changeList.Add("ID", this._ID, default(int?));
            changeList.Add("CompetitionID", this._CompetitionID, default(int?));
            changeList.Add("MemberID", this._MemberID, default(int?));
            changeList.Add("TeamID", this._TeamID, default(int?));
            changeList.Add("TeamName", this._TeamName, default(string));
            changeList.Add("Place", this._Place, default(int?));
            changeList.Add("StartNumber", this._StartNumber, default(int?));
            changeList.Add("FirstName", this._FirstName, default(string));
            changeList.Add("Name", this._Name, default(string));
            changeList.Add("Horse", this._Horse, default(string));
            changeList.Add("Club", this._Club, default(string));
            changeList.Add("Handicap", this._Handicap, default(bool?));
            changeList.Add("Gender", this._Gender, default(int?));
            changeList.Add("Birth", this._Birth, default(DateTime?));
            changeList.Add("Result", this._Result, default(double?));
            changeList.Add("Result2", this._Result2, default(double?));
            changeList.Add("Faults", this._Faults, default(int?));
            changeList.Add("Disqualified", this._Disqualified, default(bool?));


            return changeList;
        }


/// <summary>
/// Returns a Changelist with changes to the OldVersion
/// </summary>
public override ChangeList GetChanges(CupObject oldVersion)
{
	// When oldVersion is null or of another type, the list stays empty, meaning "no changes".
	ChangeList changeList = new ChangeList();
	CompetitionEvaluation oldObjectVersion = oldVersion as CompetitionEvaluation;
	if (oldObjectVersion != null)
	{
		// Each field is compared with the older version's value. ID is not compared here, so the
		// key is never reported as changed by this method.
		changeList.Add("CompetitionID", this._CompetitionID, oldObjectVersion._CompetitionID);
		changeList.Add("MemberID", this._MemberID, oldObjectVersion._MemberID);
		changeList.Add("TeamID", this._TeamID, oldObjectVersion._TeamID);
		changeList.Add("TeamName", this._TeamName, oldObjectVersion._TeamName);
		changeList.Add("Place", this._Place, oldObjectVersion._Place);
		changeList.Add("StartNumber", this._StartNumber, oldObjectVersion._StartNumber);
		changeList.Add("FirstName", this._FirstName, oldObjectVersion._FirstName);
		changeList.Add("Name", this._Name, oldObjectVersion._Name);
		changeList.Add("Horse", this._Horse, oldObjectVersion._Horse);
		changeList.Add("Club", this._Club, oldObjectVersion._Club);
		changeList.Add("Handicap", this._Handicap, oldObjectVersion._Handicap);
		changeList.Add("Gender", this._Gender, oldObjectVersion._Gender);
		changeList.Add("Birth", this._Birth, oldObjectVersion._Birth);
		changeList.Add("Result", this._Result, oldObjectVersion._Result);
		changeList.Add("Result2", this._Result2, oldObjectVersion._Result2);
		changeList.Add("Faults", this._Faults, oldObjectVersion._Faults);
		changeList.Add("Disqualified", this._Disqualified, oldObjectVersion._Disqualified);
	}

	return changeList;
}




        #region Properties

        /// ID
        /// This is the unique ID of an object within a table
        private int _ID;

		/// <summary>	
		/// This is the property for unique ID of an object within a table
		/// </summary>
        public override int ID
        {
            get { return _ID; }
            set { _ID = value; OnPropertyChanged("ID"); }
        }
        /// CompetitionEvaluation CompetitionID
        /// This is the ID of the competition of this evaluation
        private int _CompetitionID;

		/// <summary>	
		/// This is the property for the ID of the competition of this evaluation
		/// </summary>
        public int CompetitionID
        {
            get { return _CompetitionID; }
            set { _CompetitionID = value; OnPropertyChanged("CompetitionID"); }
        }
        /// CompetitionEvaluation MemberID
        /// ID of Member to this Evaluation
        private int _MemberID;

		/// <summary>	
		/// This is the property for ID of Member to this Evaluation
		/// </summary>
        public int MemberID
        {
            get { return _MemberID; }
            set { _MemberID = value; OnPropertyChanged("MemberID"); }
        }
        /// CompetitionEvaluation TeamID
        /// ID of Team to this Evaluation
        private int? _TeamID;

		/// <summary>	
		/// This is the property for ID of Team to this Evaluation
		/// </summary>
        public int? TeamID
        {
            get { return _TeamID; }
            set { _TeamID = value; OnPropertyChanged("TeamID"); }
        }



        /// CompetitionEvaluation TeamName
        /// This is e.g for own teams a club name or a country short name
        private string _TeamName;

		/// <summary>	
		/// This is the property for This is e.g for own teams a club name or a country short name
		/// </summary>
        public string TeamName
        {
            get { return _TeamName; }
            set { _TeamName = value; OnPropertyChanged("TeamName"); }
        }
        /// CompetitionEvaluation Place
        /// This is the final place of an evaluation, can be different from the order in the list because of preconditions of a system
        private int _Place;

		/// <summary>	
		/// This is the property for This is the final place of an evaluation, can be different from the order in the list because of preconditions of a system
		/// </summary>
        public int Place
        {
            get { return _Place; }
            set { _Place = value; OnPropertyChanged("Place"); }
        }
        /// CompetitionEvaluation StartNumber
        /// This is the start number of the participant
        private int? _StartNumber;

		/// <summary>	
		/// This is the property for the start number of the participant
		/// </summary>
        public int? StartNumber
        {
            get { return _StartNumber; }
            set { _StartNumber = value; OnPropertyChanged("StartNumber"); }
        }



        #region ExchangeTable
        /// FirstName
       /// Firstname of this member to increse performance and decrease errors
		private string _FirstName;
		/// <summary>	
		/// This is the property for Firstname of this member to increse performance and decrease errors
		/// </summary>
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; OnPropertyChanged("FirstName"); }
        }
        /// Name
       /// Name of this member to increse performance and decrease errors
		private string _Name;
		/// <summary>	
		/// This is the property for Name of this member to increse performance and decrease errors
		/// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; OnPropertyChanged("Name"); }
        }

        /// FullName
        /// Returns the Full Name by combining firstname and lastname
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public string FullName
        {
            get
            {
                // Both parts must be non-null. If either is null the result is "" rather than a
                // half name.
                if (_FirstName != null && _Name != null)
                {
                    return _FirstName + " " + _Name;
                }
                return "";
            }
        }


        /// FullName2
        /// Returns the Full Name by combining lastname and firstname
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public string FullName2
        {
            get
            {
                if (_FirstName != null && _Name != null)
                {
                    return _Name + " " + _FirstName;
                }
                return "";
            }
        }

        /// Horse
       /// Color and Name of the Horse participating  (could be Identifier of Team if team is used)
		private string _Horse;
		/// <summary>	
		/// This is the property for Color and Name of the Horse participating (could be Identifier of Team if team is used)
		/// </summary>
        public string Horse
        {
            get { return _Horse; }
            set { _Horse = value; OnPropertyChanged("Horse"); }
        }
        /// Club
       /// Name of the Club which the member was assigned during competition
		private string _Club;
		/// <summary>	
		/// This is the property for Name of the Club which the member was assigned during competition
		/// </summary>
        public string Club
        {
            get { return _Club; }
            set { _Club = value; OnPropertyChanged("Club"); }
        }
        /// Handicap
       /// Will be used in final evaluation
		private bool _Handicap;
		/// <summary>	
		/// This is the property for Will be used in final evaluation
		/// </summary>
        public bool Handicap
        {
            get { return _Handicap; }
            set { _Handicap = value; OnPropertyChanged("Handicap"); }
        }
        /// Gender
       /// Gender of the Member
		private int _Gender;

		/// <summary>	
		/// This is the property for Gender of the Member
		/// </summary>
        public int Gender
        {
            get { return _Gender; }
            // GenderType is a view over Gender, so listeners of both are told.
            set { _Gender = value; OnPropertyChanged("Gender"); OnPropertyChanged("GenderType"); }
        }
        /// Gender
       /// Gender of the Member
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public GenderTypes GenderType
        {
            // This is an unchecked cast. A stored Gender with no matching GenderTypes member still
            // comes back as that number.
            get { return (GenderTypes)_Gender; }
            set { this.Gender = (int)value; }
        }
        /// Birth
       /// Birthdate of this member to increse performance and decrease errors
		private DateTime _Birth;
		/// <summary>	
		/// This is the property for Birthdate of this member to increse performance and decrease errors
		/// </summary>
        public DateTime Birth
        {
            get { return _Birth; }
            set { _Birth = value; OnPropertyChanged("Birth"); }
        }
        /// <summary>
        /// Calculates the Age at the time by birthdate
        /// 
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public int Age
        {
            get
            {
                int returnValue;

                // Starts from the year difference and subtracts one if this year's birthday is
                // still ahead. Example: born 15 March, and on 14 March fourteen years later, 14
                // drops to 13.
                returnValue = DateTime.Now.Year - this._Birth.Year;

                // Clamps the day for months that are shorter this year. A 29 February birthday
                // becomes 28 February in a non-leap year, so no invalid DateTime is built.
                int birthDay = Math.Min(this._Birth.Day, DateTime.DaysInMonth(DateTime.Now.Year, this._Birth.Month));
                DateTime birthDateThisYear = new DateTime(DateTime.Now.Year, this._Birth.Month, birthDay);
                // Compares against the current time of day, so on the birthday itself (after
                // midnight) the age already counts as reached.
                if ((DateTime.Now - birthDateThisYear).TotalDays < 0)
                {
                    returnValue--;
                }

                return returnValue;
            }
        }



        /// Result
       /// This is the evaluated main result e.g points= points ,time=time in sec, time fault = time+time*faults
		private double _Result;
		/// <summary>	
		/// This is the property for This is the evaluated main result e.g points= points ,time=time in sec, time fault = time+time*faults
		/// </summary>
        public double Result
        {
            get { return _Result; }
            set { _Result = value; OnPropertyChanged("Result"); }
        }
        /// Result2
       /// This is the evaluated second result e.g. highest fault and time if faults are equal
		private double? _Result2;
		/// <summary>	
		/// This is the property for This is the evaluated second result e.g. highest fault and time if faults are equal
		/// </summary>
        public double? Result2
        {
            get { return _Result2; }
            set { _Result2 = value; OnPropertyChanged("Result2"); }
        }
        /// Faults
       /// This is the evaluated number of faults
		private int _Faults;
		/// <summary>	
		/// This is the property for This is the evaluated number of faults
		/// </summary>
        public int Faults
        {
            get { return _Faults; }
            set { _Faults = value; OnPropertyChanged("Faults"); }
        }
        /// Disqualified
       /// This is the Disqualification flag, this will place evaluation not included in ranking
		private bool _Disqualified;
		/// <summary>	
		/// This is the property for This is the Disqualification flag, this will place evaluation not included in ranking
		/// </summary>
        public bool Disqualified
        {
            get { return _Disqualified; }
            set
            {
                // Changing this flag does not raise a change for DisplayResult, even though that
                // text depends on it.
                _Disqualified = value;
                OnPropertyChanged("Disqualified");
            }
        }
        /// CreateDate
       /// CreateDate of the object
		private DateTime _CreateDate;
		/// <summary>	
		/// This is the property for CreateDate of the object
		/// </summary>
    public DateTime CreateDate
        {
            get { return _CreateDate; }
            // CreateDateLocal is derived from this value, so both are notified.
            set { _CreateDate = value; OnPropertyChanged("CreateDate"); OnPropertyChanged("CreateDateLocal"); }
        }

        /// <summary>
        /// Set or get the create date in local time zone (internally UTC)
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public DateTime CreateDateLocal
        {
            // The stored value is treated as UTC. The local view converts on each read and
            // converts back on write.
            get { return _CreateDate.ToLocalTime(); }
            set { CreateDate = value.ToUniversalTime(); }
        }

        /// CreatedBy
       /// ID of User which created the memberData Entry
		private int _CreatedBy;
		/// <summary>	
		/// This is the property for ID of User which created the memberData Entry
		/// </summary>
        public int CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; OnPropertyChanged("CreatedBy"); }
        }

        #endregion //ExchangeTable

        #region ReferenceTable
        /// Competition
        /// This is the reference to the competition of this evaluation
        private Competition _Competition;
        /// <summary>
        /// This is the Property for the competition of this evaluation
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public Competition Competition
        {
            get { return _Competition; }
            set { _Competition = value; OnPropertyChanged("Competition"); }
        }

        #endregion
        #endregion //Properties


        /// <summary>
        /// Returns the result including the unit as a string
        /// e.g. 25.23 s
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public string DisplayResult
        {
            get
            {
                // Disqualification takes precedence over every result format.
                if (Disqualified)
                    return "Disqualifiziert";

                // The unit and precision follow the competition type. Example: 25.234 shows as
                // "25.23 s" for time and "25.2" for points. With no Competition set, or another
                // type, "F2" gives two decimals without a unit.
                if (this.Competition != null && this.Competition.CompetitionTypeEnum == CompetitionTypes.Time)
                    return this.Result.ToString("0.00") + " s";
                else if (this.Competition != null && this.Competition.CompetitionTypeEnum == CompetitionTypes.Points)
                    return this.Result.ToString("0.0");
                else if (this.Competition != null && this.Competition.CompetitionTypeEnum == CompetitionTypes.HighestValue)
                    return this.Result.ToString("0.0") + " cm";
                else if (this.Competition != null && this.Competition.CompetitionTypeEnum == CompetitionTypes.HighestValueRelational)
                    return this.Result.ToString("0.0") + " %";
                else
                    return this.Result.ToString("F2");
            }

        }


        #region ClassVars

        /// <summary>
        /// Table name, key and Columns name the stored fields. Columns also includes CreateDate and
        /// CreatedBy, which the change lists do not report.
        /// </summary>
        public static string TableName = "CompetitionEvaluation";
        public static string PrimaryKey = "ID";

        /// <summary>
        /// This is a list which contains the names of the stored properties
        /// </summary>
        public static List<string> Columns = new List<string> { "ID", "CompetitionID", "MemberID", "TeamID",
            "TeamName", "Place", "StartNumber", "FirstName", "Name", "Horse", "Club", "Handicap", "Gender",
            "Birth", "Result", "Result2", "Faults", "Disqualified",
            "CreateDate", "CreatedBy"};

        #endregion
    }
}
