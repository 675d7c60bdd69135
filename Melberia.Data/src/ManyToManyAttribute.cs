using System;

namespace Melberia.Data
{
    /// <summary>
    /// A collection of stored entities linked to this one through rows of the link entity.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ManyToManyAttribute : Attribute
    {
        private Type linkType;

        public ManyToManyAttribute(Type linkType)
        {
            this.linkType = linkType;
        }

        public Type LinkType
        {
            get { return linkType; }
        }
    }
}
