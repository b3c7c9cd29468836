/*
 * Runs the Matroska doc type from the command line. With no arguments it lists the catalogue and
 * returns 0. Otherwise it looks up the named element, decodes the hex payload through
 * RetrieveValue, and prints the block's fields and each frame.
 */
using CSEBMLLib.DocTypes;
using CSEBMLLib.DocTypes.Elements;
using CSEBMLLib.DocTypes.Matroska;
using System;
using System.Linq;

namespace CSEBMLLib.Example
{
    /// <summary>
    /// Does a reader's part: with no argument it prints the read version and the catalogue; with an
    /// element name and the hex bytes of its payload it prints the block RetrieveValue returns.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            IDocTypeExtension docType = new DocTypeMatroskaV2();
            if (args.Length == 0)
            {
                Console.WriteLine("DocTypeReadVersion {0}", docType.DocTypeReadVersion);
                foreach (ElementType type in docType.CreateElementTypes())
                {
                    // ParentId is printed in hex, and the default is appended only when one is
                    // set.
                    Console.WriteLine("{0} 0x{1:X} {2} level {3} parent 0x{4:X}{5}", type.Name, type.Id, type.Type,
                                      type.Level, type.ParentId,
                                      type.DefaultValue == null ? "" : " default " + type.DefaultValue);
                }
                return 0;
            }
            try
            {
                // An unknown name makes First throw, which the catch turns into a printed message
                // and exit code 1.
                ElementType elementType = docType.CreateElementTypes().First(e => e.Name == args[0]);
                // All arguments after the name are joined, so the hex may be split across several,
                // e.g. "8100" "00" "80AA".
                byte[] data = Convert.FromHexString(string.Join("", args, 1, args.Length - 1));
                // Only element types whose value is a MatroskaBlock pass this cast; any other
                // makes the program print the error and exit with 1.
                MatroskaBlock block = (MatroskaBlock) docType.RetrieveValue(elementType, data, 0, data.Length);
                Console.WriteLine("track {0} timecode {1} flags 0x{2:X2}", block.TrackNumber, block.Timecode, block.Flags);
                foreach (byte[] frame in block.Frames)
                {
                    Console.WriteLine("frame {0}", BitConverter.ToString(frame).Replace("-", " "));
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
