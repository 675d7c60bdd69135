/*
 * Describes a customer record as a Persist subclass whose string properties carry Melberia.Data
 * attributes: one names the Customers table, one marks the CustomerID key, and the rest mark plain
 * columns, plus a many-to-many collection of CustomerDemographics. Each property only reads and
 * writes its own backing field, so any loading or saving happens in the Persist base and its
 * attribute handling.
 */
using Melberia.Data;

namespace Melberia.Data.AppTest
{
    /// <summary>
    /// Names the Customers table that the Melberia.Data attribute handling ties this class to.
    /// </summary>
    [Table("Customers")]
    public class Customer : Persist
    {
        #region Fields

        private string _customerid;
        private string _companyname;
        private string _contactname;
        private string _contacttitle;
        private string _address;
        private string _city;
        private string _region;
        private string _postalcode;
        private string _country;
        private string _phone;
        private string _fax;
        private System.Collections.Generic.ICollection<CustomerDemographics> _customercustomerdemo;

        #endregion

        /// <summary>
        /// CustomerID is the only property marked as primary key, and its type is string, so key
        /// values are text.
        /// </summary>
        [PrimaryKeyField()]
        public string CustomerID
        {
            get { return _customerid; }
            set { _customerid = value; }
        }

        [Field()]
        public string CompanyName
        {
            get { return _companyname; }
            set { _companyname = value; }
        }

        [Field()]
        public string ContactName
        {
            get { return _contactname; }
            set { _contactname = value; }
        }

        [Field()]
        public string ContactTitle
        {
            get { return _contacttitle; }
            set { _contacttitle = value; }
        }

        [Field()]
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        [Field()]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        [Field()]
        public string Region
        {
            get { return _region; }
            set { _region = value; }
        }

        [Field()]
        public string PostalCode
        {
            get { return _postalcode; }
            set { _postalcode = value; }
        }

        [Field()]
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }

        [Field()]
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        [Field()]
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        public Customer() { }

        /// <summary>
        /// Hands the given values straight to the Persist constructor; with a single key value,
        /// that value corresponds to CustomerID, the only key field here.
        /// </summary>
        public Customer(params object[] keys)
            : base(keys) { }

        /// <summary>
        /// The attribute names CustomerCustomerDemo as the type linking customers to
        /// CustomerDemographics; no constructor sets the backing field, so it stays null until
        /// assigned.
        /// </summary>
        [ManyToMany(typeof(CustomerCustomerDemo))]
        public System.Collections.Generic.ICollection<CustomerDemographics> CustomerCustomerDemo
        {
            get { return _customercustomerdemo; }
            set { _customercustomerdemo = value; }
        }
    }
}
