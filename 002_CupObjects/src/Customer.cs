/*
 * Holds one customer record: contact strings, an optional integer Logo, and creation and
 * modification stamps. Each field is exposed as a property whose setter raises PropertyChanged, so
 * bindings refresh. The copy constructor takes a field-for-field snapshot, and GetChanges compares
 * this instance with an older Customer to fill a ChangeList with only the fields that differ.
 * GetFullChanges instead lists the current values with no old side. The static TableName,
 * PrimaryKey and Columns name the same fields as strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CupObjects
{
    public class Customer : CupObject
    {
        private int _ID;
        private string _Name = "";
        private string _Address ="";
        private string _ZIP = "";
        private string _City = "";
        private string _Country = "";
        private string _ContactEmail = "";
        private string _ContactPhone = "";
        private string _ContactPerson = "";
        private string _WebAddress = "";
        private string _Comments = "";
        /// <summary>
        /// Null means no logo; GetChanges then records a change only when one of the two sides has
        /// a value.
        /// </summary>
        private int? _Logo;
        private DateTime _CreateDate;
        private int _CreatedBy;
        private DateTime _ModifyDate;
        private int _ModifiedBy;

        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override CupObjectTypes ObjectType
        {
            get
            {
                return CupObjectTypes.Customer;
            }
        }
        
        /// <summary>
        /// All strings start empty rather than null, and ID stays 0, so IsNewObject is true until
        /// an ID is assigned.
        /// </summary>
        public Customer() { _Name = ""; _Address = ""; _ZIP = ""; _City = ""; _Country = ""; _ContactEmail = ""; _ContactPerson =""; _ContactPhone = ""; _WebAddress = ""; _Comments = ""; }
        /// <summary>
        /// Copies the backing fields directly, so no PropertyChanged fires on the copy. Every field
        /// is a string, a value type or an int?, so later edits to either instance do not show in
        /// the other. A null argument throws on its first field access.
        /// </summary>
        public Customer(Customer o)
        {
            _ID = o._ID;
            _Name = o._Name;
            _Address = o._Address;
            _ZIP = o._ZIP;
            _City = o._City;
            _Country = o._Country;
            _ContactEmail = o._ContactEmail;
            _ContactPerson = o._ContactPerson;
            _ContactPhone = o._ContactPhone;
            _WebAddress = o._WebAddress;
            _Comments = o._Comments;
            _Logo = o._Logo;
            _CreateDate = o._CreateDate;
            _CreatedBy = o._CreatedBy;
            _ModifyDate = o._ModifyDate;
            _ModifiedBy = o._ModifiedBy;
        }

        /// <summary>
        /// Lists the current values against no old value, e.g. a fresh customer gives ID "0" and
        /// Name "", each with OldValue "?NULL?". A null Logo is left out, because the nullable
        /// overload skips two nulls, and the four stamp fields are not listed.
        /// </summary>
        public override ChangeList GetFullChanges()
        {
            ChangeList cl = new ChangeList();
            cl.Add("ID", _ID);
            cl.Add("Name", _Name);
            cl.Add("Address", _Address);
            cl.Add("ZIP", _ZIP);
            cl.Add("City", _City);
            cl.Add("Country", _Country);
            cl.Add("ContactEmail", _ContactEmail);
            cl.Add("ContactPerson", _ContactPerson);
            cl.Add("ContactPhone", _ContactPhone);
            cl.Add("WebAddress", _WebAddress);
            cl.Add("Comments", _Comments);
            cl.Add("Logo", _Logo);
            return cl;
        }

        /// <summary>
        /// Records the new value against the old one for each editable field that differs; if
        /// oldVersion is not a Customer, null included, the list stays empty. ID and the stamp
        /// fields are never compared. E.g. City changed from "a" to "b" gives one item: City, Value
        /// "b", OldValue "a".
        /// </summary>
        public override ChangeList GetChanges(CupObject oldVersion)
        {
            ChangeList cl = new ChangeList();
            Customer? o = oldVersion as Customer;
            if (o != null)
            {
                cl.Add("Name", _Name, o._Name);
                cl.Add("Address", _Address, o._Address);
                cl.Add("ZIP", _ZIP, o._ZIP);
                cl.Add("City", _City, o._City);
                cl.Add("Country", _Country, o._Country);
                cl.Add("ContactEmail", _ContactEmail, o._ContactEmail);
                cl.Add("ContactPerson", _ContactPerson, o._ContactPerson);
                cl.Add("ContactPhone", _ContactPhone, o._ContactPhone);
                cl.Add("WebAddress", _WebAddress, o._WebAddress);
                cl.Add("Comments", _Comments, o._Comments);
                cl.Add("Logo", _Logo, o._Logo);
            }
            return cl;
        }

        public override int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Every setter stores and notifies on each assignment, even an unchanged one, and
                // records no change itself; a ChangeList comes only from GetChanges or
                // GetFullChanges.
                _ID = value;
                OnPropertyChanged(nameof(ID));
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                OnPropertyChanged(nameof(Name));
            }

        }

        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
                OnPropertyChanged(nameof(Address));
            }

        }
        public string ZIP
        {
            get
            {
                return _ZIP;
            }
            set
            {
                _ZIP = value;
                OnPropertyChanged(nameof(ZIP));
            }

        }

        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                _City = value;
                OnPropertyChanged(nameof(City));
            }

        }

        public string Country
        {
            get
            {
                return _Country;
            }
            set
            {
                _Country = value;
                OnPropertyChanged(nameof(Country));
            }

        }

        public string ContactEmail
        {
            get
            {
                return _ContactEmail;
            }
            set
            {
                _ContactEmail = value;
                OnPropertyChanged(nameof(ContactEmail));
            }

        }
        public string ContactPhone
        {
            get
            {
                return _ContactPhone;
            }
            set
            {
                _ContactPhone = value;
                OnPropertyChanged(nameof(ContactPhone));
            }

        }

        public string ContactPerson
        {
            get
            {
                return _ContactPerson;
            }
            set
            {
                _ContactPerson = value;
                OnPropertyChanged(nameof(ContactPerson));
            }

        }

        public string WebAddress
        {
            get
            {
                return _WebAddress;
            }
            set
            {
                _WebAddress = value;
                OnPropertyChanged(nameof(WebAddress));
            }

        }

        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                _Comments = value;
                OnPropertyChanged(nameof(Comments));
            }

        }
        public int? Logo
        {
            get
            {
                return _Logo;
            }
            set
            {
                _Logo = value;
                OnPropertyChanged(nameof(Logo));
            }

        }

        public DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                _CreateDate = value;
                OnPropertyChanged(nameof(CreateDate));
                // Also notifies CreateDateLocal, whose value derives from this field, so bindings
                // to either property refresh.
                OnPropertyChanged(nameof(CreateDateLocal));
            }
        }
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime CreateDateLocal
        {
            get
            {
                // ToLocalTime treats an Unspecified kind as UTC, so a stored value is read as UTC
                // unless its kind is already Local.
                return _CreateDate.ToLocalTime();
            }
            set
            {
                // ToUniversalTime treats an Unspecified kind as local time. Storing through
                // CreateDate makes both notifications fire.
                CreateDate = value.ToUniversalTime();
            }
        }
        public int CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                _CreatedBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }
        public DateTime ModifyDate
        {
            get
            {
                return _ModifyDate;
            }
            set
            {
                _ModifyDate = value;
                OnPropertyChanged(nameof(ModifyDate));
                OnPropertyChanged(nameof(ModifyDateLocal));
            }
        }
        [IgnoreDataMember]
        [XmlIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public DateTime ModifyDateLocal
        {
            get
            {
                return _ModifyDate.ToLocalTime();
            }
            set
            {
                // Same round trip as CreateDateLocal: the value is stored as UTC and shown as
                // local time.
                ModifyDate = value.ToUniversalTime();
            }
        }

        public int ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                _ModifiedBy = value;
                OnPropertyChanged(nameof(ModifiedBy));
            }
        }

        /// <summary>
        /// These are static and writable, so all customers share them. Columns names all 16 backing
        /// fields in declaration order, including ID and the stamp fields that the change lists
        /// leave out.
        /// </summary>
        public static string TableName = "Customer";
        public static string PrimaryKey = "ID";
        public static List<string> Columns = new List<string> { "ID", "Name", "Address", "ZIP", "City", "Country", "ContactEmail", "ContactPhone", "ContactPerson", "WebAddress", "Comments", "Logo", "CreateDate", "CreatedBy", "ModifyDate", "ModifiedBy" };
    }
}
