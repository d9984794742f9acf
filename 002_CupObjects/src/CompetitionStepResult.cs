/*
 * Holds one entrant's result for a single competition step and maps it to the
 * CompetitionStepResult table through the static TableName, PrimaryKey and Columns. The stored
 * values are Result, Points, Time, Faults and ValueReached, and each of their setters raises a
 * property-changed notification. The assigned Step, which is not persisted, decides which of those
 * values counts. The Is* flags read it and Done combines them into a single completion test.
 * Setting Points, Time or Faults also calls UpdateParent, which asks the attached
 * CompetitionGroupResult to recompute. GetFullChanges describes the whole row and GetChanges
 * compares it with an older instance.
 */
using System;
using System.Collections.Generic;


namespace CupObjects
{
    public class CompetitionStepResult : CupObject
    {
        /// <summary>
        /// The static names tell the data layer where this row lives, and every entry in Columns
        /// matches a key passed to ChangeList in GetFullChanges.
        /// </summary>
        public static string TableName = "CompetitionStepResult";
        public static string PrimaryKey = "ID";
        public static List<string> Columns = new List<string> {
            "ID",
            "CompetitionGroupResultID",
            "CompetitionStepID",
            "Result",
            "Points",
            "Time",
            "Faults",
            "ValueReached"
        };


        /// <summary>
        /// _Points, _Time and _Faults are nullable, so "nothing entered" stays distinct from zero,
        /// and Done relies on that. _Time holds a whole number that TimeInSec divides by 1000.
        /// </summary>
        private int _ID;
        private int _CompetitionGroupResultID;
        private int _CompetitionStepID;
        private string _Result;
        private double? _Points;
        private int? _Time;
        private int? _Faults;
        private bool _ValueReached;
        /// <summary>
        /// These two fields are runtime links only. Neither appears in Columns or in either change
        /// list, so they must be assigned after loading.
        /// </summary>
        private CompetitionStep _Step;
        private CompetitionGroupResult _ParentResult;

        /// <summary>
        /// This is excluded from data-contract, XML and System.Text.Json serialization, and it
        /// always returns the same enum value for this class.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.CompetitionStepResult;
            }
        }

        /// <summary>
        /// Result starts as an empty string rather than null, while Points, Time and Faults start
        /// null. Because of that, Done is false whatever step gets attached.
        /// </summary>
        public CompetitionStepResult()
        {
            _Result = "";
        }

        /// <summary>
        /// Only the persisted fields are copied. Step and ParentResult stay null on the copy, so
        /// every Is* flag and Done return false, and the value setters reach no parent until both
        /// are assigned again.
        /// </summary>
        public CompetitionStepResult(CompetitionStepResult o)
        {
            this._ID = o._ID;
            this._CompetitionGroupResultID = o._CompetitionGroupResultID;
            this._CompetitionStepID = o._CompetitionStepID;
            this._Result = o._Result;
            this._Points = o._Points;
            this._Time = o._Time;
            this._Faults = o._Faults;
            this._ValueReached = o._ValueReached;
        }

        /// <summary>
        /// Each column, ID included, is paired with null as its old value, so the list describes
        /// the complete row as it would be newly written. Non-nullable fields are compared against
        /// nullable defaults for that reason.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList c = new ChangeList();

            c.Add("ID", this._ID, default(int?));
            c.Add("CompetitionGroupResultID", this._CompetitionGroupResultID, default(int?));
            c.Add("CompetitionStepID", this._CompetitionStepID, default(int?));
            c.Add("Result", this._Result, default(string));
            c.Add("Points", this._Points, default(double?));
            c.Add("Time", this._Time, default(int?));
            c.Add("Faults", this._Faults, default(int?));
            c.Add("ValueReached", this._ValueReached, default(bool?));

            return c;
        }


        /// <summary>
        /// Every column except ID pairs the current value with the old instance's value. If
        /// oldVersion is null or another CupObject type, the pattern fails and an empty list is
        /// returned.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            var c = new ChangeList();

            if (oldVersion is CompetitionStepResult old)
            {
                c.Add("CompetitionGroupResultID", this._CompetitionGroupResultID, old._CompetitionGroupResultID);
                c.Add("CompetitionStepID", this._CompetitionStepID, old._CompetitionStepID);
                c.Add("Result", this._Result, old._Result);
                c.Add("Points", this._Points, old._Points);
                c.Add("Time", this._Time, old._Time);
                c.Add("Faults", this._Faults, old._Faults);
                c.Add("ValueReached", this._ValueReached, old._ValueReached);
            }

            return c;
        }

        public override int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
                OnPropertyChanged("ID");
            }
        }
        public int CompetitionGroupResultID
        {
            get
            {
                return this._CompetitionGroupResultID;
            }
            set
            {
                this._CompetitionGroupResultID = value;
                OnPropertyChanged("CompetitionGroupResultID");
            }
        }
        public int CompetitionStepID
        {
            get
            {
                return this._CompetitionStepID;
            }
            set
            {
                this._CompetitionStepID = value;
                OnPropertyChanged("CompetitionStepID");
            }
        }
        /// <summary>
        /// "Done" is raised as well because Done reads Result for Text and TextAndPoints steps.
        /// Result plays no part in the parent's recalculation, so UpdateParent is not called here.
        /// </summary>
        public string Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                this._Result = value;
                OnPropertyChanged("Result");
                OnPropertyChanged("Done");
            }
        }
        /// <summary>
        /// The field is assigned before UpdateParent runs, so anything the parent recomputes
        /// already sees the new value. Done depends on Points for Points, TextAndPoints and
        /// PointsByMultiply steps.
        /// </summary>
        public double? Points
        {
            get
            {
                return this._Points;
            }
            set
            {
                this._Points = value;
                OnPropertyChanged("Points");
                OnPropertyChanged("Done");
                UpdateParent();
            }
        }
        /// <summary>
        /// TimeInSec is raised too because it is derived from the same field.
        /// </summary>
        public int? Time
        {
            get
            { 
                return this._Time;
            }
            set
            {
                this._Time = value;
                OnPropertyChanged("Time");
                OnPropertyChanged("TimeInSec");
                OnPropertyChanged("Done");
                UpdateParent();
            }
        }
        /// <summary>
        /// ValueReached is not checked by Done and is not pushed to the parent, so only its own
        /// notification fires.
        /// </summary>
        public bool ValueReached
        {
            get
            {
                return this._ValueReached;
            }
            set
            {
                this._ValueReached = value;
                OnPropertyChanged("ValueReached");
            }
        }

        /// <summary>
        /// Returns null when Time is null, and otherwise Time divided by 1000 as a double. For
        /// example, Time 12346 gives 12.346.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public double? TimeInSec
        { 
            get
            {
                if (this._Time is null) return null;
                return this._Time / 1000d;
            }
            set
            {
                // The setter writes through Time so that all of Time's notifications and the
                // parent update still happen. For example, 12.3456 becomes 12345.6, which rounds
                // to 12346, and reads back as 12.346. Null clears Time.
                Time = value is null ? null : (int)Math.Round(value.Value * 1000);
            }
        }
        /// <summary>
        /// Done counts Faults for both PointFault and TimeFault steps, so a change here can flip
        /// Done for either step type.
        /// </summary>
        public int? Faults
        {
            get
            {
                return this._Faults;
            }
            set
            {
                this._Faults = value;
                OnPropertyChanged("Faults");
                OnPropertyChanged("Done");
                UpdateParent();
            }
        }

        /// <summary>
        /// Only "Step" is raised here, although every Is* flag and Done derive from Step.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public CompetitionStep Step
        {
            get
            {
                return _Step;
            }
            set
            {
                _Step = value;
                OnPropertyChanged("Step");
            }
        }

        /// <summary>
        /// This is true for TextAndPoints as well as Points, so a TextAndPoints step also has
        /// IsText true. With no Step, this and every other flag returns false.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool IsPoints
        {
            get
            {
                if (Step is null) return false;
                return Step.StepTypeEnum == StepTypes.Points
                    || Step.StepTypeEnum == StepTypes.TextAndPoints;
            }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool IsPointsByMultiply
        {
            get
            {
                if (Step is null) return false;
                return Step.StepTypeEnum == StepTypes.PointsByMultiply;
            }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool IsTime
        {
            get
            {
                if (Step is null) return false;
                return Step.StepTypeEnum == StepTypes.Time;
            }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool IsPointsFault
        {
            get
            {
                if (Step is null) return false;
                return Step.StepTypeEnum == StepTypes.PointFault;
            }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool IsTimeFault
        {
            get
            {
                if (Step is null) return false;
                return Step.StepTypeEnum == StepTypes.TimeFault;
            }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool IsText
        {
            get
            {
                if (Step is null) return false;
                return (Step.StepTypeEnum == StepTypes.Text
                    || Step.StepTypeEnum == StepTypes.TextAndPoints);
            }
        }

        /// <summary>
        /// This only checks that the step defines MaxPoints. It compares no Points value against
        /// it.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool HasMaxPoints
        {
            get
            {
                if (Step is null) return false;
                return Step.MaxPoints is not null;
            }
        }

        /// <summary>
        /// The flags are tested one by one and the first satisfied value returns true. For a
        /// TextAndPoints step, Points 5 with an empty Result is done through IsPoints, and Points
        /// null with Result "A" is done through IsText. A Time step that has only Faults set is not
        /// done.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool Done
        {
            get
            {
                if (IsPoints)
                {
                    if (Points != null) return true;
                }
                if (IsTime)
                {
                    if (Time != null) return true;
                }
                if (IsPointsFault)
                {
                    if (Faults != null) return true;
                }
                if (IsTimeFault)
                {
                    if (Faults != null) return true;
                }
                if (IsText)
                {
                    if (string.IsNullOrWhiteSpace(Result) == false) return true;
                }
                if (IsPointsByMultiply)
                {
                    if (Points != null) return true;
                }

                return false;
            }
        }

        /// <summary>
        /// This is a plain link with no notification, and UpdateParent follows it whenever Points,
        /// Time or Faults change.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public CompetitionGroupResult ParentResult
        {
            get { return _ParentResult; }
            set { _ParentResult = value; }
        }

        /// <summary>
        /// When no parent is attached, changing a value just skips the recalculation.
        /// </summary>
        private void UpdateParent()
        {
            if (ParentResult is not null)
                ParentResult.UpdatePoints();
        }
    }
}
