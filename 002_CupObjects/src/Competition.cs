/*
 * Holds one competition as a bindable object whose scalar fields match the Competition table's
 * Columns, plus attached groups, members, results and teams that are not table columns. Setters
 * store the value and report its name, and in several cases also the names of properties derived
 * from it, such as local-time dates, TimeSpan views and the parsed NotWithComp list. The copy
 * constructor makes a snapshot with fresh collections; GetChanges compares the edited object
 * against such a snapshot column by column, and GetFullChanges lists current values alone. Several
 * properties are marked to be skipped by JSON, data-contract and XML serializers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace CupObjects
{
    public class Competition : CupObject
    {
        private int _ID;
        private int _CupID;
        private bool _Disable;
        private bool _IsFinished;
        private string _Name;
        private int _CompetitionType;
        private bool _TeamCompetition;
        private bool _WithSong;
        private int _AgeClassID;
        private string _Description;
        private int? _Image;
        private int _MaxMembers;
        private int _MinMembers;
        private int? _TeamMinSize;
        private int? _TeamMaxSize;
        private string _NotWithComp;
        private double _EntryFee;
        private DateTime _StartDate;
        private int _StartTime;
        private int? _TimeLimit;
        private int? _Certificate;
        private Files? _CertificateFile;
        private DateTime _CreateDate;
        private int _CreatedBy;
        private DateTime _ModifyDate;
        private int _ModifiedBy;

        /// <summary>
        /// Groups, members, results and teams are attached collections, not columns; the default
        /// constructor creates all four empty and the copy constructor always rebuilds them.
        /// </summary>
        private ObservableCollection<CompetitionGroup> _Groups;
        /// <summary>
        /// Kept as its own value and set independently of the Members collection.
        /// </summary>
        private int _MemberCount;
        private ObservableCollection<CompetitionMember> _Members;
        private List<CompetitionResult>? _Results;
        private ObservableCollection<CompetitionTeam>? _Teams;
        /// <summary>
        /// Not a column; only AgeClassID is stored.
        /// </summary>
        private AgeClass _AgeClass;

        public static string TableName = "Competition";
        public static string PrimaryKey = "ID";
        /// <summary>
        /// Column names in table order; MemberCount, AgeClass, CertificateFile and the collections
        /// are not among them.
        /// </summary>
        public static List<string> Columns = new()
        {
            "ID",
            "CupID",
            "Disable",
            "IsFinished",
            "Name",
            "CompetitionType",
            "TeamCompetition",
            "WithSong",
            "AgeClassID",
            "Description",
            "MaxMembers",
            "MinMembers",
            "TeamMinSize",
            "TeamMaxSize",
            "NotWithComp",
            "EntryFee",
            "StartDate",
            "StartTime",
            "TimeLimit",
            "Image",
            "Certificate",
            "CreateDate",
            "CreatedBy",
            "ModifyDate",
            "ModifiedBy",
        };

        /// <summary>
        /// Strings and every collection start empty; AgeClass, CertificateFile and the dates are
        /// left at their defaults.
        /// </summary>
        public Competition()
        {
            _Name = "";
            _Description = "";
            _NotWithComp = "";
            _Groups = new ObservableCollection<CompetitionGroup>();
            _Members = new ObservableCollection<CompetitionMember>();
            _Results = new List<CompetitionResult>();
            _Teams = new ObservableCollection<CompetitionTeam>();
        }

        /// <summary>
        /// Copies every column field and rebuilds each collection from newly constructed elements,
        /// so list changes on the copy do not reach the source; a null source collection gives an
        /// empty one, so Results and Teams are non-null afterward. AgeClass, CertificateUrl,
        /// CanRegister and LinkName are not copied and keep their defaults.
        /// </summary>
        public Competition(Competition o)
        {
            _ID = o._ID;
            _CupID = o._CupID;
            _Disable = o._Disable;
            _IsFinished = o._IsFinished;
            _Name = o._Name;
            _CompetitionType = o._CompetitionType;
            _TeamCompetition = o._TeamCompetition;
            _WithSong = o._WithSong;
            _AgeClassID = o._AgeClassID;
            _Description = o._Description;
            _Image = o._Image;
            _Certificate = o._Certificate;
            _MaxMembers = o._MaxMembers;
            _MinMembers = o._MinMembers;
            _TeamMinSize = o._TeamMinSize;
            _TeamMaxSize = o._TeamMaxSize;
            _NotWithComp = o._NotWithComp;
            _EntryFee = o._EntryFee;
            _StartDate = o._StartDate;
            _StartTime = o._StartTime;
            _TimeLimit = o._TimeLimit;
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifyDate = o._ModifyDate;
            _ModifiedBy = o._ModifiedBy;

            // The certificate file is copied only when present; otherwise it stays null.
            if (o._CertificateFile != null)
            {
                _CertificateFile = new(o._CertificateFile);
            }

            _Groups = new();
            if (o._Groups != null)
            {
                foreach (var x in o._Groups)
                {
                    _Groups.Add(new(x));
                }
            }

            _MemberCount = o._MemberCount;
            _Members = new();
            if(o._Members != null)
            {
                foreach (var x in o._Members)
                {
                    _Members.Add(new(x));
                }
            }

            _Results = new();
            if (o.Results != null)
            {
                foreach (var x in o._Results)
                {
                    _Results.Add(new(x));
                }
            }

            _Teams = new ObservableCollection<CompetitionTeam>();
            if (o._Teams != null)
            {
                foreach (var x in o._Teams)
                {
                    _Teams.Add(new(x));
                }
            }
        }

        /// <summary>
        /// Lists every column value with no old counterpart, ID included; the create/modify fields
        /// and the collections are left out.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList changeList = new();
            changeList.Add("ID", _ID);
            changeList.Add("CupID", _CupID);
            changeList.Add("Disable", _Disable);
            changeList.Add("IsFinished", _IsFinished);
            changeList.Add("Name", _Name);
            changeList.Add("CompetitionType", _CompetitionType);
            changeList.Add("TeamCompetition", _TeamCompetition);
            changeList.Add("WithSong", _WithSong);
            changeList.Add("AgeClassID", _AgeClassID);
            changeList.Add("Description", _Description);
            changeList.Add("MaxMembers", _MaxMembers);
            changeList.Add("MinMembers", _MinMembers);
            changeList.Add("TeamMinSize", _TeamMinSize);
            changeList.Add("TeamMaxSize", _TeamMaxSize);
            changeList.Add("NotWithComp", _NotWithComp);
            changeList.Add("EntryFee", _EntryFee);
            changeList.Add("StartDate", _StartDate);
            changeList.Add("StartTime", _StartTime);
            changeList.Add("TimeLimit", _TimeLimit);
            changeList.Add("Image", _Image);
            changeList.Add("Certificate", _Certificate);

            return changeList;
        }
        /// <summary>
        /// Returns an empty list when oldVersion is null or not a Competition. Each Add gets the
        /// column name, the current value and then the old one; ID, the create/modify fields and
        /// the collections are not compared, so membership or result edits leave no entry here.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList changeList = new();
            Competition? oldCompetition = oldVersion as Competition;
            if (oldCompetition != null)
            {
                changeList.Add("CupID", _CupID, oldCompetition._CupID);
                changeList.Add("Disable", _Disable, oldCompetition._Disable);
                changeList.Add("IsFinished", _IsFinished, oldCompetition._IsFinished);
                changeList.Add("Name", _Name, oldCompetition._Name);
                changeList.Add("CompetitionType", _CompetitionType, oldCompetition._CompetitionType);
                changeList.Add("TeamCompetition", _TeamCompetition, oldCompetition._TeamCompetition);
                changeList.Add("WithSong", _WithSong, oldCompetition._WithSong);
                changeList.Add("AgeClassID", _AgeClassID, oldCompetition._AgeClassID);
                changeList.Add("Description", _Description, oldCompetition._Description);
                changeList.Add("MaxMembers", _MaxMembers, oldCompetition._MaxMembers);
                changeList.Add("MinMembers", _MinMembers, oldCompetition._MinMembers);
                changeList.Add("TeamMinSize", _TeamMinSize, oldCompetition._TeamMinSize);
                changeList.Add("TeamMaxSize", _TeamMaxSize, oldCompetition._TeamMaxSize);
                changeList.Add("NotWithComp", _NotWithComp, oldCompetition._NotWithComp);
                changeList.Add("EntryFee", _EntryFee, oldCompetition._EntryFee);
                changeList.Add("StartDate", _StartDate, oldCompetition._StartDate);
                changeList.Add("StartTime", _StartTime, oldCompetition._StartTime);
                changeList.Add("TimeLimit", _TimeLimit, oldCompetition._TimeLimit);
                changeList.Add("Image", _Image, oldCompetition._Image);
                changeList.Add("Certificate", _Certificate, oldCompetition._Certificate);
            }

            return changeList;
        }

        public override int ID { get => _ID; set { _ID = value; OnPropertyChanged("ID"); } }
        public int CupID { get => _CupID; set { _CupID = value; OnPropertyChanged("CupID"); } }
        public bool Disable { get => _Disable; set { _Disable = value; OnPropertyChanged("Disable"); } }

        /// <summary>
        /// Inverse view of Disable: setting Active to true stores Disable as false through the
        /// Disable setter, so the name signalled is Disable.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool Active { get => !_Disable; set => Disable = !value; }
        public bool IsFinished { get => _IsFinished; set { _IsFinished = value; OnPropertyChanged("IsFinished"); } }
        public string Name { get => _Name; set { _Name = value; OnPropertyChanged("Name"); } }
        /// <summary>
        /// Stores the type as an int and also signals CompetitionTypeEnum, the typed view of the
        /// same field.
        /// </summary>
        public int CompetitionType { get => _CompetitionType; set { _CompetitionType = value; OnPropertyChanged("CompetitionType"); OnPropertyChanged("CompetitionTypeEnum"); } }
        /// <summary>
        /// Plain cast both ways: an int with no matching CompetitionTypes member still converts
        /// without error.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public CompetitionTypes CompetitionTypeEnum { get => (CompetitionTypes)_CompetitionType; set => CompetitionType = (int)value; }

        public bool TeamCompetition { get => _TeamCompetition; set { _TeamCompetition = value; OnPropertyChanged("TeamCompetition"); } }
        public bool WithSong { get => _WithSong; set { _WithSong = value; OnPropertyChanged("WithSong"); } }
        public int AgeClassID { get => _AgeClassID; set { _AgeClassID = value; OnPropertyChanged("AgeClassID"); } }

        /// <summary>
        /// Not serialized; setting it leaves AgeClassID unchanged, and AgeClassID is what
        /// GetChanges compares.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public AgeClass AgeClass { get => _AgeClass; set { _AgeClass = value; OnPropertyChanged("AgeClass"); } }

        public string Description { get => _Description; set { _Description = value; OnPropertyChanged("Description"); } }
        public int? Image { get => _Image; set { _Image = value; OnPropertyChanged("Image"); } }
        public int MaxMembers { get => _MaxMembers; set { _MaxMembers = value; OnPropertyChanged("MaxMembers"); } }
        public int MinMembers { get => _MinMembers; set { _MinMembers = value; OnPropertyChanged("MinMembers"); } }
        public int? TeamMinSize { get => _TeamMinSize; set { _TeamMinSize = value; OnPropertyChanged("TeamMinSize"); } }
        public int? TeamMaxSize { get => _TeamMaxSize; set { _TeamMaxSize = value; OnPropertyChanged("TeamMaxSize"); } }
        /// <summary>
        /// NotWithComp is a comma-separated list of ints; its setter also signals NotWithCompList,
        /// the parsed view.
        /// </summary>
        public string NotWithComp { get => _NotWithComp; set { _NotWithComp = value; OnPropertyChanged("NotWithComp"); OnPropertyChanged("NotWithCompList"); } }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public List<int> NotWithCompList
        {
            get
            {
                // Each piece is parsed with TryParse and falls back to 0, so "4,x,9" gives [4, 0,
                // 9] and an empty string gives [0]. A new list is built on every read, so editing
                // it changes nothing until it is assigned back.
                return NotWithComp.Split(',').Select(x =>
                {
                    int i = 0;
                    int.TryParse(x, out i);
                    return i;
                }).ToList();
            }
            set
            {
                // Joins with commas and goes through NotWithComp, so [4, 9] is stored as "4,9" and
                // both names are signalled.
                NotWithComp = string.Join(',', value);
            }
        }
        public double EntryFee { get => _EntryFee; set { _EntryFee = value; OnPropertyChanged("EntryFee"); } }
        public DateTime StartDate { get => _StartDate; set { _StartDate = value; OnPropertyChanged("StartDate"); } }
        /// <summary>
        /// StartTime is a count of seconds and StartTimeTS is its TimeSpan view, so 34200 reads as
        /// 9 h 30 min.
        /// </summary>
        public int StartTime { get => _StartTime; set { _StartTime = value; OnPropertyChanged("StartTime"); OnPropertyChanged("StartTimeTS"); } }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public TimeSpan StartTimeTS
        {
            get { return TimeSpan.FromSeconds(_StartTime); }
            // Rounds to whole seconds with Math.Round's default to-even rule: 1.5 s stores 2 and
            // 2.5 s also stores 2.
            set { StartTime = (int)Math.Round(value.TotalSeconds); }
        }

        /// <summary>
        /// Also signals TimeLimitTS and HasTimeLimit, both derived from this field.
        /// </summary>
        public int? TimeLimit { get => _TimeLimit; set { _TimeLimit = value; OnPropertyChanged("TimeLimit"); OnPropertyChanged("TimeLimitTS"); OnPropertyChanged("HasTimeLimit"); } }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public TimeSpan? TimeLimitTS
        {
            // Null maps to null both ways; otherwise seconds convert as for StartTimeTS.
            get => (TimeLimit.HasValue ? TimeSpan.FromSeconds(_TimeLimit.Value) : null);
            // A non-null value is rounded to whole seconds, e.g. 90.4 s stores 90.
            set { TimeLimit = value == null ? null : (int)Math.Round((value ?? new TimeSpan()).TotalSeconds); }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool HasTimeLimit
        {
            // True only for a positive limit: null, 0 or a negative value all mean no limit.
            get => (TimeLimit.HasValue ? TimeLimit.Value > 0 : false);
        }

        public int? Certificate { get => _Certificate; set { _Certificate = value; OnPropertyChanged("Certificate"); } }
        /// <summary>
        /// Setting the file also sets Certificate to its ID, or to null when cleared, so the stored
        /// column follows the file; setting Certificate directly leaves CertificateFile as it was.
        /// </summary>
        public Files? CertificateFile { get => _CertificateFile; [param: AllowNull] set { _CertificateFile = value; Certificate = value == null ? null : value.ID; OnPropertyChanged("CertificateFile"); } }
        /// <summary>
        /// Not serialized, raises no change name and starts null.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string? CertificateUrl { get; set; } = null;
        /// <summary>
        /// Dates are held as stored; the Local views convert to local time on read and back to UTC
        /// on write, going through these setters.
        /// </summary>
        public DateTime CreateDate { get => _CreateDate; set { _CreateDate = value; OnPropertyChanged("CreateDate"); OnPropertyChanged("CreateDateLocal"); } }
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public DateTime CreateDateLocal { get => _CreateDate.ToLocalTime(); set { CreateDate = value.ToUniversalTime(); } }
        public DateTime ModifyDate { get => _ModifyDate; set { _ModifyDate = value; OnPropertyChanged("ModifyDate"); OnPropertyChanged("ModifyDateLocal"); } }
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public DateTime ModifyDateLocal { get => _ModifyDate.ToLocalTime(); set { ModifyDate = value.ToUniversalTime(); } }
        public int CreatedBy { get => _CreatedBy; set { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        public int ModifiedBy { get => _ModifiedBy; set { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }

        public ObservableCollection<CompetitionGroup> Groups { get => _Groups; set { _Groups = value; OnPropertyChanged("Groups"); } }
        public int MemberCount { get => _MemberCount; set { _MemberCount = value; OnPropertyChanged("MemberCount"); } }
        public ObservableCollection<CompetitionMember> Members { get => _Members; set { _Members = value; OnPropertyChanged("Members"); } }
        public List<CompetitionResult>? Results { get => _Results; set { _Results = value; OnPropertyChanged("Results"); } }
        public ObservableCollection<CompetitionTeam>? Teams { get => _Teams; set { _Teams = value; OnPropertyChanged("Teams"); } }

        /// <summary>
        /// Read from CompetitionTypeEnum on each access.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool CompByTime
        {
            get => CompetitionTypeEnum == CompetitionTypes.Time;
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool CompByPoints
        {
            get => CompetitionTypeEnum == CompetitionTypes.Points;
        }

        /// <summary>
        /// HighestValue and HighestValueRelational both count as a highest-value competition.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool CompByHighestValue
        {
            get => CompetitionTypeEnum == CompetitionTypes.HighestValue || CompetitionTypeEnum == CompetitionTypes.HighestValueRelational;
        }

        /// <summary>
        /// Not serialized, raises no change name, and starts true.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool CanRegister { get; set; } = true;
        /// <summary>
        /// Not serialized, raises no change name, and starts null.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string? LinkName { get; set; }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public override CupObjectTypes ObjectType => CupObjectTypes.Competition;
    }
}
