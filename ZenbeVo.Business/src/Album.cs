/*
 * Maps an Album row (an identity key, a name, a description and a photo) onto properties marked
 * with Melberia.Data attributes. It adds a static query that reads only ids and names, sorted by
 * name, into a DataTable.
 */
using System;
using Melberia.Data;
using Melberia.Data.SqlBuilder;
using System.Data;

namespace ZenbeVo.Business
{
    /// <summary>
    /// nameof keeps the table name equal to the class name, so renaming the class also changes the
    /// table it targets.
    /// </summary>
    [Table(nameof(Album))]
    public class Album : Persist
    {
        private int _albumId;

        [PrimaryKeyField(IsIdentity = true)]
        public int AlbumId
        {
            get { return this._albumId; }
            set { this._albumId = value;  }
        }

        private string _name;

        [Field()]
        public string Name
        {
            get { return this._name; }
            set { this._name = value;  }
        }

        private string _description;

        [Field()]
        public string Description
        {
            get { return this._description; }
            set { this._description = value;  }
        }

        private string _photo;

        [Field()]
        public string Photo
        {
            get { return this._photo; }
            set { this._photo = value;  }
        }
        public Album()
            : base()
        {
        }

        public Album(params object[] keys)
            : base(keys)
        {
        }

        #region Methods ...
        /// <summary>
        /// Builds the SQL text with SelectBuilder, runs it through a new Command and casts the
        /// untyped result to DataTable. The column list is added as one comma-joined entry, so both
        /// columns have to stay in that string.
        /// </summary>
        public static DataTable SelectOrderingByName()
        {
            try
            {
                SelectBuilder select = new SelectBuilder();
                select.Select.Add("AlbumId, Name");
                select.TableName = nameof(Album);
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
