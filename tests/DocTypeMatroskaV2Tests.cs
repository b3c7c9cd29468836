/*
 * Checks the Matroska doc type's catalogue against known ids, types, levels, parents and defaults.
 * It also decodes small hand-built Block and SimpleBlock payloads, covering an offset inside a
 * larger buffer and each lacing mode, and checks that an element with no decoder throws.
 */
using CSEBMLLib.DocTypes;
using CSEBMLLib.DocTypes.Elements;
using CSEBMLLib.DocTypes.Matroska;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace CSEBMLLib.Tests
{
    public class DocTypeMatroskaV2Tests
    {
        /// <summary>
        /// xUnit builds a fresh instance for each test, so no state carries between tests.
        /// </summary>
        private readonly DocTypeMatroskaV2 docType = new DocTypeMatroskaV2();

        private ElementType Element(string name)
        {
            // Single throws if the name is missing or appears more than once.
            return docType.CreateElementTypes().Single(e => e.Name == name);
        }

        private MatroskaBlock Retrieve(string name, byte[] data, long offset, long length)
        {
            return (MatroskaBlock) docType.RetrieveValue(Element(name), data, offset, length);
        }

        [Fact]
        public void CatalogueHasEveryIdWithItsAttributes()
        {
            List<ElementType> types = docType.CreateElementTypes().ToList();
            Assert.Equal(195, types.Count);
            Assert.Equal("SignatureSlot", types[0].Name);

            ElementType segment = Element("Segment");
            Assert.Equal(new object[] { 0x18538067, ElementType.eType.Master, 0, 0, null },
                         new object[] { segment.Id, segment.Type, segment.Level, segment.ParentId, segment.DefaultValue });
            ElementType simpleBlock = Element("SimpleBlock");
            Assert.Equal(new object[] { 0xA3, ElementType.eType.Custom, 2, 0x1F43B675 },
                         new object[] { simpleBlock.Id, simpleBlock.Type, simpleBlock.Level, simpleBlock.ParentId });
            // Each default is compared as a boxed object, so it must be stored as an int and a
            // double respectively; a long 1000000 would not match.
            Assert.Equal(1000000, Element("TimecodeScale").DefaultValue);
            Assert.Equal(1.0, Element("TrackTimecodeScale").DefaultValue);
            Assert.Equal("eng", Element("Language").DefaultValue);
        }

        [Fact]
        public void SimpleBlockIsDecodedAtItsOffset()
        {
            // Tracing from offset 2: 0x40 0x02 is a two-byte vint giving track 2, 0xFF 0xFE is
            // timecode -2, and flags 0x80 has no lacing bits. The single frame ends at offset 9,
            // so the outer 0xFF bytes are left out.
            byte[] data = { 0xFF, 0xFF, 0x40, 0x02, 0xFF, 0xFE, 0x80, 0xAA, 0xBB, 0xFF };
            MatroskaBlock block = Retrieve("SimpleBlock", data, 2, 7);
            Assert.Equal(2, block.TrackNumber);
            Assert.Equal(-2, block.Timecode);
            Assert.Equal(0x80, block.Flags);
            Assert.Equal(new[] { new byte[] { 0xAA, 0xBB } }, block.Frames);
        }

        [Fact]
        public void LacedBlocksAreSplitIntoFrames()
        {
            // Xiph: sizes 255 (stored 255 0) and 1; the last frame takes the rest.
            List<byte> xiph = new List<byte> { 0x81, 0x00, 0x00, 0x02, 0x02, 0xFF, 0x00, 0x01 };
            xiph.AddRange(Enumerable.Repeat((byte) 7, 255));
            xiph.AddRange(new byte[] { 8, 9, 9 });
            Assert.Equal(new[] { 255, 1, 2 }, Retrieve("Block", xiph.ToArray(), 0, xiph.Count).Frames.Select(f => f.Length));

            // EBML: sizes 2, then 2 - 1 = 1; the last frame takes the rest.
            byte[] ebml = { 0x81, 0x00, 0x00, 0x06, 0x02, 0x82, 0xBE, 1, 1, 2, 3, 3 };
            // 0xBE reads as 62; subtracting the one-byte bias 63 and adding the previous size 2
            // gives 1.
            Assert.Equal(new[] { new byte[] { 1, 1 }, new byte[] { 2 }, new byte[] { 3, 3 } },
                         Retrieve("Block", ebml, 0, ebml.Length).Frames);

            // Flags 0x04 with count byte 0x01 gives two frames, and the first size is the four
            // remaining bytes divided by two.
            byte[] fixedSize = { 0x81, 0x00, 0x00, 0x04, 0x01, 1, 1, 2, 2 };
            Assert.Equal(new[] { new byte[] { 1, 1 }, new byte[] { 2, 2 } },
                         Retrieve("Block", fixedSize, 0, fixedSize.Length).Frames);
        }

        [Fact]
        public void OtherElementsThrow()
        {
            // Assert.Throws requires the exception to be exactly Exception, not a derived type.
            Exception e = Assert.Throws<Exception>(() => docType.RetrieveValue(Element("EncryptedBlock"), new byte[4], 0, 4));
            Assert.Equal("Unhandled ElementType", e.Message);
        }
    }
}
