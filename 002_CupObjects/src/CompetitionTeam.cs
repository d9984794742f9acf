/*
 * Models a team entered in a competition and maps it to the CompetitionTeam table. The row columns
 * are kept alongside runtime-only state: a collection of CompetitionMember entries and the
 * HasResult and Disqualified flags, none of which are persisted. StartNumber is computed from the
 * start numbers of the members' CupMember records. The copy constructor builds a fresh member
 * collection from copied members. GetFullChanges and GetChanges write ID, CompetitionID, Name and
 * Song, but not the audit columns that Columns also lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace CupObjects
{
    public class CompetitionTeam : CupObject
    {
        /// <summary>
        /// Columns names eight columns. CreatedBy, CreateDate, ModifiedBy and ModifyDate appear
        /// here but not in either change list below.
        /// </summary>
        public static string TableName = "CompetitionTeam";
        public static string PrimaryKey = "ID";
        public static List<string> Columns = new List<string> {
            "ID",
            "CompetitionID",
            "Name",
            "Song",
            "CreatedBy",
            "CreateDate",
            "ModifiedBy",
            "ModifyDate"
        };


        private int _ID;
        private int _CompetitionID;
        private string _Name;
        private string _Song;
        private int _CreatedBy;
        private DateTime _CreateDate;
        private int _ModifiedBy;
        private DateTime _ModifyDate;
        /// <summary>
        /// Both constructors create this collection, and Members has no setter, so it is never
        /// replaced afterwards. Callers add and remove members in place, and ObservableCollection
        /// reports those changes.
        /// </summary>
        private ObservableCollection<CompetitionMember> _Members;
        /// <summary>
        /// Both flags are runtime state only. They are not listed in Columns and are excluded from
        /// serialization.
        /// </summary>
        private bool _HasResult;
        private bool _disqualified;

        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.CompetitionTeam;
            }
        }

        /// <summary>
        /// Name and Song start empty rather than null, and the team starts with no members.
        /// </summary>
        public CompetitionTeam()
        {
            _Name = "";
            _Song = "";
            _Members = new ObservableCollection<CompetitionMember>();
        }

        /// <summary>
        /// Each member goes through the CompetitionMember copy constructor into a new collection,
        /// so adding or removing members on the copy leaves the source's collection unchanged.
        /// HasResult and Disqualified are carried over too.
        /// </summary>
        public CompetitionTeam(CompetitionTeam o)
        {
            this._ID = o._ID;
            this._CompetitionID = o._CompetitionID;
            this._Name = o._Name;
            this._Song = o._Song;
            this._ModifyDate = o._ModifyDate;
            this._ModifiedBy = o._ModifiedBy;
            this._CreateDate = o._CreateDate;
            this._CreatedBy = o._CreatedBy;

            this._HasResult = o._HasResult;

            this._disqualified = o._disqualified;
            this._Members = new ObservableCollection<CompetitionMember>();

            // If the source has no collection, the copy keeps its new empty one rather than a
            // null.
            if (o._Members is not null)
            {
                foreach (var m in o._Members)
                {
                    _Members.Add(new CompetitionMember(m));
                }
            }
        }

        /// <summary>
        /// ID, CompetitionID, Name and Song are each paired with null as their old value to
        /// describe the whole row.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList c = new ChangeList();

            c.Add("ID", this._ID, default(int?));
            c.Add("CompetitionID", this._CompetitionID, default(int?));
            c.Add("Name", this._Name, default(string));
            c.Add("Song", this._Song, default(string));

            return c;
        }

        /// <summary>
        /// The current CompetitionID, Name and Song are paired with the old instance's values,
        /// leaving out ID. A null or non-team oldVersion yields an empty list.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            var c = new ChangeList();

            if (oldVersion is CompetitionTeam old)
            {
                c.Add("CompetitionID", this._CompetitionID, old._CompetitionID);
                c.Add("Name", this._Name, old._Name);
                c.Add("Song", this._Song, old._Song);
            }

            return c;
        }


        /// <summary>
        /// Returns the lowest non-null start number among members that have a CupMember, or null
        /// when there is none. For example, members with 7, no number and 3 give 3.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int? StartNumber
        {
            get
            {
                int? no = null;

                if (Members is not null && Members.Count > 0)
                {
                    foreach (CompetitionMember member in Members)
                    {
                        if (member.CupMember is not null)
                        {
                            if (member.CupMember.StartNumber != null)
                            {
                                // A value not lower than the current best is skipped, so the loop
                                // keeps a running minimum.
                                if (no != null && member.CupMember.StartNumber.Value >= no.Value)
                                    continue;

                                no = member.CupMember.StartNumber.Value;
                            }
                        }
                    }
                }

                return no;
            }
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
        public int CompetitionID
        {
            get
            {
                return this._CompetitionID;
            }
            set
            {
                this._CompetitionID = value;
                OnPropertyChanged("CompetitionID");
            }
        }
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                OnPropertyChanged("Name");
            }
        }
        public string Song
        {
            get
            {
                return this._Song;
            }
            set
            {
                this._Song = value;
                OnPropertyChanged("Song");
            }
        }
        public DateTime CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                this._CreateDate = value;
                OnPropertyChanged("CreateDate");
                OnPropertyChanged("CreateDateLocal");
            }
        }
        /// <summary>
        /// Reads the stored value converted to local time. Writing converts back to UTC and goes
        /// through CreateDate, so both notifications fire. A stored value of unspecified kind is
        /// treated as UTC by ToLocalTime.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime CreateDateLocal
        {
            get
            {
                return this._CreateDate.ToLocalTime();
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
                return this._CreatedBy;
            }
            set
            {
                this._CreatedBy = value;
                OnPropertyChanged("CreatedBy");
            }
        }
        public DateTime ModifyDate
        {
            get
            {
                return this._ModifyDate;
            }
            set
            {
                this._ModifyDate = value;
                OnPropertyChanged("ModifyDate");
                OnPropertyChanged("ModifyDateLocal");
            }
        }

        /// <summary>
        /// This mirrors CreateDateLocal: ModifyDate is kept in UTC and converted on each read and
        /// write.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime ModifyDateLocal
        {
            get
            {
                return this._ModifyDate.ToLocalTime();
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
                return this._ModifiedBy;
            }
            set
            {
                this._ModifiedBy = value;
                OnPropertyChanged("ModifiedBy");
            }
        }

        /// <summary>
        /// This exposes the collection itself, not a copy. Changes made through it alter this team.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public ObservableCollection<CompetitionMember> Members
        {
            get
            {
                return _Members;
            }
        }

        /// <summary>
        /// Not persisted or serialized. This is set from outside and only raises its own
        /// notification.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool HasResult
        {
            get
            {
                return this._HasResult;
            }
            set
            {
                this._HasResult = value;
                OnPropertyChanged("HasResult");
            }
        }

        /// <summary>
        /// Runtime-only like HasResult. Nothing else in this class reads it.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool Disqualified
        {
            get
            {
                return this._disqualified;
            }

            set
            {
                this._disqualified = value;
                OnPropertyChanged("Disqualified");
            }
        }
    }
}
