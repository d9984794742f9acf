/*
 * Defines one step of a competition group: its position in the group, whether it is active, its
 * name, description, type and maximum points, plus creation and change stamps. The step type is
 * stored as an int and exposed as the StepTypes enum, from which the IsPoints, IsTime,
 * IsPointsFault, IsTimeFault, IsTextOnly, HasText, IsValue and NeedMaxPoints flags are derived.
 * Changing StepType notifies all of these flags. Changing MaxPoints also tells the parent group
 * through UpdateMaxPoints, if a group is attached. Columns, GetFullChanges and GetChanges describe
 * what is stored and recorded, while ParentGroup and the derived flags exist only at runtime.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CupObjects
{
    public class CompetitionStep : CupObject
    {
        #region Members

        private int _ID;
        private int _CompetitionGroupID; // Die zugehörige Wettbewerbsgruppe
        private int _Sort; // Die Sortierung innerhalb einer Gruppe, beginnt von vorne, also bei 0

        private bool _Disable; // Gibt an, ob der Schritt deativiert ist
        private string _Name; // Die Bezeichnung des Schrittes.
        private string _Description; // Die Beschreibung des Schrittes.
        /// <summary>
        /// Raw StepTypes value as stored in the table; read and write it as an enum through
        /// StepTypeEnum.
        /// </summary>
        private int _StepType;
        private double? _MaxPoints; // Bei Zeitvergabe nicht nötig, ansonsten Pflicht.

        private DateTime _CreateDate; // Das Datum der Erzeugung
        private int _CreatedBy; // Die MemberID des Turnierteilnehmers, der den Schritt erzeugt hat

        private DateTime _ModifyDate;
        private int _ModifiedBy;


        /// <summary>
        /// Runtime back-reference to the owning group, used to forward MaxPoints changes.
        /// Serializers ignore it and the copy constructor does not copy it.
        /// </summary>
        private CompetitionGroup? _parentGroup;
        #endregion

        #region Constructors

        public CompetitionStep()
        {
            // Strings start empty rather than null for new steps.
            _Name = "";
            _Description = "";
        }
        /// <summary>
        /// Kopiert alle Daten eines anderen CompetitionStep-Objekts in dieses.
        /// </summary>
        /// <param name="o">Das zugrundeliegende <see cref="CompetitionStep"/>-Objekt.</param>
        public CompetitionStep(CompetitionStep o)
        {
            // Copies every stored field but not ParentGroup, so a copy is detached and its
            // MaxPoints changes reach no group until ParentGroup is set.
            _ID = o._ID;
            _CompetitionGroupID = o._CompetitionGroupID;
            _Sort = o._Sort;
            _Disable = o._Disable;
            _Name = o._Name;
            _Description = o._Description;
            _StepType = o._StepType;
            _MaxPoints = o._MaxPoints;
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifyDate = o._ModifyDate;
            _ModifiedBy = o.ModifiedBy;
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

        public int CompetitionGroupID
        {
            get { return _CompetitionGroupID; }
            set
            {
                this._CompetitionGroupID = value;
                OnPropertyChanged("CompetitionGroupID");
            }
        }

        public int Sort
        {
            get { return _Sort; }
            set
            {
                this._Sort = value;
                OnPropertyChanged("Sort");
            }
        }

        public bool Disable
        {
            get { return _Disable; }
            set
            {
                this._Disable = value;
                OnPropertyChanged("Disable");
                // Active is the inverse of Disable, so both are notified on every change.
                OnPropertyChanged("Active");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool Active
        {
            get { return !_Disable; }
            set
            {
                // Goes through Disable so that a single field and one pair of notifications serve
                // both properties.
                Disable = !value;
            }
        }



        public string Name
        {
            get { return _Name; }
            set
            {
                this._Name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Description
        {
            get { return _Description; }
            set
            {
                this._Description = value;
                OnPropertyChanged("Description");
            }
        }


        public int StepType
        {
            get { return _StepType; }
            set
            { 
                this._StepType = value;
                OnPropertyChanged("StepType");
                // Every type flag below reads StepTypeEnum, so each one is notified here when the
                // raw type changes. A new derived flag needs its own notification in this list.
                OnPropertyChanged("StepTypeEnum");
                OnPropertyChanged("IsPoints");
                OnPropertyChanged("IsTime");
                OnPropertyChanged("IsPointsFault");
                OnPropertyChanged("IsTimeFault");
                OnPropertyChanged("IsTextOnly");
                OnPropertyChanged("HasText");
                OnPropertyChanged("IsValue");
                OnPropertyChanged("NeedMaxPoints");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public StepTypes StepTypeEnum
        {
            get
            {
                // A plain cast: an int with no matching StepTypes member passes through unchecked,
                // and none of the type flags then match it.
                return (StepTypes)_StepType;
            }
            set
            {
                StepType = (int)value;
            }
        }


        public double? MaxPoints
        {
            get { return _MaxPoints; }
            set
            {
                this._MaxPoints = value;
                OnPropertyChanged("MaxPoints");
                // Only a step attached to a group notifies it, so the group can react to the new
                // maximum through UpdateMaxPoints.
                if(ParentGroup != null)
                {
                    ParentGroup.UpdateMaxPoints();
                }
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
                // CreateDate is held as UTC and converted for display; a value of unspecified kind
                // is also treated as UTC.
                return _CreateDate.ToLocalTime();
            }
            set
            {
                // Converts back to UTC and stores it through CreateDate so that both notifications
                // fire.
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
                // Same UTC-to-local view, here for the last change stamp.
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

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public CompetitionGroup? ParentGroup
        {
            get { return _parentGroup; }
            set
            {
                _parentGroup = value;
                OnPropertyChanged("ParentGroup");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IsPoints
        {
            // TextAndPoints counts as points here and also as text in HasText, so both flags can
            // be true at once.
            get { return StepTypeEnum == StepTypes.Points || StepTypeEnum == StepTypes.TextAndPoints; }
        }
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IsTime
        {
            get { return StepTypeEnum == StepTypes.Time; }
        }
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IsPointsFault
        {
            get { return StepTypeEnum == StepTypes.PointFault; }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IsTimeFault
        {
            get { return StepTypeEnum == StepTypes.TimeFault; }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IsTextOnly
        {
            get { return StepTypeEnum == StepTypes.Text; }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool HasText
        {
            // Text and TextAndPoints steps are what CompetitionResult.HasTextResult looks for.
            get { return StepTypeEnum == StepTypes.Text || StepTypeEnum == StepTypes.TextAndPoints; }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IsValue
        {
            // Value steps are the ones CompetitionResult.HighestStepValue orders by MaxPoints and
            // climbs.
            get { return StepTypeEnum == StepTypes.Value; }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool NeedMaxPoints
        {
            // Every type other than Time and Text needs a maximum, including the fault types,
            // Value and TextAndPoints.
            get { return StepTypeEnum != StepTypes.Time && StepTypeEnum != StepTypes.Text; }
        }
        #endregion

        #region CupObject
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public override CupObjectTypes ObjectType => CupObjectTypes.CompetitionStep;

        /// <summary>
        /// Records the definition fields with their current values, ID included; dates and authors
        /// are left out.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList c = new ChangeList();
            c.Add("ID", ID);
            c.Add("CompetitionGroupID", CompetitionGroupID);
            c.Add("Sort", Sort);
            c.Add("Disable", Disable);
            c.Add("Name", Name);
            c.Add("Description", Description);
            c.Add("StepType", StepType);
            c.Add("MaxPoints", MaxPoints);
            return c;
        }

        /// <summary>
        /// Pairs current and old values of the same fields except ID. An oldVersion of another type
        /// gives an empty list.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList c = new ChangeList();
            if (oldVersion is CompetitionStep v)
            {   
                c.Add("CompetitionGroupID", CompetitionGroupID, v._CompetitionGroupID);
                c.Add("Sort", Sort, v._Sort);
                c.Add("Disable", Disable, v._Disable);
                c.Add("Name", Name, v._Name);
                c.Add("Description", Description, v._Description);
                c.Add("StepType", StepType, v._StepType);
                c.Add("MaxPoints", MaxPoints, v._MaxPoints);
            }
            return c;
        }

        #endregion

        #region SQLStorable
        public static string TableName = "CompetitionStep";
        public static string PrimaryKey = "ID";

        /// <summary>
        /// Column names for SQL storage; ParentGroup and the derived type flags are not columns.
        /// </summary>
        public static List<string> Columns = new List<string>()
        {
            "ID",
            "CompetitionGroupID",
            "Sort",
            "Disable",
            "Name",
            "Description",
            "StepType",
            "MaxPoints",
            "CreateDate",
            "CreatedBy",
            "ModifyDate",
            "ModifiedBy"
        };
        #endregion
    }
}
