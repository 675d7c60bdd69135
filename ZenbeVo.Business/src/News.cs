/*
 * Maps a News row onto properties marked with Melberia.Data attributes: an identity key, a name
 * and description, an HTML body, two image paths, a creation date and two id columns. It declares
 * no queries of its own.
 */
using System;
using Melberia.Data;

namespace ZenbeVo.Business
{
    [Table(nameof(News))]
    public class News : Persist
    {
        private int _newsId;

        [PrimaryKeyField(IsIdentity = true)]
        public int NewsId
        {
            get { return this._newsId; }
            set { this._newsId = value;  }
        }

        private int _categorySectionId;

        /// <summary>
        /// Holds an id with the same name and type as CategorySection's key column.
        /// </summary>
        [Field()]
        public int CategorySectionId
        {
            get { return this._categorySectionId; }
            set { this._categorySectionId = value;  }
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

        private string _htmlBody;

        [Field()]
        public string HtmlBody
        {
            get { return this._htmlBody; }
            set { this._htmlBody = value;  }
        }

        private string _photo;

        [Field()]
        public string Photo
        {
            get { return this._photo; }
            set { this._photo = value;  }
        }

        private string _miniPhoto;

        [Field()]
        public string MiniPhoto
        {
            get { return this._miniPhoto; }
            set { this._miniPhoto = value;  }
        }

        /// <summary>
        /// As a non-nullable DateTime, the backing field is DateTime.MinValue until something
        /// assigns it.
        /// </summary>
        private DateTime _createdDate;

        [Field()]
        public DateTime CreatedDate
        {
            get { return this._createdDate; }
            set { this._createdDate = value;  }
        }

        /// <summary>
        /// Nullable, unlike CategorySectionId, so a News item can hold no album id at all; null is
        /// a valid value here.
        /// </summary>
        private int? _albumId;

        [Field()]
        public int? AlbumId
        {
            get { return this._albumId; }
            set { this._albumId = value;  }
        }

        public News() : base () {

        }

        /// <summary>
        /// Forwards key values unchanged to the base constructor.
        /// </summary>
        public News(params object[] keys)
            : base(keys)
        {
        }

        #region Methods ...
        #endregion //Methods ...

    }
}
