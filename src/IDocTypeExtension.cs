using CSEBMLLib.DocTypes.Elements;
using System.Collections.Generic;

namespace CSEBMLLib.DocTypes
{
    /// <summary>
    /// What an EBML reader asks of a doc type: its element catalogue, the format version it reads,
    /// and the value of an element whose type the reader does not decode itself.
    /// </summary>
    public interface IDocTypeExtension
    {
        IEnumerable<ElementType> CreateElementTypes();

        int DocTypeReadVersion { get; }

        object RetrieveValue(ElementType elementType, byte[] data, long offset, long length);
    }
}
