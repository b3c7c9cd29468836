/*
 * Describes the Matroska document type to the EBML library. The nested Id enum is the table of
 * elements. Each member's value is the element ID, and its ElementTypeInfo attribute gives the
 * value kind, a signed depth number, an optional parent ID and sometimes a default value.
 * CreateElementTypes hands that enum to DocTypeUtil, so the enum is the only source of element
 * types. RetrieveValue decodes the two element kinds marked Custom, Block and SimpleBlock, into
 * MatroskaBlock objects and refuses every other ID.
 */
using CSEBMLLib.DocTypes.Elements;
using CSEBMLLib.Misc;
using System;
using CSEBMLLib.DocTypes.Matroska;
using System.Collections.Generic;

namespace CSEBMLLib.DocTypes
{
    /// <summary>
    /// Extension for read version 2 of the Matroska document type. It holds no state, so one
    /// instance can serve any number of parses, and every answer depends only on its arguments and
    /// the constant enum below.
    /// </summary>
    public class DocTypeMatroskaV2 : IDocTypeExtension
    {
        /// <summary>
        /// Passes the Id enum's Type to DocTypeUtil rather than building a list here, so the
        /// element set always matches the enum. Adding, removing or re-parenting an element is done
        /// by editing an enum member and its attribute, not this method.
        /// </summary>
        public IEnumerable<ElementType> CreateElementTypes()
        {
            // typeof(Id) refers to the nested enum of this class, not to a type of the same name
            // in the imported Matroska namespace. Nested types take precedence in name lookup.
            return DocTypeUtil.CreateElementTypes(typeof (Id));
        }

        /// <summary>
        /// Constant read version this extension reports. It does not vary with the data being
        /// parsed.
        /// </summary>
        public int DocTypeReadVersion
        {
            get { return 2; }
        }

        /// <summary>
        /// Builds the value object for an element whose contents this extension decodes itself. The
        /// enum marks only Block and SimpleBlock with eType.Custom, and they are the only cases
        /// handled here. data holds the element bytes; offset and length pick out the element's
        /// payload within it.
        /// </summary>
        public object RetrieveValue(ElementType elementType, byte[] data, long offset, long length)
        {
            // elementType.Id is an int and the enum's underlying type is int, so the cast only
            // reinterprets the number. IDs that match no member still cast, but they fall through
            // to the default branch.
            switch ((Id) elementType.Id)
            {
                // Block, inside a BlockGroup, and SimpleBlock, directly inside a Cluster, share
                // the same payload layout at the start. That is why one MatroskaBlock type serves
                // both IDs.
                case Id.Block:
                case Id.SimpleBlock:
                    // MatroskaBlock takes an int length, so the long payload length is narrowed
                    // here. A payload needs to stay within int range to reach the constructor
                    // unchanged.
                    return new MatroskaBlock(data, offset, (int) length);
                default:
                    // Any ID other than the two block kinds ends up here, including every enum
                    // member that is not marked Custom. Callers need to send only Custom element
                    // types to this method.
                    throw new Exception("Unhandled ElementType");
            }
        }

        /// <summary>
        /// Values are EBML element IDs with their length-marker bits kept. For example, 0xE7 is a
        /// one-byte ID, 0x4DBB a two-byte ID, 0x2AD7B1 a three-byte ID and 0x18538067 a four-byte
        /// ID. The int base type works because the largest four-byte IDs listed, such as
        /// 0x1F43B675, stay below 0x80000000.
        /// </summary>
        public enum Id : int
        {
            /// <summary>
            /// Elements without a ParentId, like this one and Segment, have no parent in this
            /// table. The signature group uses negative depth numbers. Within it each child's
            /// number is one below its parent's: -2, then -3, -4 and -5.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, -2)]
            SignatureSlot = 0x1B538667,
            /// <summary>
            /// ParentId is set from an earlier member cast to int. The attribute property is an
            /// int, and the enum member is a compile-time constant, so the parent must be a member
            /// of this same enum.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.UInteger, -3, ParentId = (int)SignatureSlot)]
            SignatureAlgo = 0x7E8A, 
            [ElementTypeInfo(ElementType.eType.UInteger, -3, ParentId = (int)SignatureSlot)]
            SignatureHash = 0x7E9A,
            [ElementTypeInfo(ElementType.eType.Binary, -3, ParentId = (int)SignatureSlot)]
            SignaturePublicKey = 0x7EA5,
            [ElementTypeInfo(ElementType.eType.Binary, -3, ParentId = (int)SignatureSlot)]
            Signature = 0x7EB5, 
            [ElementTypeInfo(ElementType.eType.Master, -3, ParentId = (int)SignatureSlot)]
            SignatureElements = 0x7E5B, 
            /// <summary>
            /// SignatureElementList sits two levels below the slot, under SignatureElements, so its
            /// depth number is -4 and its SignedElement child's is -5.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, -4, ParentId = (int)SignatureElements)]
            SignatureElementList = 0x7E7B,
            [ElementTypeInfo(ElementType.eType.Binary, -5, ParentId = (int)SignatureElementList)]
            SignedElement = 0x6532,
            /// <summary>
            /// Segment is the root of the positive-numbered tree, with depth number 0. Every
            /// top-level section below (SeekHead, Info, Cluster, Tracks, Cues, Attachments,
            /// Chapters, Tags) names it as parent with depth number 1.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 0)]
            Segment = 0x18538067,
            /// <summary>
            /// Within the positive tree each child's depth number is one above its parent's. For
            /// example, SeekHead 1, Seek 2, then SeekID and SeekPosition 3.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 1, ParentId = (int)Segment)]
            SeekHead = 0x114D9B74, 
            [ElementTypeInfo(ElementType.eType.Master, 2, ParentId = (int)SeekHead)]
            Seek = 0x4DBB, 
            /// <summary>
            /// SeekID is kept as raw Binary, not as an integer, so the stored ID bytes come back
            /// unchanged.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Binary, 3, ParentId = (int)Seek)]
            SeekID = 0x53AB, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)Seek)]
            SeekPosition = 0x53AC, 
            /// <summary>
            /// Info's children are all depth number 2, apart from the ChapterTranslate sub-group,
            /// whose children are 3.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 1, ParentId = (int)Segment)]
            Info = 0x1549A966,
            [ElementTypeInfo(ElementType.eType.Binary, 2, ParentId = (int)Info)]
            SegmentUID = 0x73A4, 
            [ElementTypeInfo(ElementType.eType.String, 2, ParentId = (int)Info)]
            SegmentFilename = 0x7384, 
            [ElementTypeInfo(ElementType.eType.Binary, 2, ParentId = (int)Info)]
            PrevUID = 0x3CB923, 
            [ElementTypeInfo(ElementType.eType.String, 2, ParentId = (int)Info)]
            PrevFilename = 0x3C83AB, 
            [ElementTypeInfo(ElementType.eType.Binary, 2, ParentId = (int)Info)]
            NextUID = 0x3EB923, 
            [ElementTypeInfo(ElementType.eType.String, 2, ParentId = (int)Info)]
            NextFilename = 0x3E83BB,
            [ElementTypeInfo(ElementType.eType.Binary, 2, ParentId = (int)Info)]
            SegmentFamily = 0x4444,
            [ElementTypeInfo(ElementType.eType.Master, 2, ParentId = (int)Info)]
            ChapterTranslate = 0x6924, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)ChapterTranslate)]
            ChapterTranslateEditionUID = 0x69FC, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)ChapterTranslate)]
            ChapterTranslateCodec = 0x69BF, 
            [ElementTypeInfo(ElementType.eType.Binary, 3, ParentId = (int)ChapterTranslate)]
            ChapterTranslateID = 0x69A5,
            /// <summary>
            /// 0xf4240 is 1,000,000 in decimal. This default applies when a file has no
            /// TimecodeScale element. Matroska timestamps are counted in units of this many
            /// nanoseconds, so the default makes one unit one millisecond.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.UInteger, 2, ParentId = (int)Info, DefaultValue = 0xf4240)]
            TimecodeScale = 0x2AD7B1,
            [ElementTypeInfo(ElementType.eType.Float, 2, ParentId = (int)Info)]
            Duration = 0x4489, 
            /// <summary>
            /// Date is its own value kind, separate from the integer kinds, so DateUTC is decoded
            /// by the library's date handling rather than returned as a plain number.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Date, 2, ParentId = (int) Info)]
            DateUTC = 0x4461,
            [ElementTypeInfo(ElementType.eType.String, 2, ParentId = (int)Info)]
            Title = 0x7BA9, 
            [ElementTypeInfo(ElementType.eType.String, 2, ParentId = (int)Info)]
            MuxingApp = 0x4D80, 
            [ElementTypeInfo(ElementType.eType.String, 2, ParentId = (int)Info)]
            WritingApp = 0x5741,
            /// <summary>
            /// Cluster holds the media data. Its Timecode, Position and PrevSize children are
            /// single-byte IDs (0xE7, 0xA7, 0xAB), like most elements that occur often inside
            /// clusters.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 1, ParentId = (int)Segment)]
            Cluster = 0x1F43B675,
            [ElementTypeInfo(ElementType.eType.UInteger, 2, ParentId = (int)Cluster)]
            Timecode = 0xE7,
            [ElementTypeInfo(ElementType.eType.Master, 2, ParentId = (int)Cluster)]
            SilentTracks = 0x5854, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)SilentTracks)]
            SilentTrackNumber = 0x58D7,
            [ElementTypeInfo(ElementType.eType.UInteger, 2, ParentId = (int)Cluster)]
            Position = 0xA7,
            [ElementTypeInfo(ElementType.eType.UInteger, 2, ParentId = (int)Cluster)]
            PrevSize = 0xAB, 
            [ElementTypeInfo(ElementType.eType.Master, 2, ParentId = (int)Cluster)]
            BlockGroup = 0xA0,
            /// <summary>
            /// Block is one of two Custom members in the enum. Its payload is turned into a
            /// MatroskaBlock by RetrieveValue instead of being read as a plain binary or number.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Custom, 3, ParentId = (int)BlockGroup)]
            Block = 0xA1,
            /// <summary>
            /// BlockVirtual sits in the same BlockGroup as Block, but it is marked Binary, so
            /// RetrieveValue never sees it and its bytes stay raw.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Binary, 3, ParentId = (int)BlockGroup)]
            BlockVirtual = 0xA2, 
            [ElementTypeInfo(ElementType.eType.Master, 3, ParentId = (int)BlockGroup)]
            BlockAdditions = 0x75A1, 
            [ElementTypeInfo(ElementType.eType.Master, 4, ParentId = (int)BlockAdditions)]
            BlockMore = 0xA6,
            /// <summary>
            /// BlockAddID defaults to 1 when BlockMore omits it. BlockAdditional, its sibling,
            /// holds the extra bytes as Binary.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)BlockMore, DefaultValue = 1)]
            BlockAddID = 0xEE, 
            [ElementTypeInfo(ElementType.eType.Binary, 5, ParentId = (int)BlockMore)]
            BlockAdditional = 0xA5, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)BlockGroup)]
            BlockDuration = 0x9B, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)BlockGroup, DefaultValue = 0)]
            ReferencePriority = 0xFA, 
            /// <summary>
            /// ReferenceBlock and ReferenceVirtual are signed because a reference can point
            /// backwards or forwards in time relative to the current block.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.SInteger, 3, ParentId = (int)BlockGroup)]
            ReferenceBlock = 0xFB, 
            [ElementTypeInfo(ElementType.eType.SInteger, 3, ParentId = (int)BlockGroup)]
            ReferenceVirtual = 0xFD, 
            [ElementTypeInfo(ElementType.eType.Binary, 3, ParentId = (int)BlockGroup)]
            CodecState = 0xA4,
            /// <summary>
            /// Slices and TimeSlice add two more levels under BlockGroup, so the TimeSlice fields
            /// reach depth number 5. Each of those fields defaults to 0.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 3, ParentId = (int)BlockGroup)]
            Slices = 0x8E, 
            [ElementTypeInfo(ElementType.eType.Master, 4, ParentId = (int)Slices)]
            TimeSlice = 0xE8, 
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)TimeSlice, DefaultValue = 0)]
            LaceNumber = 0xCC,
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)TimeSlice, DefaultValue = 0)]
            FrameNumber = 0xCD,
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)TimeSlice, DefaultValue = 0)]
            BlockAdditionID = 0xCB,
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)TimeSlice, DefaultValue = 0)]
            Delay = 0xCE,
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)TimeSlice, DefaultValue = 0)]
            SliceDuration = 0xCF,
            /// <summary>
            /// SimpleBlock is the other Custom member. Its parent is Cluster directly, so it sits
            /// at depth number 2, one shallower than Block.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Custom, 2, ParentId = (int)Cluster)]
            SimpleBlock = 0xA3, 
            /// <summary>
            /// EncryptedBlock is also a direct Cluster child, but it is Binary, so RetrieveValue's
            /// switch does not include it.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Binary, 2, ParentId = (int)Cluster)]
            EncryptedBlock = 0xAF,
            /// <summary>
            /// Tracks holds one TrackEntry per track. Most per-track settings below are depth
            /// number 3 children of TrackEntry.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 1, ParentId = (int)Segment)]
            Tracks = 0x1654AE6B,
            [ElementTypeInfo(ElementType.eType.Master, 2, ParentId = (int)Tracks)]
            TrackEntry = 0xAE, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry)]
            TrackNumber = 0xD7,
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry)]
            TrackUID = 0x73C5, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry)]
            TrackType = 0x83,
            /// <summary>
            /// The track flags are unsigned integers used as booleans. FlagEnabled, FlagDefault and
            /// FlagLacing default to 1, while FlagForced defaults to 0.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry, DefaultValue = 1)]
            FlagEnabled = 0xB9, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry, DefaultValue = 1)]
            FlagDefault = 0x88, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry, DefaultValue = 0)]
            FlagForced = 0x55AA, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry, DefaultValue = 1)]
            FlagLacing = 0x9C, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry, DefaultValue = 0)]
            MinCache = 0x6DE7, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry)]
            MaxCache = 0x6DF8, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry)]
            DefaultDuration = 0x23E383, 
            /// <summary>
            /// TrackTimecodeScale is the only Float default written with a decimal point among the
            /// track fields (1.0). This keeps the attribute argument a double rather than an int.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Float, 3, ParentId = (int)TrackEntry, DefaultValue = 1.0)]
            TrackTimecodeScale = 0x23314F, 
            /// <summary>
            /// TrackOffset is signed, so a track can be shifted either way. It defaults to 0.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.SInteger, 3, ParentId = (int)TrackEntry, DefaultValue = 0)]
            TrackOffset = 0x537F, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry, DefaultValue = 0)]
            MaxBlockAdditionID = 0x55EE, 
            [ElementTypeInfo(ElementType.eType.String, 3, ParentId = (int)TrackEntry)]
            Name = 0x536E, 
            /// <summary>
            /// Language and the other ASCII members are decoded as ASCII text. The String members
            /// are a separate value kind. Language defaults to "eng" when absent.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.ASCII, 3, ParentId = (int)TrackEntry, DefaultValue = "eng")]
            Language = 0x22B59C, 
            /// <summary>
            /// CodecID is ASCII text, while CodecPrivate alongside it is raw Binary data handed to
            /// the codec.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.ASCII, 3, ParentId = (int)TrackEntry)]
            CodecID = 0x86, 
            [ElementTypeInfo(ElementType.eType.Binary, 3, ParentId = (int)TrackEntry)]
            CodecPrivate = 0x63A2, 
            [ElementTypeInfo(ElementType.eType.String, 3, ParentId = (int)TrackEntry)]
            CodecName = 0x258688, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry)]
            AttachmentLink = 0x7446, 
            [ElementTypeInfo(ElementType.eType.String, 3, ParentId = (int)TrackEntry)]
            CodecSettings = 0x3A9697, 
            [ElementTypeInfo(ElementType.eType.ASCII, 3, ParentId = (int)TrackEntry)]
            CodecInfoURL = 0x3B4040, 
            [ElementTypeInfo(ElementType.eType.ASCII, 3, ParentId = (int)TrackEntry)]
            CodecDownloadURL = 0x26B240, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry, DefaultValue = 1)]
            CodecDecodeAll = 0xAA, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)TrackEntry)]
            TrackOverlay = 0x6FAB, 
            /// <summary>
            /// TrackTranslate mirrors ChapterTranslate under Info: the same three fields, edition
            /// UID, codec and ID, with the parent and depth numbers one level deeper.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 3, ParentId = (int)TrackEntry)]
            TrackTranslate = 0x6624, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)TrackTranslate)]
            TrackTranslateEditionUID = 0x66FC, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)TrackTranslate)]
            TrackTranslateCodec = 0x66BF, 
            [ElementTypeInfo(ElementType.eType.Binary, 4, ParentId = (int)TrackTranslate)]
            TrackTranslateTrackID = 0x66A5,
            /// <summary>
            /// Video settings are depth number 4 under TrackEntry. The crop values, interlacing,
            /// stereo mode, display unit and aspect ratio type all default to 0.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 3, ParentId = (int)TrackEntry)]
            Video = 0xE0, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video, DefaultValue = 0)]
            FlagInterlaced = 0x9A, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video, DefaultValue = 0)]
            StereoMode = 0x53B8, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video)]
            PixelWidth = 0xB0, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video)]
            PixelHeight = 0xBA, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video, DefaultValue = 0)]
            PixelCropBottom = 0x54AA, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video, DefaultValue = 0)]
            PixelCropTop = 0x54BB, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video, DefaultValue = 0)]
            PixelCropLeft = 0x54CC, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video, DefaultValue = 0)]
            PixelCropRight = 0x54DD, 
            /// <summary>
            /// DisplayWidth and DisplayHeight have no DefaultValue in the attribute, so no value is
            /// supplied here when they are absent.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video)]
            DisplayWidth = 0x54B0, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video)]
            DisplayHeight = 0x54BA, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video, DefaultValue = 0)]
            DisplayUnit = 0x54B2, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Video, DefaultValue = 0)]
            AspectRatioType = 0x54B3, 
            [ElementTypeInfo(ElementType.eType.Binary, 4, ParentId = (int)Video)]
            ColourSpace = 0x2EB524, 
            [ElementTypeInfo(ElementType.eType.Float, 4, ParentId = (int)Video)]
            GammaValue = 0x2FB523, 
            [ElementTypeInfo(ElementType.eType.Float, 4, ParentId = (int)Video)]
            FrameRate = 0x2383E3,
            /// <summary>
            /// Audio settings are also depth number 4 under TrackEntry, parallel to Video.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 3, ParentId = (int)TrackEntry)]
            Audio = 0xE1, 
            /// <summary>
            /// SamplingFrequency defaults to 8000.0 and Channels to 1 when the Audio element omits
            /// them.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Float, 4, ParentId = (int)Audio, DefaultValue = 8000.0)]
            SamplingFrequency = 0xB5, 
            [ElementTypeInfo(ElementType.eType.Float, 4, ParentId = (int)Audio)]
            OutputSamplingFrequency = 0x78B5, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Audio, DefaultValue = 1)]
            Channels = 0x9F, 
            [ElementTypeInfo(ElementType.eType.Binary, 4, ParentId = (int)Audio)]
            ChannelPositions = 0x7D7B, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Audio)]
            BitDepth = 0x6264, 
            /// <summary>
            /// TrackOperation nests the deepest in the track section. TrackOperation 3,
            /// TrackCombinePlanes 4, TrackPlane 5, then TrackPlaneUID and TrackPlaneType 6.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 3, ParentId = (int)TrackEntry)]
            TrackOperation = 0x6265, 
            [ElementTypeInfo(ElementType.eType.Master, 4, ParentId = (int)TrackOperation)]
            TrackCombinePlanes = 0x6266, 
            [ElementTypeInfo(ElementType.eType.Master, 5, ParentId = (int)TrackCombinePlanes)]
            TrackPlane = 0x6267, 
            [ElementTypeInfo(ElementType.eType.UInteger, 6, ParentId = (int)TrackPlane)]
            TrackPlaneUID = 0x6268, 
            [ElementTypeInfo(ElementType.eType.UInteger, 6, ParentId = (int)TrackPlane)]
            TrackPlaneType = 0x6269, 
            [ElementTypeInfo(ElementType.eType.Master, 4, ParentId = (int)TrackOperation)]
            TrackJoinBlocks = 0x626A, 
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)TrackJoinBlocks)]
            TrackJoinUID = 0x626B, 
            /// <summary>
            /// ContentEncodings describes per-track encoding. Each ContentEncoding has order, scope
            /// and type fields plus optional compression and encryption sub-groups at depth number
            /// 5, whose fields are 6.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 3, ParentId = (int)TrackEntry)]
            ContentEncodings = 0x6D80, 
            [ElementTypeInfo(ElementType.eType.Master, 4, ParentId = (int)ContentEncodings)]
            ContentEncoding = 0x6240, 
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)ContentEncoding, DefaultValue = 0)]
            ContentEncodingOrder = 0x5031, 
            /// <summary>
            /// ContentEncodingScope is the one field in this group that defaults to 1. The other
            /// defaulted ContentEncoding, compression and encryption fields default to 0.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)ContentEncoding, DefaultValue = 1)]
            ContentEncodingScope = 0x5032, 
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)ContentEncoding, DefaultValue = 0)]
            ContentEncodingType = 0x5033, 
            [ElementTypeInfo(ElementType.eType.Master, 5, ParentId = (int)ContentEncoding)]
            ContentCompression = 0x5034, 
            [ElementTypeInfo(ElementType.eType.UInteger, 6, ParentId = (int)ContentCompression, DefaultValue = 0)]
            ContentCompAlgo = 0x4254, 
            [ElementTypeInfo(ElementType.eType.Binary, 6, ParentId = (int)ContentCompression)]
            ContentCompSettings = 0x4255, 
            [ElementTypeInfo(ElementType.eType.Master, 5, ParentId = (int)ContentEncoding)]
            ContentEncryption = 0x5035, 
            [ElementTypeInfo(ElementType.eType.UInteger, 6, ParentId = (int)ContentEncryption, DefaultValue = 0)]
            ContentEncAlgo = 0x47E1, 
            [ElementTypeInfo(ElementType.eType.Binary, 6, ParentId = (int)ContentEncryption)]
            ContentEncKeyID = 0x47E2, 
            [ElementTypeInfo(ElementType.eType.Binary, 6, ParentId = (int)ContentEncryption)]
            ContentSignature = 0x47E3, 
            [ElementTypeInfo(ElementType.eType.Binary, 6, ParentId = (int)ContentEncryption)]
            ContentSigKeyID = 0x47E4, 
            [ElementTypeInfo(ElementType.eType.UInteger, 6, ParentId = (int)ContentEncryption, DefaultValue = 0)]
            ContentSigAlgo = 0x47E5, 
            [ElementTypeInfo(ElementType.eType.UInteger, 6, ParentId = (int)ContentEncryption, DefaultValue = 0)]
            ContentSigHashAlgo = 0x47E6,
            /// <summary>
            /// Cues is the seek index. Each CuePoint has a CueTime and one or more
            /// CueTrackPositions. CueReference adds a fifth level with its own time, cluster,
            /// number and codec-state fields.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 1, ParentId = (int)Segment)]
            Cues = 0x1C53BB6B, 
            [ElementTypeInfo(ElementType.eType.Master, 2, ParentId = (int)Cues)]
            CuePoint = 0xBB, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)CuePoint)]
            CueTime = 0xB3, 
            [ElementTypeInfo(ElementType.eType.Master, 3, ParentId = (int)CuePoint)]
            CueTrackPositions = 0xB7, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)CueTrackPositions)]
            CueTrack = 0xF7, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)CueTrackPositions)]
            CueClusterPosition = 0xF1, 
            /// <summary>
            /// CueBlockNumber and CueRefNumber default to 1, while the two codec-state fields
            /// default to 0.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)CueTrackPositions, DefaultValue = 1)]
            CueBlockNumber = 0x5378, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)CueTrackPositions, DefaultValue = 0)]
            CueCodecState = 0xEA,
            [ElementTypeInfo(ElementType.eType.Master, 4, ParentId = (int)CueTrackPositions)]
            CueReference = 0xDB, 
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)CueReference)]
            CueRefTime = 0x96, 
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)CueReference)]
            CueRefCluster = 0x97, 
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)CueReference, DefaultValue = 1)]
            CueRefNumber = 0x535F, 
            [ElementTypeInfo(ElementType.eType.UInteger, 5, ParentId = (int)CueReference, DefaultValue = 0)]
            CueRefCodecState = 0xEB,
            /// <summary>
            /// Attachments holds embedded files. Each AttachedFile carries a description and name
            /// as String, a MIME type as ASCII, the file bytes as Binary and a numeric UID.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 1, ParentId = (int)Segment)]
            Attachments = 0x1941A469, 
            [ElementTypeInfo(ElementType.eType.Master, 2, ParentId = (int)Attachments)]
            AttachedFile = 0x61A7, 
            [ElementTypeInfo(ElementType.eType.String, 3, ParentId = (int)AttachedFile)]
            FileDescription = 0x467E, 
            [ElementTypeInfo(ElementType.eType.String, 3, ParentId = (int)AttachedFile)]
            FileName = 0x466E, 
            [ElementTypeInfo(ElementType.eType.ASCII, 3, ParentId = (int)AttachedFile)]
            FileMimeType = 0x4660, 
            [ElementTypeInfo(ElementType.eType.Binary, 3, ParentId = (int)AttachedFile)]
            FileData = 0x465C, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)AttachedFile)]
            FileUID = 0x46AE, 
            [ElementTypeInfo(ElementType.eType.Binary, 3, ParentId = (int)AttachedFile)]
            FileReferral = 0x4675,
            /// <summary>
            /// Chapters starts in the positive tree, with Chapters 1, EditionEntry 2 and the
            /// edition fields 3.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 1, ParentId = (int)Segment)]
            Chapters = 0x1043A770, 
            [ElementTypeInfo(ElementType.eType.Master, 2, ParentId = (int)Chapters)]
            EditionEntry = 0x45B9, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)EditionEntry)]
            EditionUID = 0x45BC, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)EditionEntry, DefaultValue = 0)]
            EditionFlagHidden = 0x45BD, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)EditionEntry, DefaultValue = 0)]
            EditionFlagDefault = 0x45DB, 
            [ElementTypeInfo(ElementType.eType.UInteger, 3, ParentId = (int)EditionEntry, DefaultValue = 0)]
            EditionFlagOrdered = 0x45DD, 
            /// <summary>
            /// ChapterAtom switches to negative depth numbers (-4) under a positive parent. Its
            /// descendants continue downward from there: -5, -6 and finally -7 under
            /// ChapProcessCommand.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, -4, ParentId = (int)EditionEntry)]
            ChapterAtom = 0xB6, 
            [ElementTypeInfo(ElementType.eType.UInteger, -5, ParentId = (int)ChapterAtom)]
            ChapterUID = 0x73C4, 
            [ElementTypeInfo(ElementType.eType.UInteger, -5, ParentId = (int)ChapterAtom)]
            ChapterTimeStart = 0x91, 
            [ElementTypeInfo(ElementType.eType.UInteger, -5, ParentId = (int)ChapterAtom)]
            ChapterTimeEnd = 0x92, 
            [ElementTypeInfo(ElementType.eType.UInteger, -5, ParentId = (int)ChapterAtom, DefaultValue = 0)]
            ChapterFlagHidden = 0x98, 
            [ElementTypeInfo(ElementType.eType.UInteger, -5, ParentId = (int)ChapterAtom, DefaultValue = 1)]
            ChapterFlagEnabled = 0x4598, 
            [ElementTypeInfo(ElementType.eType.Binary, -5, ParentId = (int)ChapterAtom)]
            ChapterSegmentUID = 0x6E67, 
            [ElementTypeInfo(ElementType.eType.Binary, -5, ParentId = (int)ChapterAtom)]
            ChapterSegmentEditionUID = 0x6EBC, 
            [ElementTypeInfo(ElementType.eType.UInteger, -5, ParentId = (int)ChapterAtom)]
            ChapterPhysicalEquiv = 0x63C3, 
            /// <summary>
            /// ChapterTrack and ChapterDisplay are Master groups inside ChapterAtom, so their
            /// children (ChapterTrackNumber, ChapString, ChapLanguage, ChapCountry) are -6.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, -5, ParentId = (int)ChapterAtom)]
            ChapterTrack = 0x8F, 
            [ElementTypeInfo(ElementType.eType.UInteger, -6, ParentId = (int)ChapterTrack)]
            ChapterTrackNumber = 0x89, 
            [ElementTypeInfo(ElementType.eType.Master, -5, ParentId = (int)ChapterAtom)]
            ChapterDisplay = 0x80, 
            [ElementTypeInfo(ElementType.eType.String, -6, ParentId = (int)ChapterDisplay)]
            ChapString = 0x85, 
            /// <summary>
            /// ChapLanguage defaults to "eng", the same default as the track Language element.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.ASCII, -6, ParentId = (int)ChapterDisplay, DefaultValue = "eng")]
            ChapLanguage = 0x437C, 
            [ElementTypeInfo(ElementType.eType.ASCII, -6, ParentId = (int)ChapterDisplay)]
            ChapCountry = 0x437E, 
            [ElementTypeInfo(ElementType.eType.Master, -5, ParentId = (int)ChapterAtom)]
            ChapProcess = 0x6944, 
            [ElementTypeInfo(ElementType.eType.UInteger, -6, ParentId = (int)ChapProcess, DefaultValue = 0)]
            ChapProcessCodecID = 0x6955, 
            [ElementTypeInfo(ElementType.eType.Binary, -6, ParentId = (int)ChapProcess)]
            ChapProcessPrivate = 0x450D, 
            [ElementTypeInfo(ElementType.eType.Master, -6, ParentId = (int)ChapProcess)]
            ChapProcessCommand = 0x6911, 
            [ElementTypeInfo(ElementType.eType.UInteger, -7, ParentId = (int)ChapProcessCommand)]
            ChapProcessTime = 0x6922, 
            [ElementTypeInfo(ElementType.eType.Binary, -7, ParentId = (int)ChapProcessCommand)]
            ChapProcessData = 0x6933,
            /// <summary>
            /// Tags holds metadata. Each Tag has one Targets group with positive depth numbers and
            /// SimpleTag entries with negative ones.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, 1, ParentId = (int)Segment)]
            Tags = 0x1254C367, 
            [ElementTypeInfo(ElementType.eType.Master, 2, ParentId = (int)Tags)]
            Tag = 0x7373, 
            [ElementTypeInfo(ElementType.eType.Master, 3, ParentId = (int)Tag)]
            Targets = 0x63C0, 
            /// <summary>
            /// TargetTypeValue defaults to 50 when Targets omits it. The target UID fields default
            /// to 0.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Targets, DefaultValue = 50)]
            TargetTypeValue = 0x68CA, 
            [ElementTypeInfo(ElementType.eType.ASCII, 4, ParentId = (int)Targets)]
            TargetType = 0x63CA, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Targets, DefaultValue = 0)]
            TargetTrackUID = 0x63C5, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Targets, DefaultValue = 0)]
            TargetEditionUID = 0x63C9, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Targets, DefaultValue = 0)]
            TargetChapterUID = 0x63C4, 
            [ElementTypeInfo(ElementType.eType.UInteger, 4, ParentId = (int)Targets, DefaultValue = 0)]
            TargetAttachmentUID = 0x63C6, 
            /// <summary>
            /// SimpleTag uses -4 under a Tag numbered 2, like ChapterAtom's negative numbering. Its
            /// fields are all -5.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Master, -4, ParentId = (int)Tag)]
            SimpleTag = 0x67C8, 
            [ElementTypeInfo(ElementType.eType.String, -5, ParentId = (int)SimpleTag)]
            TagName = 0x45A3,
            /// <summary>
            /// TagLanguage defaults to "und", unlike ChapLanguage and the track Language element,
            /// which default to "eng".
            /// </summary>
            [ElementTypeInfo(ElementType.eType.ASCII, -5, ParentId = (int)SimpleTag, DefaultValue = "und")]
            TagLanguage = 0x447A, 
            /// <summary>
            /// TagDefault defaults to 1. TagString and TagBinary carry the tag value as text or as
            /// raw bytes.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.UInteger, -5, ParentId = (int)SimpleTag, DefaultValue = 1)]
            TagDefault = 0x4484, 
            [ElementTypeInfo(ElementType.eType.String, -5, ParentId = (int)SimpleTag)]
            TagString = 0x4487, 
            /// <summary>
            /// TagBinary is the last member, so it has no trailing comma. New members added after
            /// it need one.
            /// </summary>
            [ElementTypeInfo(ElementType.eType.Binary, -5, ParentId = (int)SimpleTag)]
            TagBinary = 0x4485
        }
    }
}
