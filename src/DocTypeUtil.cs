using CSEBMLLib.DocTypes.Elements;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CSEBMLLib.Misc
{
    public static class DocTypeUtil
    {
        /// <summary>
        /// One ElementType for each member of the given Id enum, in the order declared, described
        /// by the member's ElementTypeInfo attribute.
        /// </summary>
        public static IEnumerable<ElementType> CreateElementTypes(Type idEnum)
        {
            foreach (FieldInfo field in idEnum.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                ElementTypeInfoAttribute info =
                    (ElementTypeInfoAttribute) Attribute.GetCustomAttribute(field, typeof (ElementTypeInfoAttribute));
                yield return new ElementType(Convert.ToInt32(field.GetValue(null)), field.Name, info.Type,
                                             info.Level, info.ParentId, info.DefaultValue);
            }
        }
    }
}
