using System;

namespace Melberia.Data
{
    /// <summary>
    /// Marks a property as a column of the same name. The second form names the parent entity and
    /// the parent's property that this column refers to; saving the parent hands that value down.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FieldAttribute : Attribute
    {
        private Type parentType;
        private string parentProperty;

        public FieldAttribute()
        {
        }

        public FieldAttribute(Type parentType, string parentProperty)
        {
            this.parentType = parentType;
            this.parentProperty = parentProperty;
        }

        public Type ParentType
        {
            get { return parentType; }
        }

        public string ParentProperty
        {
            get { return parentProperty; }
        }
    }
}
