namespace Melberia.Data
{
    /// <summary>
    /// A column of the primary key. An identity key is left out of an insert and takes the value
    /// that the database gives it.
    /// </summary>
    public class PrimaryKeyFieldAttribute : FieldAttribute
    {
        private bool isIdentity;

        public bool IsIdentity
        {
            get { return isIdentity; }
            set { isIdentity = value; }
        }
    }
}
