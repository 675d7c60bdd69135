/*
 * Declares an empty class that holds no state and has only a parameterless constructor.
 */
namespace Melberia.Data.SqlTypes
{
    public class SqlType
    {
        public SqlType()
        {
        }
    }
}
