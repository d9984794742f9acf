/*
 * Holds one club record as a bindable object: its scalar fields mirror the Club table's columns
 * listed in Columns, with ID as key, and each property setter stores the value and reports its
 * name through OnPropertyChanged. The copy constructor gives an independent snapshot that
 * GetChanges can later compare against the edited object, pairing each current value with the old
 * one, while GetFullChanges lists the current values alone. Members travel with the club but are
 * reported only as a comma-joined string of their IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CupObjects
{
    public class Club : CupObject
    {
        private int _ID;
        private int _CustomerID;
        private string _Name;
        private string _ContactPerson;
        private string _ContactEmail;
        private string _Address;
        private string _ZIP;
        private string _City;
        private string _Phone;
        private string _WebAddress;
        private string _Comments;
        private DateTime _CreateDate;
        private int _CreatedBy;
        private DateTime _ModifyDate;
        private int _ModifiedBy;

        private List<Member> _Members;

        /// <summary>
        /// Columns names the stored fields in table order; Members is absent because it is a
        /// collection, not a column of this table.
        /// </summary>
        public static string TableName = "Club";
        public static string PrimaryKey = "ID";
        public static List<string> Columns = new()
        {
            "ID",
            "CustomerID",
            "Name",
            "ContactPerson",
            "ContactEmail",
            "Address",
            "ZIP",
            "City",
            "Phone",
            "WebAddress",
            "Comments",
            "CreateDate",
            "CreatedBy",
            "ModifyDate",
            "ModifiedBy" };

        /// <summary>
        /// Strings start empty and Members starts as an empty list, so both change-list methods can
        /// join member IDs on a fresh club; dates stay at DateTime.MinValue and ints at 0 until
        /// set.
        /// </summary>
        public Club()
        {
            _Name = "";
            _ContactEmail = "";
            _ContactPerson = "";
            _Address = "";
            _ZIP = "";
            _City = "";
            _Phone = "";
            _WebAddress = "";
            _Comments = "";
            _Members = new();
        }

        /// <summary>
        /// Copies every field and builds a new Members list of newly constructed Member objects, so
        /// adding or removing members on the copy leaves the source's list unchanged; a null source
        /// list yields an empty one.
        /// </summary>
        public Club(Club o)
        {
            _ID = o._ID;
            _CustomerID = o._CustomerID;
            _Name = o._Name;
            _ContactEmail = o._ContactEmail;
            _ContactPerson = o._ContactPerson;
            _Address = o._Address;
            _ZIP = o._ZIP;
            _City = o._City;
            _Phone = o._Phone;
            _WebAddress = o._WebAddress;
            _Comments = o._Comments;
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifyDate = o._ModifyDate;
            _ModifiedBy = o._ModifiedBy;
            _Members = new();
            if(o._Members != null)
            {
                foreach(var x in o._Members)
                {
                    _Members.Add(new(x));
                }
            }
        }

        /// <summary>
        /// Returns an empty list when oldVersion is null or not a Club. Otherwise each Add gets the
        /// column name, the current value, then the old value; ID and the create/modify fields are
        /// not compared.
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList changeList = new();
            Club? oldClub = oldVersion as Club;
            if (oldClub != null)
            {
                changeList.Add("CustomerID", _CustomerID, oldClub._CustomerID);
                changeList.Add("Name", _Name, oldClub._Name);
                changeList.Add("ContactEmail", _ContactEmail, oldClub._ContactEmail);
                changeList.Add("ContactPerson", _ContactPerson, oldClub._ContactPerson);
                changeList.Add("Address", _Address, oldClub._Address);
                changeList.Add("ZIP", _ZIP, oldClub._ZIP);
                changeList.Add("City", _City, oldClub._City);
                changeList.Add("Phone", _Phone, oldClub._Phone);
                changeList.Add("WebAddress", _WebAddress, oldClub._WebAddress);
                changeList.Add("Comments", _Comments, oldClub._Comments);

                // Members compare as joined ID strings, so order counts: IDs 3 and 7 give "3,7",
                // and the same members listed as 7, 3 give "7,3", a different value.
                changeList.Add("Members", string.Join(",", _Members.Select(m => m.ID)), string.Join(",", oldClub._Members.Select(m => m.ID)));
            }

            return changeList;
        }

        /// <summary>
        /// Passes each value with no old counterpart, ID included, but leaves out the create/modify
        /// fields.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList changeList = new();
            changeList.Add("ID", _ID);
            changeList.Add("CustomerID", _CustomerID);
            changeList.Add("Name", _Name);
            changeList.Add("ContactEmail", _ContactEmail);
            changeList.Add("ContactPerson", _ContactPerson);
            changeList.Add("Address", _Address);
            changeList.Add("ZIP", _ZIP);
            changeList.Add("City", _City);
            changeList.Add("Phone", _Phone);
            changeList.Add("WebAddress", _WebAddress);
            changeList.Add("Comments", _Comments);

            changeList.Add("Members", string.Join(",", _Members.Select(m => m.ID)));

            return changeList;
        }

        public override int ID { get => _ID; set { _ID = value; OnPropertyChanged("ID"); } }
        public int CustomerID { get => _CustomerID; set { _CustomerID = value; OnPropertyChanged("CustomerID"); } }
        public string Name { get => _Name; set { _Name = value; OnPropertyChanged("Name"); } }
        public string? ContactPerson { get => _ContactPerson; set { _ContactPerson = value; OnPropertyChanged("ContactPerson"); } }
        public string ContactEmail { get => _ContactEmail; set { _ContactEmail = value; OnPropertyChanged("ContactEmail"); } }
        public string? Address { get => _Address; set { _Address = value; OnPropertyChanged("Address"); } }
        public string? ZIP { get => _ZIP; set { _ZIP = value; OnPropertyChanged("ZIP"); } }
        public string? City { get => _City; set { _City = value; OnPropertyChanged("City"); } }
        public string? Phone { get => _Phone; set { _Phone = value; OnPropertyChanged("Phone"); } }
        public string? WebAddress { get => _WebAddress; set { _WebAddress = value; OnPropertyChanged("WebAddress"); } }
        public string? Comments { get => _Comments; set { _Comments = value; OnPropertyChanged("Comments"); } }
        /// <summary>
        /// Also signals CreateDateLocal, since that property is computed from the same field;
        /// ModifyDate does the same for ModifyDateLocal.
        /// </summary>
        public DateTime CreateDate { get => _CreateDate; set { _CreateDate = value; OnPropertyChanged("CreateDate"); OnPropertyChanged("CreateDateLocal"); } }
        /// <summary>
        /// Not serialized: the getter reads the stored date as UTC and converts it to local time,
        /// and the setter converts back to UTC and goes through CreateDate, so both names are
        /// signalled.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public DateTime CreateDateLocal { get => _CreateDate.ToLocalTime(); set { CreateDate = value.ToUniversalTime(); } }
        public int CreatedBy { get => _CreatedBy; set { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        public DateTime ModifyDate { get => _ModifyDate; set { _ModifyDate = value; OnPropertyChanged("ModifyDate"); OnPropertyChanged("ModifyDateLocal"); } }
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public DateTime ModifyDateLocal { get => _ModifyDate.ToLocalTime(); set { ModifyDate = value.ToUniversalTime(); } }
        public int ModifiedBy { get => _ModifiedBy; set { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }

        public List<Member> Members { get => _Members; set { _Members = value; OnPropertyChanged("Members"); } }
        [System.Text.Json.Serialization.JsonIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public override CupObjectTypes ObjectType => CupObjectTypes.Club;
    }
}
