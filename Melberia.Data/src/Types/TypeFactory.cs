/*
 * Maps dialect type names to CLR types in a static dictionary.
 */
using System.Collections.Generic;

namespace Melberia.Data.Types
{
    public class TypeFactory
    {
        private static Dictionary<string, System.Type> stringType;

        public TypeFactory()
        {
            // Only this instance constructor creates the static dictionary. Each new instance
            // discards earlier registrations.
            stringType = new Dictionary<string, System.Type>(20);
        }

        public static void RegisterType(string dialectType, System.Type type)
        {
            if (!stringType.ContainsKey(dialectType))
            {
                stringType.Add(dialectType, type);
            }
        }

        public static System.Type DbTypeOf(string dialectType)
        {
            // Unknown names throw KeyNotFoundException.
            return stringType[dialectType];
        }
    }
}
