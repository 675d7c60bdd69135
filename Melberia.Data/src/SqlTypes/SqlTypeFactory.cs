/*
 * Maps CLR types to System.Data.DbType values through one shared static dictionary. Initialize
 * creates that dictionary and fills the built-in mappings. It must run before RegisterType or
 * DbTypeOf, or they throw NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Melberia.Data.SqlTypes
{
    public class SqlTypeFactory
    {
        private static Dictionary<Type, DbType> typeDbType;

        public static void Initialize()
        {
            // Calling Initialize again replaces the dictionary, which drops any types registered
            // after the earlier call.
            typeDbType = new Dictionary<Type, DbType>(20);

            RegisterType(typeof(byte[]), DbType.Binary);
            RegisterType(typeof(bool), DbType.Boolean);
            RegisterType(typeof(byte), DbType.Byte);
            RegisterType(typeof(DateTime), DbType.DateTime);
            RegisterType(typeof(decimal), DbType.Decimal);
            RegisterType(typeof(double), DbType.Double);
            RegisterType(typeof(Guid), DbType.Guid);
            RegisterType(typeof(Int16), DbType.Int16);
            RegisterType(typeof(Int32), DbType.Int32);
            RegisterType(typeof(Int64), DbType.Int64);
            RegisterType(typeof(SByte), DbType.SByte);
            RegisterType(typeof(Single), DbType.Single);
            RegisterType(typeof(string), DbType.String);
            RegisterType(typeof(UInt16), DbType.UInt16);
            RegisterType(typeof(UInt32), DbType.UInt32);
            RegisterType(typeof(UInt64), DbType.UInt64);
        }

        public static void RegisterType(Type type, DbType dbType)
        {
            // Duplicates are ignored, so the first mapping wins. For example, registering
            // typeof(string) as DbType.AnsiString after Initialize leaves it as DbType.String.
            if (!typeDbType.ContainsKey(type))
            {
                typeDbType.Add(type, dbType);
            }
        }

        public static DbType DbTypeOf(Type type)
        {
            // An unregistered type throws KeyNotFoundException. Nullable forms such as int? are
            // not registered by Initialize.
            return typeDbType[type];
        }
    }
}
