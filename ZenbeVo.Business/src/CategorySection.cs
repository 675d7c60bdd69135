/*
 * Maps a CategorySection row (an identity key plus a name) and offers a static query that returns
 * ids and names ordered by name as a DataTable, built the same way as Album's.
 */
using System;
using Melberia.Data;
using Melberia.Data.SqlBuilder;
using System.Data;


namespace ZenbeVo.Business
{
    [Table(nameof(CategorySection))]
    public class CategorySection : Persist
    {
        private int _categorySectionId;

        [PrimaryKeyField(IsIdentity = true)]
        public int CategorySectionId
        {
            get { return this._categorySectionId; }
            set { this._categorySectionId = value; }
        }

        private string _name;

        [Field()]
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public CategorySection() : base () {

        }

        /// <summary>
        /// Key values are forwarded unchanged to the base constructor.
        /// </summary>
        public CategorySection(params object[] keys)
            : base(keys)
        {
        }

        #region Methods ...
        public static DataTable SelectOrderingByName()
        {
            try
            {
                SelectBuilder select = new SelectBuilder();
                // Only these two columns come back, so callers of the returned table cannot read
                // any other column of the row.
                select.Select.Add("CategorySectionId, Name");
                select.TableName = nameof(CategorySection);
                select.OrderBy = nameof(Name);

                Command cmd = new Command();
                cmd.CommandText = select.ToString();
                return (DataTable)cmd.ExecuteQuery(ReturnType.DataTable);

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion //Methods ...

    }
}
