/*
 * Represents a cup together with its schedule, venue, contact details, legal texts and two
 * attached files, and maps it to the Cup table. Setters raise property-changed notifications, and
 * each UTC date has a Local companion property that converts on read and write. Image and Tender
 * hold file IDs, and the ImageFile and TenderFile setters keep those IDs in step with the attached
 * Files objects. The copy constructor copies the Files and, optionally, the member list.
 * GetFullChanges and GetChanges cover the cup's own columns except the audit fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


namespace CupObjects
{
    public class Cup : CupObject
    {
        /// <summary>
        /// Columns lists 27 names. CreateDate, CreatedBy, ModifyDate and ModifiedBy appear here but
        /// are left out of both change lists.
        /// </summary>
        public static string TableName = "Cup";
        public static string PrimaryKey = "ID";
        public static List<string> Columns = new List<string>()
        {
            "ID",
            "CustomerID",
            "Public",
            "IsFinished",
            "Name",
            "CallConclusion",
            "StartDate",
            "EndDate",
            "Description",
            "Address",
            "ZIP",
            "City",
            "Country",
            "Organizer",
            "ContactPerson",
            "ContactEmail",
            "ContactPhone",
            "WebAddress",
            "MaxCompetitions",
            "Terms",
            "Privacy",
            "Image",
            "Tender",
            "CreateDate",
            "CreatedBy",
            "ModifyDate",
            "ModifiedBy"
        };

        private int _ID = 0;
        private int _CustomerID = 0;
        private bool _Public = false;
        private bool _IsFinished = false;
        private string _Name;
        private DateTime _CallConclusion;
        private DateTime _StartDate;
        private DateTime _EndDate;
        private string _Description;
        private string _Address;
        private string _ZIP;
        private string _City;
        private string _Country;
        private string _Organizer;
        private string _ContactPerson;
        private string _ContactEmail;
        private string _ContactPhone;
        private string _WebAddress;
        private int _MaxCompetitions = 0;
        private string _Terms;
        private string _Privacy;
        /// <summary>
        /// These hold IDs of the related files. Null means no file is attached, and the ImageFile
        /// and TenderFile setters write them.
        /// </summary>
        private int? _Image;
        private int? _Tender;
        private DateTime _CreateDate;
        private int _CreatedBy = 0;
        private DateTime _ModifyDate;
        private int _ModifiedBy = 0;
        /// <summary>
        /// Both constructors replace this null with a list, although the Members setter can still
        /// store null.
        /// </summary>
        private List<CupMember> _Members = null;
        /// <summary>
        /// This count is stored on its own rather than computed from _Members, so it can differ
        /// from the list's size, for example after copying without members.
        /// </summary>
        private int _MemberCount = 0;

        /// <summary>
        /// These are the attached file objects, whose IDs are mirrored into _Tender and _Image.
        /// </summary>
        private Files _TenderFile;
        private Files _ImageFile;

        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.Cup;
            }
        }

        /// <summary>
        /// All three dates start at the current UTC time, so the Local properties convert from UTC.
        /// Every text starts empty, while Image and Tender stay null.
        /// </summary>
        public Cup()
        {
            _Name = "";
            _StartDate = DateTime.UtcNow;
            _EndDate = DateTime.UtcNow;
            _CallConclusion = DateTime.UtcNow;
            _Description = "";
            _Address = "";
            _ZIP = "";
            _City = "";
            _ContactEmail = "";
            _ContactPerson = "";
            _ContactPhone = "";
            _WebAddress = "";
            _Organizer = "";
            _Country = "";
            _Terms = "";
            _Privacy = "";
            _Members = new List<CupMember>();
        }

        /// <summary>
        /// Passing copyMembers as false skips copying each member. The copy then has an empty
        /// Members list, but MemberCount is still the source's count.
        /// </summary>
        public Cup(Cup o, bool copyMembers = true)
        {
            _ID = o.ID;
            _CustomerID = o._CustomerID;
            _Public = o._Public;
            _IsFinished = o._IsFinished;
            _Name = o._Name;
            _CallConclusion = o._CallConclusion;
            _StartDate = o.StartDate;
            _EndDate = o.EndDate;
            _Description = o._Description;
            _Address = o._Address;
            _ZIP = o._ZIP;
            _City = o.City;
            _Country = o._Country;
            _Organizer = o._Organizer;
            _ContactEmail = o.ContactEmail;
            _ContactPerson = o.ContactPerson;
            _ContactPhone = o.ContactPhone;
            _WebAddress = o.WebAddress;
            _MaxCompetitions = o._MaxCompetitions;
            _Terms = o._Terms;
            _Privacy = o._Privacy;
            _Image = o._Image;
            _Tender = o._Tender;
            _CreateDate = o.CreateDate;
            _CreatedBy = o.CreatedBy;
            _ModifiedBy = o.ModifiedBy;
            _ModifyDate = o.ModifyDate;
            // ImageUrl, TenderUrl and LinkName are not copied, so they start null on the copy.
            _MemberCount = o._MemberCount;

            // Each attached file is passed through the Files copy constructor. When the source has
            // no file, the copy's field stays null, and Image and Tender still carry the source's
            // IDs.
            if (o._TenderFile is not null)
            {
                _TenderFile = new Files(o._TenderFile);
            }
            if (o._ImageFile is not null)
            {
                _ImageFile = new Files(o._ImageFile);
            }


            // Members is never null on a copy. The non-short-circuit & evaluates both bool
            // operands, which gives the same result as && here.
            _Members = new List<CupMember>();
            if (o._Members is not null & copyMembers)
            {
                foreach (CupMember member in o._Members)
                {
                    _Members.Add(new CupMember(member));
                }
            }
        }

        /// <summary>
        /// Every cup column except ID is paired with the old instance's value. If oldVersion is
        /// null or not a Cup, the result is an empty list.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {

            var c = new ChangeList();

            if (oldVersion is Cup old)
            {
                c.Add("CustomerID", this._CustomerID, old._CustomerID);
                c.Add("Public", this._Public, old._Public);
                c.Add("IsFinished", this._IsFinished, old._IsFinished);
                c.Add("Name", this._Name, old._Name);
                c.Add("CallConclusion", this._CallConclusion, old._CallConclusion);
                c.Add("StartDate", this._StartDate, old._StartDate);
                c.Add("EndDate", this._EndDate, old._EndDate);
                c.Add("Description", this._Description, old._Description);
                c.Add("Address", this._Address, old._Address);
                c.Add("ZIP", this._ZIP, old._ZIP);
                c.Add("City", this._City, old._City);
                c.Add("Country", this._Country, old._Country);
                c.Add("Organizer", this._Organizer, old._Organizer);
                c.Add("ContactPerson", this._ContactPerson, old._ContactPerson);
                c.Add("ContactEmail", this._ContactEmail, old._ContactEmail);
                c.Add("ContactPhone", this._ContactPhone, old._ContactPhone);
                c.Add("WebAddress", this._WebAddress, old._WebAddress);
                c.Add("MaxCompetitions", this._MaxCompetitions, old._MaxCompetitions);
                c.Add("Terms", this._Terms, old._Terms);
                c.Add("Privacy", this._Privacy, old._Privacy);
                c.Add("Image", this._Image, old._Image);
                c.Add("Tender", this._Tender, old._Tender);
            }

            return c;
        }

        /// <summary>
        /// The row, ID included, is described against null old values, with non-nullable values
        /// compared against nullable defaults.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList c = new ChangeList();

            c.Add("ID", this._ID, default(int?));
            c.Add("CustomerID", this._CustomerID, default(int?));
            c.Add("Public", this._Public, default(bool?));
            c.Add("IsFinished", this._IsFinished, default(bool?));
            c.Add("Name", this._Name, default(string));
            c.Add("CallConclusion", this._CallConclusion, default(DateTime?));
            c.Add("StartDate", this._StartDate, default(DateTime?));
            c.Add("EndDate", this._EndDate, default(DateTime?));
            c.Add("Description", this._Description, default(string));
            c.Add("Address", this._Address, default(string));
            c.Add("ZIP", this._ZIP, default(string));
            c.Add("City", this._City, default(string));
            c.Add("Country", this._Country, default(string));
            c.Add("Organizer", this._Organizer, default(string));
            c.Add("ContactPerson", this._ContactPerson, default(string));
            c.Add("ContactEmail", this._ContactEmail, default(string));
            c.Add("ContactPhone", this._ContactPhone, default(string));
            c.Add("WebAddress", this._WebAddress, default(string));
            c.Add("MaxCompetitions", this._MaxCompetitions, default(int?));
            c.Add("Terms", this._Terms, default(string));
            c.Add("Privacy", this._Privacy, default(string));
            c.Add("Image", this._Image, default(int?));
            c.Add("Tender", this._Tender, default(int?));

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
        public int CustomerID
        { 
            get
            {
                return this._CustomerID;
            }
            set
            {
                this._CustomerID = value;
                OnPropertyChanged("CustomerID");
            }
        }
        public bool Public
        { 
            get
            {
                return this._Public;
            }
            set
            {
                this._Public = value;
                OnPropertyChanged("Public");
            }
        }
        public bool IsFinished
        { 
            get
            {
                return this._IsFinished;
            }
            set
            {
                this._IsFinished = value;
                OnPropertyChanged("IsFinished");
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
        /// <summary>
        /// This value is kept in UTC, and CallConclusionLocal is notified as well because it is
        /// derived from it.
        /// </summary>
        public DateTime CallConclusion
        { 
            get
            {
                return this._CallConclusion;
            }
            set
            {
                this._CallConclusion = value;
                OnPropertyChanged("CallConclusion");
                OnPropertyChanged("CallConclusionLocal");
            }
        }

        /// <summary>
        /// Converts to local time on read. Writing converts back to UTC and passes through
        /// CallConclusion, which raises both notifications.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime CallConclusionLocal
        {
            get
            {
                return this._CallConclusion.ToLocalTime();
            }
            set
            {
                CallConclusion = value.ToUniversalTime();
            }
        }
        /// <summary>
        /// This value is kept in UTC like CallConclusion, and StartDateLocal is notified on every
        /// change.
        /// </summary>
        public DateTime StartDate
        { 
            get
            {
                return this._StartDate;
            }
            set
            {
                this._StartDate = value;
                OnPropertyChanged("StartDate");
                OnPropertyChanged("StartDateLocal");
            }
        }

        /// <summary>
        /// Local view of StartDate that round-trips through ToUniversalTime on write.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime StartDateLocal
        {
            get
            {
                return this._StartDate.ToLocalTime();
            }
            set
            {
                StartDate = value.ToUniversalTime();
            }
        }
        /// <summary>
        /// This value is kept in UTC, and EndDateLocal is notified as well.
        /// </summary>
        public DateTime EndDate
        { 
            get
            {
                return this._EndDate;
            }
            set
            {
                this._EndDate = value;
                OnPropertyChanged("EndDate");
                OnPropertyChanged("EndDateLocal");
            }
        }

        /// <summary>
        /// Local view of EndDate that is converted both ways.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime EndDateLocal
        {
            get
            {
                return this._EndDate.ToLocalTime();
            }
            set
            {
                EndDate = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// This and the other text setters accept null even though the default constructor starts
        /// every text empty.
        /// </summary>
        public string Description
        { 
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
                OnPropertyChanged("Description");
            }
        }
        public string Address
        { 
            get
            {
                return this._Address;
            }
            set
            {
                this._Address = value;
                OnPropertyChanged("Address");
            }
        }
        public string ZIP
        { 
            get
            {
                return this._ZIP;
            }
            set
            {
                this._ZIP = value;
                OnPropertyChanged("ZIP");
            }
        }
        public string City
        { 
            get
            {
                return this._City;
            }
            set
            {
                this._City = value;
                OnPropertyChanged("City");
            }
        }
        public string Country
        { 
            get
            {
                return this._Country;
            }
            set
            {
                this._Country = value;
                OnPropertyChanged("Country");
            }
        }
        public string Organizer
        { 
            get
            {
                return this._Organizer;
            }
            set
            {
                this._Organizer = value;
                OnPropertyChanged("Organizer");
            }
        }
        public string ContactPerson
        { 
            get
            {
                return this._ContactPerson;
            }
            set
            {
                this._ContactPerson = value;
                OnPropertyChanged("ContactPerson");
            }
        }
        public string ContactEmail
        { 
            get
            {
                return this._ContactEmail;
            }
            set
            {
                this._ContactEmail = value;
                OnPropertyChanged("ContactEmail");
            }
        }
        public string ContactPhone
        { 
            get
            {
                return this._ContactPhone;
            }
            set
            {
                this._ContactPhone = value;
                OnPropertyChanged("ContactPhone");
            }
        }
        public string WebAddress
        { 
            get
            {
                return this._WebAddress;
            }
            set
            {
                this._WebAddress = value;
                OnPropertyChanged("WebAddress");
            }
        }
        /// <summary>
        /// This is a plain stored number, and this class compares it with nothing.
        /// </summary>
        public int MaxCompetitions
        { 
            get
            {
                return this._MaxCompetitions;
            }
            set
            {
                this._MaxCompetitions = value;
                OnPropertyChanged("MaxCompetitions");
            }
        }
        public string Terms
        { 
            get
            {
                return this._Terms;
            }
            set
            {
                this._Terms = value;
                OnPropertyChanged("Terms");
            }
        }
        public string Privacy
        { 
            get
            {
                return this._Privacy;
            }
            set
            {
                this._Privacy = value;
                OnPropertyChanged("Privacy");
            }
        }
        /// <summary>
        /// Setting the ID directly leaves ImageFile untouched, so the two can point at different
        /// files.
        /// </summary>
        public int? Image
        { 
            get
            {
                return this._Image;
            }
            set
            {
                this._Image = value;
                OnPropertyChanged("Image");
            }
        }

        /// <summary>
        /// Assigning a file also sets Image to its ID, and assigning null clears Image. For
        /// example, a file with ID 42 sets Image to 42 and raises Image, then ImageFile.
        /// </summary>
        public Files ImageFile
        {
            get
            {
                return this._ImageFile;
            }
            // This tells nullable analysis that the setter accepts null.
            [param: AllowNull]
            set
            {
                _ImageFile = value;
                this.Image = value?.ID;
                OnPropertyChanged("ImageFile");
            }
        }

        /// <summary>
        /// Auto-property with no notification, not serialized and not a column, so it has to be
        /// filled after loading.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Setting the ID directly leaves TenderFile untouched.
        /// </summary>
        public int? Tender
        { 
            get
            {
                return this._Tender;
            }
            set
            {
                this._Tender = value;
                OnPropertyChanged("Tender");
            }
        }

        /// <summary>
        /// Works like ImageFile: the file's ID goes into Tender, and null clears it.
        /// </summary>
        public Files TenderFile
        {
            get
            {
                return this._TenderFile;
            }
            [param: AllowNull]
            set
            {
                _TenderFile = value;
                this.Tender = value?.ID;
                OnPropertyChanged("TenderFile");
            }
        }

        /// <summary>
        /// Runtime-only like ImageUrl and raises no notification.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string TenderUrl { get; set; }

        /// <summary>
        /// This is kept in UTC. It is in Columns but in neither change list.
        /// </summary>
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
        /// Local view of CreateDate, converted on every read and write.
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
        /// <summary>
        /// This is kept in UTC and left out of both change lists.
        /// </summary>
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
        /// Local view of ModifyDate that writes back through ModifyDate.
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
        /// Setting this does not touch Members, and changing Members does not update it.
        /// </summary>
        public int MemberCount
        {
            get { return _MemberCount; }
            set
            {
                this._MemberCount = value;
                OnPropertyChanged("MemberCount");
            }
        }

        /// <summary>
        /// Replacing the list raises "Members", but adding to or removing from the list raises
        /// nothing because List&lt;T&gt; has no change events. Null is accepted.
        /// </summary>
        public List<CupMember> Members
        {
            get { return _Members; }
            set
            {
                _Members = value;
                OnPropertyChanged("Members");
            }
        }

        /// <summary>
        /// Runtime-only value with no notification that the copy constructor does not carry over.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string LinkName { get; set; }
    }
}
