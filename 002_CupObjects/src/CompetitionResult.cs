/*
 * Holds the result of one competition entry as a collection of per-group results and derives
 * totals and status from them. ResultPoints and ResultTimeInSec sum the group values.
 * HighestStepValue walks the ordered value steps of the first group, and HasResult picks one of
 * these measures according to the competition type. The derived properties have no setters and
 * raise no notifications of their own, so UpdatePoints has to be called after group values change.
 * Most derived values need the Competition property, which is neither stored nor copied. The
 * stored fields are those in Columns, and GetFullChanges and GetChanges record the keys and the
 * disqualification flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace CupObjects
{
    public class CompetitionResult : CupObject
    {
        #region Members

        private int _ID;
        private int _CompetitionID; // Die ID des zugehörigen Wettbewerbs
        private int? _MemberID; // Der zugehörige TurnierTeilnehmer


        private int? _TeamID; // Das Team bei Mannschaften

        private bool _Disqualify; // Gibt an, ob der Reiter zum Wettbewerb noch zugelassen ist. Kann durch Nennung geändert werden. Muss da sein

        private DateTime _CreateDate; // Das Datum der Erzeugung
        private int _CreatedBy; // Die MemberID des Turnierteilnehmers, der das Ergebnis erzeugt hat

        private DateTime _ModifyDate;
        private int _ModifiedBy;

        /// <summary>
        /// Both constructors start this as an empty collection. The setter also accepts null, which
        /// the summing getters check for.
        /// </summary>
        private ObservableCollection<CompetitionGroupResult> _GroupResults;

        /// <summary>
        /// Runtime link to the owning competition. HasResult, HasTextResult, HighestStepValue and
        /// FaultCount return false, null or 0 while it is null.
        /// </summary>
        private Competition? _Competition;
        #endregion

        #region Constructors
        public CompetitionResult()
        {
            // Starts empty rather than null so callers can add group results straight away.
            _GroupResults = new ObservableCollection<CompetitionGroupResult>();
        }

        /// <summary>
        /// Kopiert alle Daten eines anderen CompetitionResult-Objekts in dieses.
        /// </summary>
        /// <param name="o">Das zugrundeliegende <see cref="CompetitionResult"/>-Objekt.</param>
        public CompetitionResult(CompetitionResult o)
        {
            _ID = o._ID;
            _CompetitionID = o._CompetitionID;
            _MemberID = o._MemberID;
            _TeamID = o._TeamID;
            _Disqualify = o._Disqualify;
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifyDate = o._ModifyDate;
            _ModifiedBy = o._ModifiedBy;
            // Each group result is copied through its own copy constructor, so edits to the copy
            // leave o untouched. Competition is not copied and must be set again before the
            // derived values work.
            _GroupResults = new ObservableCollection<CompetitionGroupResult>();
            if(o._GroupResults != null)
            {
                foreach(var gr in o._GroupResults)
                {
                    _GroupResults.Add(new CompetitionGroupResult(gr));
                }
            }
        }

        #endregion

        #region Properties

        public override int ID
        {
            get { return _ID; }
            set
            {
                this._ID = value;
                OnPropertyChanged("ID");
            }
        }

        public int CompetitionID
        {
            get { return _CompetitionID; }
            set
            {
                this._CompetitionID = value;
                OnPropertyChanged("CompetitionID");
            }
        }

        public int? MemberID
        {
            get { return _MemberID; }
            set
            {
                this._MemberID = value;
                OnPropertyChanged("MemberID");
            }
        }

        public int? TeamID
        {
            get { return _TeamID; }
            set
            {
                this._TeamID = value;
                OnPropertyChanged("TeamID");
            }
        }

        public bool Disqualify
        {
            get { return _Disqualify; }
            set
            {
                this._Disqualify = value;
                OnPropertyChanged("Disqualify");
            }
        }

        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set
            {
                this._CreateDate = value;
                OnPropertyChanged("CreateDate");
                OnPropertyChanged("CreateDateLocal");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public DateTime CreateDateLocal
        {
            get
            {
                return _CreateDate.ToLocalTime();
            }
            set
            {
                CreateDate = value.ToUniversalTime();
            }
        }

        public DateTime ModifyDate
        {
            get { return _ModifyDate; }
            set
            {
                this._ModifyDate = value;
                OnPropertyChanged("ModifyDate");
                OnPropertyChanged("ModifyDateLocal");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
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

        public int CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                this._CreatedBy = value;
                OnPropertyChanged("CreatedBy");
            }
        }

        public int ModifiedBy
        {
            get { return _ModifiedBy; }
            set
            {
                this._ModifiedBy = value;
                OnPropertyChanged("ModifiedBy");
            }
        }

        public ObservableCollection<CompetitionGroupResult> GroupResults
        {
            get
            {
                return _GroupResults;
            }
            set
            {
                _GroupResults = value;
                OnPropertyChanged("GroupResults");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public Competition? Competition
        {
            get { return _Competition; }
            set
            {
                _Competition = value;
                OnPropertyChanged("Competition");
            }
        }



        /// <summary>
        /// Die Summe der Punkte aller Gruppenergebnisse.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public double? ResultPoints
        {
            get
            {
                // The flag tells "nothing entered" (null) apart from a real total of 0. Example:
                // group points 3.5, null and 2 give 5.5; all null, or no groups at all, gives
                // null.
                bool hatAnyValue = false;
                double value = 0;
                if (GroupResults != null)
                {
                    foreach (var gr in GroupResults)
                    {
                        if (gr.ResultPoints != null)
                        {
                            value += gr.ResultPoints.Value;
                            hatAnyValue = true;
                        }
                    }
                }
                if (!hatAnyValue)
                {
                    return null;
                }
                return value;
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public double? ResultTimeInSec
        {
            get
            {
                // Same rule as ResultPoints, applied to times: 40 and 38.5 seconds give 78.5,
                // while no recorded time gives null rather than 0.
                bool hatAnyValue = false;
                double value = 0;
                if (GroupResults != null)
                {
                    foreach (var gr in GroupResults)
                    {
                        if (gr.ResultTimeInSec != null)
                        {
                            value += gr.ResultTimeInSec.Value;
                            hatAnyValue = true;
                        }
                    }
                }
                if (!hatAnyValue)
                {
                    return null;
                }
                return value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// ResultPoints and ResultTimeInSec are computed on read, so bound views only see new
        /// totals when this raises their notifications. Call it after editing group or step
        /// results.
        /// </summary>
        public void UpdatePoints()
        {
            OnPropertyChanged("ResultPoints");
            OnPropertyChanged("ResultTimeInSec");
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool HasTextResult
        {
            // Looks only at the competition's step definitions, not at entered values. It is true
            // as soon as any step in any group is of a text type, even if nothing has been entered
            // for that step.
            get
            {
                if(Competition != null)
                {
                    foreach (var g in Competition.Groups)
                    {
                        foreach(var s in g.Steps)
                        {
                            if (s.HasText)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool HasResult
        {
            get
            {
                // A disqualified result, or one without a competition, never counts as having a
                // result.
                if(Competition != null && !Disqualify)
                {
                    // Both value types use HighestStepValue, Points uses the summed points and
                    // Time the summed time. Any other competition type falls through to false.
                    switch (Competition.CompetitionTypeEnum)
                    {
                        case CompetitionTypes.HighestValue:
                            return HighestStepValue != null;
                        case CompetitionTypes.HighestValueRelational:
                            return HighestStepValue != null;
                        case CompetitionTypes.Points:
                            return ResultPoints != null;
                        case CompetitionTypes.Time:
                            return ResultTimeInSec != null;
                    }
                }
                return false;
            }
        }
        
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public double? HighestStepValue
        {
            get
            {
                double? highestValue = null;
                if (Competition != null && GroupResults != null)
                {
                    // Only the first group of the competition is considered; further groups do not
                    // affect this value.
                    var group = Competition.Groups.FirstOrDefault();
                    if (group != null)
                    {
                        List<CompetitionStep> steps = new List<CompetitionStep>();
                        // Keeps only active value steps that have a MaxPoints and sorts them
                        // ascending, so the ladder runs from the lowest to the highest value. The
                        // non-null filter is what makes the ! operators valid.
                        steps.AddRange(group.Steps.Where(a => a.StepTypeEnum == StepTypes.Value && a.Disable == false && a.MaxPoints != null));
                        steps.Sort((a, b) => a.MaxPoints!.Value.CompareTo(b.MaxPoints!.Value));
                        // The matching group result is found by group ID; without one, the value
                        // stays null.
                        var gr = GroupResults.Where(a => a.CompetitionGroupID == group.ID).FirstOrDefault();
                        if (gr != null)
                        {
                            // Climbs the ordered steps. A step with no step result is skipped, the
                            // first step that was not reached ends the climb, and each reached
                            // step raises the value. Example: MaxPoints 10, 20 and 30, with 10 and
                            // 20 reached and 30 not, gives 20. If 10 is not reached, the result is
                            // null.
                            for (var i = 0; i < steps.Count; i++)
                            {
                                var sr = gr.StepResults.Where(a => a.CompetitionStepID == steps[i].ID).FirstOrDefault();
                                if (sr != null)
                                {
                                    if (!sr.ValueReached)
                                    {
                                        break;
                                    }
                                    highestValue = steps[i].MaxPoints!.Value;
                                }
                            }
                        }
                    }
                }
                return highestValue;
            }
        }
        #endregion

        #region CupObject
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public override CupObjectTypes ObjectType => CupObjectTypes.CompetitionResult;

        /// <summary>
        /// Records only the key fields and Disqualify; dates, authors and group results are not
        /// included.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList c = new ChangeList();
            c.Add("ID", ID);
            c.Add("CompetitionID", CompetitionID);
            c.Add("MemberID", MemberID);
            c.Add("TeamID", TeamID);
            c.Add("Disqualify", Disqualify);
            return c;
        }

        /// <summary>
        /// Pairs current and old values of the same fields except ID. An oldVersion of another type
        /// gives an empty list.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList c = new ChangeList();
            if (oldVersion is CompetitionResult v)
            {
                c.Add("CompetitionID", CompetitionID, v._CompetitionID);
                c.Add("MemberID", MemberID, v._MemberID);
                c.Add("TeamID", TeamID, v._TeamID);
                c.Add("Disqualify", Disqualify, v._Disqualify);
            }
            return c;
        }

        #endregion

        #region SQLStorable
        public static string TableName = "CompetitionResult";
        public static string PrimaryKey = "ID";

        /// <summary>
        /// Group results and the computed totals are not columns of this table.
        /// </summary>
        public static List<string> Columns = new List<string>()
        {
            "ID",
            "CompetitionID",
            "MemberID",
            "TeamID",
            "Disqualify",
            "CreateDate",
            "CreatedBy",
            "ModifyDate",
            "ModifiedBy"
        };
        #endregion

        #region HTML-Befehle

        /// <summary>
        /// Gibt die Fehlerzahl zurück.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public int FaultCount
        {
            get
            {
                int f = 0;
                // Sums Faults over every step result of every group result and skips null counts.
                // Example: faults 4, null and 8 give 12. Without a competition it returns 0, even
                // though the loop does not otherwise read the competition.
                if (Competition != null && GroupResults != null)
                {
                    foreach(var gr in GroupResults)
                    {
                        foreach(var sr in gr.StepResults)
                        {
                            if (sr.Faults != null)
                            {
                                f += sr.Faults.Value;
                            }
                        }
                    }
                }
                return f;
            }
        }
        #endregion
    }
}
