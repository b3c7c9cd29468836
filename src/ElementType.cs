namespace CSEBMLLib.DocTypes.Elements
{
    /// <summary>
    /// One element of a doc type's catalogue.
    /// </summary>
    public class ElementType
    {
        /// <summary>
        /// Custom elements are decoded by the doc type's RetrieveValue.
        /// </summary>
        public enum eType
        {
            Master,
            UInteger,
            SInteger,
            Binary,
            String,
            ASCII,
            Float,
            Date,
            Custom
        }

        public ElementType(int id, string name, eType type, int level, int parentId, object defaultValue)
        {
            Id = id;
            Name = name;
            Type = type;
            Level = level;
            ParentId = parentId;
            DefaultValue = defaultValue;
        }

        public int Id { get; private set; }

        public string Name { get; private set; }

        public eType Type { get; private set; }

        public int Level { get; private set; }

        public int ParentId { get; private set; }

        public object DefaultValue { get; private set; }
    }
}
