using System;
using System.Collections.Generic;

namespace CSEBMLLib.DocTypes.Matroska
{
    /// <summary>
    /// A Block or SimpleBlock payload: the track, the timecode relative to the cluster's, the flags
    /// and the frames, with any lacing undone.
    /// </summary>
    public class MatroskaBlock
    {
        public MatroskaBlock(byte[] data, long offset, int length)
        {
            long end = offset + length;
            long position = offset;
            int size;
            TrackNumber = ReadVInt(data, ref position, out size);
            Timecode = (short) ((data[position] << 8) | data[position + 1]);
            Flags = data[position + 2];
            position += 3;

            // Flags bits 0x06: 0x00 no lacing, 0x02 Xiph, 0x04 fixed-size, 0x06 EBML.
            int lacing = Flags & 0x06;
            int count = lacing == 0 ? 1 : data[position++] + 1;
            long[] sizes = new long[count];
            for (int i = 0; i < count - 1; i++)
            {
                switch (lacing)
                {
                    case 0x02:
                        byte part;
                        do
                        {
                            part = data[position++];
                            sizes[i] += part;
                        } while (part == 255);
                        break;
                    case 0x04:
                        sizes[i] = (end - position) / count;
                        break;
                    default:
                        sizes[i] = ReadVInt(data, ref position, out size);
                        if (i > 0)
                        {
                            // Later sizes are signed differences from the one before.
                            sizes[i] += sizes[i - 1] - ((1L << (7 * size - 1)) - 1);
                        }
                        break;
                }
            }

            Frames = new List<byte[]>();
            for (int i = 0; i < count; i++)
            {
                long frameSize = i < count - 1 ? sizes[i] : end - position;
                byte[] frame = new byte[frameSize];
                Array.Copy(data, position, frame, 0, frameSize);
                Frames.Add(frame);
                position += frameSize;
            }
        }

        public long TrackNumber { get; private set; }

        public short Timecode { get; private set; }

        public byte Flags { get; private set; }

        public IList<byte[]> Frames { get; private set; }

        /// <summary>
        /// Reads an EBML variable-size integer at position and moves past it: the leading zero bits
        /// of the first byte, plus one, give its length, and the length-marker bit is cleared.
        /// </summary>
        private static long ReadVInt(byte[] data, ref long position, out int length)
        {
            int first = data[position];
            length = 1;
            while (length < 8 && (first & (0x80 >> (length - 1))) == 0)
            {
                length++;
            }
            long value = first & (0xFF >> length);
            for (int i = 1; i < length; i++)
            {
                value = (value << 8) | data[position + i];
            }
            position += length;
            return value;
        }
    }
}
