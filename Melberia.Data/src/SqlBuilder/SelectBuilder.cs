/*
 * Collects the parts of a SELECT and joins them, as given, into statement text on each ToString
 * call.
 */
using System.Collections.Generic;
using System.Text;

namespace Melberia.Data.SqlBuilder
{
    /// <summary>
    /// Builds the text of a SELECT: From, where it holds text, takes the place of TableName.
    /// </summary>
    public class SelectBuilder
    {
        private List<string> select = new List<string>();
        private StringBuilder from = new StringBuilder();
        private string tableName;
        private string orderBy;

        public List<string> Select
        {
            get { return select; }
        }

        public StringBuilder From
        {
            get { return from; }
        }

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        public string OrderBy
        {
            get { return orderBy; }
            set { orderBy = value; }
        }

        /// <summary>
        /// With Select {"CustomerID, CustomerTypeID"}, TableName CustomerCustomerDemo and OrderBy
        /// CustomerID, this gives SELECT CustomerID, CustomerTypeID FROM CustomerCustomerDemo ORDER
        /// BY CustomerID; a null or empty OrderBy drops the clause.
        /// </summary>
        public override string ToString()
        {
            return "SELECT " + string.Join(", ", select) +
                " FROM " + (from.Length > 0 ? from.ToString() : tableName) +
                (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy);
        }
    }
}
