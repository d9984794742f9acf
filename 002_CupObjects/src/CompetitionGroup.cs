using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;



namespace CupObjects
{
    /// <summary>
    /// This class stores competition group data
    /// </summary>
    public class CompetitionGroup : CupObject
    {
        /// <summary>
        /// Not serialized, because the type is fixed by the class.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.CompetitionGroup;
            }
        }

		/// <summary>
		/// Constructor
		/// Needed for serialization
		/// </summary>
		public CompetitionGroup() {
            // Steps is never null after construction, and its changes drive MaxPoints
            // notifications.
            _Name = "";
            _Description = "";
            _Steps = new ObservableCollection<CompetitionStep>();
            _Steps.CollectionChanged += _Steps_CollectionChanged;
        }


        /// <summary>
        /// Any add, remove or replace in Steps changes the MaxPoints sum, so the UI is told. Edits
        /// inside a step are not seen here; UpdateMaxPoints covers those.
        /// </summary>
        private void _Steps_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("MaxPoints");
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        public CompetitionGroup(CompetitionGroup o)
		{
			this._ID = o._ID;
			this._CompetitionID = o._CompetitionID;
			this._Sort = o._Sort;
			this._Name = o._Name;
			this._Description = o._Description;
			this._GroupType = o._GroupType;
			this._CreateDate = o._CreateDate;
			this._CreatedBy = o._CreatedBy;
			this._ModifyDate = o._ModifyDate;
			this._ModifiedBy = o.ModifiedBy;

            // A fresh collection with its own handler, and copies of each step rather than shared
            // step objects, so edits to the copy's steps leave the original alone.
            _Steps = new ObservableCollection<CompetitionStep>();
            _Steps.CollectionChanged += _Steps_CollectionChanged;
            // A source with null Steps yields an empty collection, not null.
            if (o._Steps != null)
			foreach(var c in o._Steps)
			{
				_Steps.Add(new CompetitionStep(c));
			}
		}


		/// <summary>
		/// Returns the full Changelist for this object
		/// </summary>
		/// <returns></returns>
		public override ChangeList GetFullChanges()
		{
			// Steps, dates and user IDs are not part of this list, so the group row changes only
			// through these six fields.
			ChangeList changeList = new ChangeList();
			changeList.Add("ID",this._ID, default(int?));
			changeList.Add("CompetitionID",this._CompetitionID, default(int?));
			changeList.Add("Sort",this._Sort, default(int?));
			changeList.Add("Name",this._Name, default(string));
			changeList.Add("Description",this._Description, default(string));
			changeList.Add("GroupType",this._GroupType, default(int?));

			return changeList;
		}


		/// <summary>
		/// Returns a Changelist with changes to the OldVersion
		/// </summary>
		public override ChangeList GetChanges(CupObject oldVersion)
		{
			ChangeList changeList = new ChangeList();
			// When oldVersion is null or another type, the list stays empty.
			CompetitionGroup oldObjectVersion = oldVersion as CompetitionGroup;
			if(oldObjectVersion != null)
			{
				changeList.Add("CompetitionID", this._CompetitionID, oldObjectVersion._CompetitionID);
				changeList.Add("Sort", this._Sort, oldObjectVersion._Sort);
				changeList.Add("Name", this._Name, oldObjectVersion._Name);
				changeList.Add("Description", this._Description, oldObjectVersion._Description);
				changeList.Add("GroupType", this._GroupType, oldObjectVersion._GroupType);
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
        /// CompetitionGroup CompetitionID
        /// This is the ID of the competition of this group
        private int _CompetitionID;
			
		/// <summary>	
		/// This is the property for the ID of the competition of this group
		/// </summary>
    public int CompetitionID
        {
            get { return _CompetitionID; }
            set { _CompetitionID = value; OnPropertyChanged("CompetitionID"); }
        }
        /// CompetitionGroup Sort
        /// Number for sorting Feld0 before Feld1     
        private int _Sort;
			
		/// <summary>	
		/// This is the property for Number for sorting Feld0 before Feld1     
		/// </summary>
    public int Sort
        {
            get { return _Sort; }
            set { _Sort = value; OnPropertyChanged("Sort"); }
        }
        /// CompetitionGroup Name
        /// Name of the stepgroup
        private string _Name;
			
		/// <summary>	
		/// This is the property for Name of the stepgroup
		/// </summary>
    public string Name
        {
            get { return _Name; }
            set { _Name = value; OnPropertyChanged("Name"); }
        }
        /// CompetitionGroup Description
        /// Description of the stepgroup
        private string _Description;
			
		/// <summary>	
		/// This is the property for Description of the stepgroup
		/// </summary>
    public string Description
        {
            get { return _Description; }
            set { _Description = value; OnPropertyChanged("Description"); }
        }
        /// CompetitionGroup GroupType
        /// Type of stepgroup
        private int _GroupType;
			
		/// <summary>	
		/// This is the property for Type of stepgroup
		/// </summary>
    public int GroupType
        {
            get { return _GroupType; }
            // GroupTypeEnum is read from GroupType, so both are notified.
            set { _GroupType = value; OnPropertyChanged("GroupType"); OnPropertyChanged("GroupTypeEnum"); }
        }
        /// CompetitionStepGroup GroupTypeEnum
        /// Type of stepgroup
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public GroupTypes GroupTypeEnum
        {
            // Unchecked cast: an unknown stored number passes through as that value.
            get { return (GroupTypes)_GroupType; }
            set { this.GroupType = (int)value; }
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
            // Stored as UTC and converted on each access.
            get { return _CreateDate.ToLocalTime(); }
            set { CreateDate = value.ToUniversalTime(); }
        }

        /// ModifyDate
       /// ModifyDate of the object
		private DateTime _ModifyDate;
		/// <summary>	
		/// This is the property for ModifyDate of the object
		/// </summary>
    public DateTime ModifyDate
        {
            get { return _ModifyDate; }
            set { _ModifyDate = value; OnPropertyChanged("ModifyDate"); OnPropertyChanged("ModifyDateLocal"); }
        }

        /// <summary>
        /// Set or get the modif date in local time zone (internally UTC)
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public DateTime ModifyDateLocal
        {
            // Same UTC handling as CreateDateLocal.
            get { return _ModifyDate.ToLocalTime(); }
            set { ModifyDate = value.ToUniversalTime(); }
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
        /// ModifiedBy
       /// ID of User which last modified the Entry
		private int _ModifiedBy;
		/// <summary>	
		/// This is the property for ID of User which last modified the Entry
		/// </summary>
    public int ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); }
        }

        /// CompetitionStepGroup Steps
        /// List of steps in this stepgroup
        private ObservableCollection<CompetitionStep> _Steps;
        /// <summary>
        /// This is the property for List of CompetitionStep
        /// </summary>
        /// <seealso cref="CompetitionStep">CompetitionStep Class</seealso>
        public ObservableCollection<CompetitionStep> Steps
        {
            get { return _Steps; }
            set
            {
                // Detaches the handler from the old collection first, so a replaced collection can
                // no longer raise MaxPoints notifications for this group.
                if (_Steps != null)
                    _Steps.CollectionChanged -= _Steps_CollectionChanged;

                _Steps = value;

                // Assigning null is allowed. MaxPoints then returns 0 and no handler is attached.
                if (_Steps != null)
                    _Steps.CollectionChanged += _Steps_CollectionChanged;


                // MaxPoints is not notified here even though it depends on Steps. Callers can use
                // UpdateMaxPoints.
                OnPropertyChanged("Steps");
            }
        }

        /// ParentCompetition
       /// local Parent Competition
		private Competition _parentCompetition;
		/// <summary>	
		/// This is the property for local Parent Competition
		/// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public Competition ParentCompetition
        {
            get { return _parentCompetition; }
            set { _parentCompetition = value; OnPropertyChanged("ParentCompetition"); }
        }


        /// <summary>
        /// Calculates the maximum amount of points than can be archieved
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public double MaxPoints
        {
            get
            {
                // Only point steps with a MaxPoints value count. Example: point steps of 10 and 5
                // plus a non-point step of 20 give 15. With no steps the sum is 0, not null.
                var returnVal = 0.0;

                if (this.Steps != null)
                {
                    foreach (var c in this.Steps)
                    {
                        if(c.IsPoints)
                        {
                            if (c.MaxPoints != null)
                            {
                                returnVal += c.MaxPoints.Value;
                            }
                        }
                    }
                }
                return returnVal;
            }

        }


        /// <summary>
        /// Raises the MaxPoints notification when a step's own values change, which the collection
        /// handler cannot detect.
        /// </summary>
        public void UpdateMaxPoints()
        {
            OnPropertyChanged("MaxPoints");
        }

        #endregion //Properties




        #region ClassVars

        public static string TableName = "CompetitionGroup";
		public static string PrimaryKey = "ID";

		/// <summary>
		/// This is a list which contains the names of the stored properties
		/// </summary>
		public static List<string> Columns = new List<string> { "ID", "CompetitionID", "Sort", "Name",
            "Description", "GroupType",
            "CreateDate", "CreatedBy", "ModifyDate", "ModifiedBy"};

		#endregion
    }
}
