using System;

namespace Melberia.Data
{
    /// <summary>
    /// Names the table that an entity maps to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        private string name;

        public TableAttribute(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }
    }
}
