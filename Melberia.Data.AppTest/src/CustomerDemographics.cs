/*
 * Maps the CustomerDemographics table, whose key is the string CustomerTypeID; CustomerDesc is its
 * only other column.
 */
using Melberia.Data;

namespace Melberia.Data.AppTest
{
    [Table("CustomerDemographics")]
    public class CustomerDemographics : Persist
    {
        #region Fields

        private string _customertypeid;
        private string _customerdesc;

        #endregion

        [PrimaryKeyField()]
        public string CustomerTypeID
        {
            get { return _customertypeid; }
            set { _customertypeid = value; }
        }

        [Field()]
        public string CustomerDesc
        {
            get { return _customerdesc; }
            set { _customerdesc = value; }
        }

        public CustomerDemographics() { }

        /// <summary>
        /// Sets CustomerTypeID from the first value and reads the row; with no row, CustomerDesc
        /// stays null.
        /// </summary>
        public CustomerDemographics(params object[] keys)
            : base(keys) { }
    }
}
