/*
 * Holds one participant's entry into a competition: the keys linking it to a competition, a
 * participant and optionally a team, entry details such as horse and music, the acceptance flag
 * and time stamps. Every setter raises a property-change notification. Setters of stored values
 * also notify the derived views TeamPartnerList, JoinDateLocal and ModifyDateLocal so that bound
 * views refresh them. Team partners are kept in one semicolon-separated string, which the list
 * view, AddPartner and GetPartner all parse or append to. The copy constructor duplicates the
 * entry, including fresh copies of the linked participant, cup participant and team objects.
 * GetFullChanges, GetChanges and the static Columns describe which fields are recorded and
 * persisted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace CupObjects
{
    /// <summary>
    /// One participant's start in one competition; ID, CompetitionID and MemberID are stored keys,
    /// the linked objects below are loaded alongside them.
    /// </summary>
    public class CompetitionMember : CupObject
    {
        #region Members

        private int _ID;
        private int _CompetitionID; // Die ID des zugehörigen Wettbewerbs
        private int _MemberID; // Der zugehörige TurnierTeilnehmer

        private int? _TeamID; // Für Mannschaftswettbewerbe die ID des zugehörigen TeamWettbewerbs
        /// <summary>
        /// The default constructor sets this to an empty string, so TeamPartnerList and AddPartner
        /// can work on a new entry.
        /// </summary>
        private string _TeamPartners; // Meldung von Mannschaftsmitgliedern mit Semikolon getrennt

        private bool _Accepted; // Gibt an, ob die Startanmeldung vom Verband bestätigt wurde.

        private string _HorseName;
        private string _Song;
        private DateTime _JoinDate; // Das Datum der Anmeldung

        private DateTime _ModifyDate; // Das Datum der letzten Änderung
        private int _ModifiedBy; // Die MemberID des Turnierteilnehmers, der zuletzt Änderung vorgenommen hat

        /// <summary>
        /// Loaded navigation objects; they are not columns, and the copy constructor gives each
        /// copy its own instances.
        /// </summary>
        private Member _Member;
        private CupMember? _cupMember;


        private CompetitionTeam? _competitionTeam;


        /// <summary>
        /// HasResult and Disqualified are runtime-only flags: every serializer ignores them and
        /// they are not in Columns, yet the copy constructor carries them over.
        /// </summary>
        private bool _HasResult;
        private bool _disqualified;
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

        public int MemberID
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

        public string TeamPartners
        {
            get { return _TeamPartners; }
            set
            {
                this._TeamPartners = value;
                OnPropertyChanged("TeamPartners");
                // TeamPartnerList is computed from this string, so it is notified on every change
                // as well.
                OnPropertyChanged("TeamPartnerList");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public List<string> TeamPartnerList {
            // Builds a new list on every read, so editing the returned list does not change
            // TeamPartners; assign a whole list instead. Empty segments are dropped, so "X;;Y;"
            // reads as [X, Y].
            get { return TeamPartners.Split(';', StringSplitOptions.RemoveEmptyEntries).ToList(); }
            set
            {
                // Joins with ';' and goes through the TeamPartners setter so that both
                // notifications fire.
                TeamPartners = String.Join(';', value);
            }
        }

        /// <summary>
        /// Appends a trimmed name and adds the separator only when something is already stored.
        /// Example: starting from "", adding " X " gives "X", and then adding "Y" gives "X;Y".
        /// Blank or whitespace-only input is ignored. A name that itself contains ';' is later read
        /// back as several partners.
        /// </summary>
        public void AddPartner(string partner)
        {
            if (!String.IsNullOrWhiteSpace(partner))
            {
                if (!String.IsNullOrWhiteSpace(TeamPartners))
                {
                    TeamPartners += ";";
                }
                TeamPartners += partner.Trim();
            }
        }

        /// <summary>
        /// Returns the partner at zero-based position i of the parsed list, or an empty string when
        /// i is out of range. With "X;Y", GetPartner(1) is "Y" and both GetPartner(2) and
        /// GetPartner(-1) are "".
        /// </summary>
        public string GetPartner(int i)
        {
            var list = TeamPartnerList;
            if(i >= 0 && i < list.Count)
            {
                return list[i];
            }
            return "";
        }

        public bool Accepted
        {
            get { return _Accepted; }
            set
            {
                this._Accepted = value;
                OnPropertyChanged("Accepted");
            }
        }

        public string HorseName {
            get { return _HorseName; }
            set
            {
                this._HorseName = value;
                OnPropertyChanged("HorseName");
            }
        }

        public string Song
        {
            get { return _Song; }
            set
            {
                this._Song = value;
                OnPropertyChanged("Song");
            }
        }

        public DateTime JoinDate
        {
            get { return _JoinDate; }
            set
            {
                this._JoinDate = value;
                OnPropertyChanged("JoinDate");
                // JoinDateLocal is derived from this value, so it is notified too.
                OnPropertyChanged("JoinDateLocal");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public DateTime JoinDateLocal
        {
            get
            {
                // JoinDate is held as UTC and converted for display. A DateTime of unspecified
                // kind is also treated as UTC by ToLocalTime.
                return _JoinDate.ToLocalTime();
            }
            set
            {
                // Converts back to UTC before storing and goes through JoinDate so that both
                // notifications fire. A value of unspecified kind is taken as local time by
                // ToUniversalTime.
                JoinDate = value.ToUniversalTime();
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
                // Same UTC-to-local view as JoinDateLocal, here for the last change stamp.
                return _ModifyDate.ToLocalTime();
            }
            set
            {
                // Stores UTC through ModifyDate so that both notifications fire.
                ModifyDate = value.ToUniversalTime();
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



        /// <summary>
        /// Der zugehörige Turnierteilnehmer
        /// </summary>
        public Member Member
        {
            get
            {
                return _Member;
            }
            set
            {
                _Member = value;
                OnPropertyChanged("Member");
            }
        }

        public CupMember? CupMember
        {
            get
            {
                return _cupMember;
            }
            set
            {
                _cupMember = value;
                OnPropertyChanged("CupMember");
            }
        }

        public CompetitionTeam? Team
        {
            get
            {
                return _competitionTeam;
            }
            set
            {
                _competitionTeam = value;
                // Keeps TeamID in step with the assigned team; assigning null clears TeamID.
                // Setting TeamID directly does not change Team.
                TeamID = value?.ID;
                OnPropertyChanged("Team");
            }
        }

        /// <summary>
        /// Gibt an, ob der Reiter einen Wettbewerbsstart hat.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool HasResult
        {
            get
            {
                return _HasResult;   
            }
            set
            {
                _HasResult = value;
                OnPropertyChanged("HasResult");
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool Disqualified
        {
            get { return _disqualified; }
            set
            {
                _disqualified = value;
                OnPropertyChanged("Disqualified");
            }
        }

        #endregion

        #region Methods

        public CompetitionMember()
        {
            _Song = "";
            _HorseName = "";
            _TeamPartners = "";
        }

        /// <summary>
        /// Kopiert alle Daten eines anderen CompetitionMember-Objekts in dieses.
        /// </summary>
        /// <param name="o">Das zugrundeliegende <see cref="CompetitionMember"/>-Objekt.</param>
        public CompetitionMember(CompetitionMember o)
        {
            _ID = o._ID;
            _CompetitionID = o._CompetitionID;
            _MemberID = o._MemberID;
            _TeamID = o._TeamID;
            _TeamPartners = o._TeamPartners;
            _Accepted = o._Accepted;
            _HorseName = o._HorseName;
            _Song = o._Song;
            _JoinDate = o._JoinDate;
            _ModifyDate = o._ModifyDate;
            _ModifiedBy = o._ModifiedBy;
            _HasResult = o._HasResult;
            _disqualified = o._disqualified;
            // Each linked object is copied through its own copy constructor, so the copy shares
            // none of these instances with o. Competition is not copied and stays null.
            if(o._Member != null)
            {
                _Member = new Member(o._Member);
            }
            if (o._cupMember != null)
            {
                _cupMember = new CupMember(o._cupMember);
            }
            if (o._competitionTeam != null)
            {
                _competitionTeam = new CompetitionTeam(o._competitionTeam);
            }
        }

        #endregion

        #region CupObject
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override CupObjectTypes ObjectType => CupObjectTypes.CompetitionMember;

        /// <summary>
        /// Lists the entry fields with their current values, ID included; ModifyDate and ModifiedBy
        /// are not part of this list.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList c = new ChangeList();
            c.Add("ID", ID);
            c.Add("CompetitionID", CompetitionID);
            c.Add("MemberID", MemberID);
            c.Add("TeamID", TeamID);
            c.Add("TeamPartners", TeamPartners);
            c.Add("Accepted", Accepted);
            c.Add("HorseName", HorseName);
            c.Add("Song", Song);
            c.Add("JoinDate", JoinDate);
            return c;
        }

        /// <summary>
        /// Pairs each current value with the one from oldVersion for the same fields except ID. An
        /// oldVersion of another type yields an empty list.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList c = new ChangeList();
            if (oldVersion is CompetitionMember v)
            {
                c.Add("CompetitionID", CompetitionID, v.CompetitionID);
                c.Add("MemberID", MemberID, v.MemberID);
                c.Add("TeamID", TeamID, v._TeamID);
                c.Add("TeamPartners", TeamPartners, v._TeamPartners);
                c.Add("Accepted", Accepted, v._Accepted);
                c.Add("HorseName", HorseName, v._HorseName);
                c.Add("Song", Song, v._Song);
                c.Add("JoinDate", JoinDate, v._JoinDate);
            }
            return c;
        }

        #endregion

        #region SQLStorable


        public static string TableName = "CompetitionMembers";
        public static string PrimaryKey = "ID";

        /// <summary>
        /// Column names for SQL storage, matching the property names. Runtime-only values such as
        /// HasResult, Disqualified and the linked objects are not columns.
        /// </summary>
        public static List<string> Columns = new List<string>()
        {
            "ID",
            "CompetitionID",
            "MemberID",
            "TeamID",
            "TeamPartners",
            "Accepted",
            "HorseName",
            "Song",
            "JoinDate",
            "ModifyDate",
            "ModifiedBy",
        };
        #endregion
        
        /// <summary>
        /// Der zugehörige Wettbewerb
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public Competition? Competition { get; set; }
    }
}
