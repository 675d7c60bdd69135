/*
 * Declares an empty class. Inside this namespace, the name Type refers to it rather than
 * System.Type.
 */
namespace Melberia.Data.Types
{
    public class Type
    {
        public Type()
        {
        }
    }
}
