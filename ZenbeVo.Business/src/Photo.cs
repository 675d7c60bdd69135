/*
 * Maps a Photo row to a key and a URL string through Melberia.Data attributes.
 */
using Melberia.Data;

namespace ZenbeVo.Business
{
    [Table(nameof(Photo))]
    public class Photo : Persist
    {
        private int _photoId;

        /// <summary>
        /// Unlike the keys of Album, CategorySection and News, this key is not flagged IsIdentity.
        /// </summary>
        [PrimaryKeyField()]
        public int PhotoId
        {
            get { return this._photoId; }
            set { this._photoId = value; }
        }

        private string _url;

        [Field()]
        public string Url
        {
            get { return this._url; }
            set { this._url = value; }
        }

        public Photo() : base () {

        }

        public Photo(params object[] keys)
            : base(keys)
        {
        }

        #region Methods ...
        #endregion //Methods ...

    }
}
