using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;

using Melberia.Data.SqlTypes;

namespace Melberia.Data
{
    /// <summary>
    /// Base of every mapped entity: the table comes from [Table], the columns are the [Field]
    /// properties and the key the [PrimaryKeyField] ones, in declaration order. Save and Delete
    /// each run in one transaction, the [ListToSave] and [ManyToMany] collections included.
    /// </summary>
    public abstract class Persist
    {
        public enum Operation
        {
            Insert,
            Update,
            Delete
        }

        #region Events
        public event GettingHandler Getting;
        public event GotHandler Got;
        public event ValidatingHandler Validating;
        public event InsertingHandler Inserting;
        public event InsertedHandler Inserted;
        public event UpdatingHandler Updating;
        public event UpdatedHandler Updated;
        public event DeletingHandler Deleting;
        public event DeletedHandler Deleted;
        public event CommitInsertedHandler CommitInserted;
        public event CommitUpdatedHandler CommitUpdated;
        public event CommitDeletedHandler CommitDeleted;
        #endregion

        /// <summary>
        /// True once the row is known to be in the database (read by Get, or written by a committed
        /// Save), so that Save updates it; false again once a Delete commits.
        /// </summary>
        private bool stored;

        public Persist()
        {
        }

        /// <summary>
        /// Sets the key properties from the values, in key order, then reads the row.
        /// </summary>
        public Persist(params object[] keys)
        {
            PropertyInfo[] keyFields = KeyFields(GetType());
            for (int i = 0; i < keys.Length; i++)
            {
                keyFields[i].SetValue(this, ToPropertyType(keys[i], keyFields[i].PropertyType));
            }
            Get();
        }

        /// <summary>
        /// Reads the row with this object's key values into its properties. Returns false, changing
        /// nothing, when no row has them.
        /// </summary>
        public bool Get()
        {
            if (Getting?.Invoke() == false)
            {
                return false;
            }
            PropertyInfo[] fields = Fields(GetType());
            using (DbConnection connection = Command.OpenConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT " + string.Join(", ", fields.Select(field => field.Name)) +
                    " FROM " + TableName(GetType()) +
                    " WHERE " + Match(command, KeyFields(GetType()), " AND ");
                using (DbDataReader reader = command.ExecuteReader())
                {
                    stored = reader.Read();
                    if (!stored)
                    {
                        return false;
                    }
                    for (int i = 0; i < fields.Length; i++)
                    {
                        fields[i].SetValue(this, ToPropertyType(reader.GetValue(i), fields[i].PropertyType));
                    }
                }
            }
            return Got?.Invoke() != false;
        }

        /// <summary>
        /// Inserts an object not yet stored, updates a stored one, then saves its lists.
        /// </summary>
        public bool Save()
        {
            return InTransaction(Save);
        }

        /// <summary>
        /// Deletes the row with this object's keys; its lists are left alone.
        /// </summary>
        public bool Delete()
        {
            return InTransaction(Delete);
        }

        /// <summary>
        /// Commits what write does, unless it returns false or throws: disposing the transaction
        /// uncommitted rolls it back. The objects written count as stored, or deleted, only once
        /// it commits, and then raise their commit events.
        /// </summary>
        private static bool InTransaction(Func<DbTransaction, List<(Persist, Operation)>, bool> write)
        {
            List<(Persist, Operation)> written = new List<(Persist, Operation)>();
            using (DbConnection connection = Command.OpenConnection())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                if (!write(transaction, written))
                {
                    return false;
                }
                transaction.Commit();
            }
            foreach ((Persist entity, Operation operation) in written)
            {
                entity.stored = operation != Operation.Delete;
                if (operation == Operation.Insert)
                {
                    entity.CommitInserted?.Invoke();
                }
                else if (operation == Operation.Update)
                {
                    entity.CommitUpdated?.Invoke();
                }
                else
                {
                    entity.CommitDeleted?.Invoke();
                }
            }
            return true;
        }

        private bool Save(DbTransaction transaction, List<(Persist, Operation)> written)
        {
            Operation operation = stored ? Operation.Update : Operation.Insert;
            if (Validating?.Invoke(operation) == false ||
                (stored ? Updating?.Invoke() : Inserting?.Invoke()) == false)
            {
                return false;
            }
            Type type = GetType();
            PropertyInfo[] fields = Fields(type);
            PropertyInfo[] keyFields = KeyFields(type);
            using (DbCommand command = CreateCommand(transaction))
            {
                if (stored)
                {
                    command.CommandText = "UPDATE " + TableName(type) +
                        " SET " + Match(command, fields.Except(keyFields), ", ") +
                        " WHERE " + Match(command, keyFields, " AND ");
                    command.ExecuteNonQuery();
                }
                else
                {
                    PropertyInfo identity = keyFields.FirstOrDefault(
                        key => key.GetCustomAttribute<PrimaryKeyFieldAttribute>().IsIdentity);
                    PropertyInfo[] columns = fields.Where(field => field != identity).ToArray();
                    command.CommandText = "INSERT INTO " + TableName(type) +
                        " (" + string.Join(", ", columns.Select(column => column.Name)) +
                        ") VALUES (" + string.Join(", ", columns.Select(column => Parameter(command, column))) + ")" +
                        (identity == null ? "" : " RETURNING " + identity.Name);
                    object key = command.ExecuteScalar();
                    identity?.SetValue(this, ToPropertyType(key, identity.PropertyType));
                }
            }
            written.Add((this, operation));
            if ((operation == Operation.Update ? Updated?.Invoke() : Inserted?.Invoke()) == false)
            {
                return false;
            }

            foreach (PropertyInfo list in type.GetProperties().Where(p => p.IsDefined(typeof(ListToSaveAttribute))))
            {
                IEnumerable items = (IEnumerable)list.GetValue(this);
                if (items == null)
                {
                    continue;
                }
                foreach (Persist item in items)
                {
                    HandDown(item);
                    if (!item.Save(transaction, written))
                    {
                        return false;
                    }
                }
            }

            // The link rows that refer to this object are replaced by one per item; the items
            // themselves must be stored already.
            foreach (PropertyInfo list in type.GetProperties().Where(p => p.IsDefined(typeof(ManyToManyAttribute))))
            {
                IEnumerable items = (IEnumerable)list.GetValue(this);
                if (items == null)
                {
                    continue;
                }
                Type linkType = list.GetCustomAttribute<ManyToManyAttribute>().LinkType;
                Persist link = (Persist)Activator.CreateInstance(linkType);
                HandDown(link);
                using (DbCommand command = CreateCommand(transaction))
                {
                    command.CommandText = "DELETE FROM " + TableName(linkType) +
                        " WHERE " + link.Match(command, References(linkType, this), " AND ");
                    command.ExecuteNonQuery();
                }
                foreach (Persist item in items)
                {
                    link = (Persist)Activator.CreateInstance(linkType);
                    HandDown(link);
                    item.HandDown(link);
                    if (!link.Save(transaction, written))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private bool Delete(DbTransaction transaction, List<(Persist, Operation)> written)
        {
            if (Validating?.Invoke(Operation.Delete) == false || Deleting?.Invoke() == false)
            {
                return false;
            }
            using (DbCommand command = CreateCommand(transaction))
            {
                command.CommandText = "DELETE FROM " + TableName(GetType()) +
                    " WHERE " + Match(command, KeyFields(GetType()), " AND ");
                command.ExecuteNonQuery();
            }
            written.Add((this, Operation.Delete));
            return Deleted?.Invoke() != false;
        }

        #region Mapping
        private static string TableName(Type type)
        {
            return type.GetCustomAttribute<TableAttribute>().Name;
        }

        private static PropertyInfo[] Fields(Type type)
        {
            return type.GetProperties().Where(p => p.IsDefined(typeof(FieldAttribute))).ToArray();
        }

        private static PropertyInfo[] KeyFields(Type type)
        {
            return Fields(type).Where(p => p.IsDefined(typeof(PrimaryKeyFieldAttribute))).ToArray();
        }

        /// <summary>
        /// The fields of type that are marked as referring to a property of the parent's class.
        /// </summary>
        private static IEnumerable<PropertyInfo> References(Type type, Persist parent)
        {
            return Fields(type).Where(
                p => p.GetCustomAttribute<FieldAttribute>().ParentType?.IsInstanceOfType(parent) == true);
        }

        /// <summary>
        /// Gives each field of the child that refers to this object the value it refers to.
        /// </summary>
        private void HandDown(Persist child)
        {
            foreach (PropertyInfo field in References(child.GetType(), this))
            {
                string parentProperty = field.GetCustomAttribute<FieldAttribute>().ParentProperty;
                field.SetValue(child, GetType().GetProperty(parentProperty).GetValue(this));
            }
        }

        /// <summary>
        /// A database value as the property's type; NULL gives null, which reflection sets as the
        /// default of a value type.
        /// </summary>
        private static object ToPropertyType(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                return null;
            }
            return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Commands
        private static DbCommand CreateCommand(DbTransaction transaction)
        {
            DbCommand command = transaction.Connection.CreateCommand();
            command.Transaction = transaction;
            return command;
        }

        /// <summary>
        /// "Field = @p" for each field, joined by the separator, with this object's values as
        /// parameters.
        /// </summary>
        private string Match(DbCommand command, IEnumerable<PropertyInfo> fields, string separator)
        {
            return string.Join(separator, fields.Select(field => field.Name + " = " + Parameter(command, field)));
        }

        private string Parameter(DbCommand command, PropertyInfo field)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@p" + command.Parameters.Count;
            parameter.DbType = SqlTypeFactory.DbTypeOf(
                Nullable.GetUnderlyingType(field.PropertyType) ?? field.PropertyType);
            parameter.Value = field.GetValue(this) ?? DBNull.Value;
            command.Parameters.Add(parameter);
            return parameter.ParameterName;
        }
        #endregion
    }
}
