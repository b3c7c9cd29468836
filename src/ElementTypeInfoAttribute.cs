using System;

namespace CSEBMLLib.DocTypes.Elements
{
    /// <summary>
    /// Describes the element that a member of a doc type's Id enum stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ElementTypeInfoAttribute : Attribute
    {
        public ElementTypeInfoAttribute(ElementType.eType type, int level)
        {
            Type = type;
            Level = level;
        }

        public ElementType.eType Type { get; private set; }

        public int Level { get; private set; }

        public int ParentId { get; set; }

        public object DefaultValue { get; set; }
    }
}
