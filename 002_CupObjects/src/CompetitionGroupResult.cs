using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using System.Text.Json.Serialization;


namespace CupObjects
{
    /// <summary>
    /// This class stores the results of a competition group
    /// </summary>
    public class CompetitionGroupResult : CupObject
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
                return CupObjectTypes.CompetitionGroupResult;
            }
        }


        /// <summary>
        /// Constructor
        /// Needed for serialization
        /// </summary>
        public CompetitionGroupResult() {
            // StepResults is not observed here, so adding results does not recalculate totals.
            // UpdatePoints must be called.
            _StepResults = new ObservableCollection<CompetitionStepResult>();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        public CompetitionGroupResult(CompetitionGroupResult o)
		{
			this._ID = o._ID;
			this._CompetitionResultID = o._CompetitionResultID;
			this._CompetitionGroupID = o._CompetitionGroupID;

            // The step results are copied individually. Group and ParentResult are not copied, and
            // ResultPoints needs each item's Step to be set.
            _StepResults = new ObservableCollection<CompetitionStepResult>();
            if(o._StepResults != null)
			foreach(var c in o._StepResults)
			{
				_StepResults.Add(new CompetitionStepResult(c));
			}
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
        /// CompetitionGroupResult CompetitionResultID
        /// This is the ID of the competition result this group result belongs to
        private int _CompetitionResultID;
			
		/// <summary>	
		/// This is the property for the ID of the competition result this group result belongs to
		/// </summary>
    public int CompetitionResultID
        {
            get { return _CompetitionResultID; }
            set { _CompetitionResultID = value; OnPropertyChanged("CompetitionResultID"); }
        }
        /// CompetitionGroupResult CompetitionGroupID
        /// This is the ID of the competition group of this result
        private int _CompetitionGroupID;
			
		/// <summary>	
		/// This is the property for the ID of the competition group of this result
		/// </summary>
    public int CompetitionGroupID
        {
            get { return _CompetitionGroupID; }
            set { _CompetitionGroupID = value; OnPropertyChanged("CompetitionGroupID"); }
        }



        /// CompetitionGroupResult StepResults
        /// Results of the steps in this group
        private ObservableCollection<CompetitionStepResult> _StepResults;
			
		/// <summary>	
		/// This is the property for the results of the steps in this group
		/// </summary>
    public ObservableCollection<CompetitionStepResult> StepResults
        {
            get { return _StepResults; }
            set { _StepResults = value; OnPropertyChanged("StepResults"); }
        }


        /// Group
       /// This points to the group definition of this result
		private CompetitionGroup _Group;
		/// <summary>	
		/// This is the property for the group definition of this result
		/// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public CompetitionGroup Group
        {
            get { return _Group; }
            set { _Group = value; OnPropertyChanged("Group"); }
        }

        /// ParentResult
       /// This points to the CompetitionResult this group result belongs to
		private CompetitionResult _ParentResult;
		/// <summary>	
		/// This is the property for the CompetitionResult this group result belongs to
		/// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public CompetitionResult ParentResult
        {
            get { return _ParentResult; }
            set { _ParentResult = value; OnPropertyChanged("ParentResult"); }
        }

        #endregion //Properties


        /// <summary>
        /// Updates the points Summaries for this steps
        /// 
        /// </summary>
        public void UpdatePoints()
        {
            // Refreshes both totals, then bubbles up so the parent result's totals follow. A null
            // ParentResult stops the chain here.
            OnPropertyChanged("ResultPoints");
            OnPropertyChanged("ResultTimeInSec");
            if (this.ParentResult != null)
            {
                this.ParentResult.UpdatePoints();
            }
        }


        /// <summary>
        /// Return the summarized points of all active point steps
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public double? ResultPoints
        {
            get
            {
                // hasPoints separates "nothing counted" (null) from a real total of 0.
                bool hasPoints = false;
                double points = 0;

                if (this.StepResults != null)
                {
                    foreach (var item in this.StepResults)
                    {
                        //Ignore if inactive
                        if (item.Step != null && item.Step.Active == true)
                        {
                            switch(item.Step.StepTypeEnum)
                            {
                                case StepTypes.Text:
                                    break;
                                case StepTypes.Value:
                                    break;
                                // Plain point steps add their points directly. A step with no
                                // points entered is skipped, not counted as 0.
                                case StepTypes.Points:
                                case StepTypes.TextAndPoints:
                                        if (item.Points != null)
                                        {
                                            points = points + item.Points.Value ;
                                            hasPoints = true;
                                        }
                                    break;
                                // Each fault subtracts the step's MaxPoints. Example: 2 faults at
                                // 5 gives -10, and the total can go below zero.
                                case StepTypes.PointFault:
                                    if (item.Faults != null && item.Step.MaxPoints != null)
                                    {
                                        points = points - (item.Faults.Value * item.Step.MaxPoints.Value);
                                        hasPoints = true;
                                    }
                                    break;
                                // Points act as a count multiplied by MaxPoints. Example: 3 at 2.5
                                // adds 7.5.
                                case StepTypes.PointsByMultiply:
                                    if(item.Points != null && item.Step.MaxPoints != null)
                                    {
                                        points = points + (item.Points.Value * item.Step.MaxPoints.Value);
                                        hasPoints = true;
                                    }
                                    break;
                            }
                        }
                    }
                }

                if(!hasPoints)
                    return null;

                return points;
            }
        }


        /// <summary>
        /// Calculates the time in seconds for all Steps of given type
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [JsonIgnore]
        public double? ResultTimeInSec
        {
            get
            {
                // Same null-versus-zero rule as ResultPoints, applied to time steps.
                bool hasTime = false;
                double seconds = 0;

                if (this.StepResults != null)
                {
                    foreach (var item in this.StepResults)
                    {
                        //Ignore if inactive
                        if (item.Step != null && item.Step.Active == true)
                        {
                            switch (item.Step.StepTypeEnum)
                            {
                                case StepTypes.Time:
                                    if (item.TimeInSec != null)
                                    {
                                        seconds = seconds + item.TimeInSec.Value;
                                        hasTime = true;
                                    }
                                    break;
                                // Each fault adds MaxPoints seconds as a penalty. Example: 45.2 s
                                // plus 2 faults at 4 gives 53.2 s.
                                case StepTypes.TimeFault:
                                    if (item.Faults != null && item.Step.MaxPoints != null)
                                    {
                                        seconds = seconds + (item.Faults.Value * item.Step.MaxPoints.Value);
                                        hasTime = true;
                                    }
                                    break;
                            }
                        }
                    }
                }

                if (!hasTime)
                    return null;

                return seconds;
            }
        }


	



		#region ClassVars

		public static string TableName = "CompetitionGroupResult";
		public static string PrimaryKey = "ID";

		/// <summary>
		/// This is a list which contains the names of the stored properties
		/// </summary>
		public static List<string> Columns = new List<string> { "ID", "CompetitionResultID", "CompetitionGroupID" };

		#endregion
    }
}
