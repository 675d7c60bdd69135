/*
 * Maps a row of the CustomerCustomerDemo table pairing a customer key with a demographic type key;
 * neither property is marked as a key field.
 */
using Melberia.Data;

namespace Melberia.Data.AppTest
{
    /// <summary>
    /// The link between a customer and a demographic group; Customer.CustomerCustomerDemo writes
    /// these rows.
    /// </summary>
    [Table("CustomerCustomerDemo")]
    public class CustomerCustomerDemo : Persist
    {
        #region Fields

        private string _customerid;
        private string _customertypeid;

        #endregion

        /// <summary>
        /// Saving a Customer copies its CustomerID here, after deleting the link rows that hold it.
        /// </summary>
        [Field(typeof(Customer), "CustomerID")]
        public string CustomerID
        {
            get { return _customerid; }
            set { _customerid = value; }
        }

        /// <summary>
        /// Set from each listed CustomerDemographics.
        /// </summary>
        [Field(typeof(CustomerDemographics), "CustomerTypeID")]
        public string CustomerTypeID
        {
            get { return _customertypeid; }
            set { _customertypeid = value; }
        }

        public CustomerCustomerDemo() { }
    }
}
