using System;

namespace Melberia.Data
{
    /// <summary>
    /// A collection of child entities that is saved with its parent.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ListToSaveAttribute : Attribute
    {
    }
}
