/*
 * Defines three protocol buffer message classes: two request shapes that carry an operation type,
 * options, a source file extension and a page array, and a response that carries one unsigned
 * operation id. One request identifies its source by an upload session number and a 64-bit file
 * size, and the other by a nested ObjOrFileVer message. Each class keeps its values in private
 * backing fields exposed through properties. Each converts to and from the wire format through
 * InternalWriteTo and InternalMergeFrom, which the public WriteTo and MergeFrom(CodedInputStream)
 * reach through the library's raw-message calls. CalculateSize must agree byte for byte with
 * InternalWriteTo, and both skip the same default-valued fields. Unrecognized fields are held in
 * an UnknownFieldSet so they survive a parse and rewrite.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace CyviRel
{
    #region Messages
    /// <summary>
    /// Request message with six fields; any field left at its default (None, null, zero or empty
    /// string) is neither written, counted in size, nor hashed.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class OCROperation_BeginAfterUploadRequest : pb::IMessage<OCROperation_BeginAfterUploadRequest>,
        pb::IBufferMessage
    {
        /// <summary>
        /// Shared parser whose factory gives every parse a fresh empty instance, so parsed messages
        /// never share state.
        /// </summary>
        private static readonly pb::MessageParser<OCROperation_BeginAfterUploadRequest> _parser =
            new pb::MessageParser<OCROperation_BeginAfterUploadRequest>(() => new
                OCROperation_BeginAfterUploadRequest());

        /// <summary>
        /// Holds wire fields that match no case in InternalMergeFrom; it stays null until the first
        /// such field and is written back after the known fields.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        public static pb::MessageParser<OCROperation_BeginAfterUploadRequest> Parser => _parser;

        /// <summary>
        /// Looks the descriptor up by position in the reflection class's message list, so the index
        /// must stay in step with that list's order; the three classes here use consecutive
        /// positions 161 to 163.
        /// </summary>
        public static pbr::MessageDescriptor Descriptor =>
            CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[161];

        pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

        /// <summary>
        /// A field number forms the upper bits of its wire tag: tag = (number &lt;&lt; 3) | wire
        /// type, so Type, with number 1 and varint wire type 0, is written as tag 8.
        /// </summary>
        public const int TypeFieldNumber = 1;
        private OCROperationType type_ = OCROperationType.None;

        public const int OptionsFieldNumber = 2;
        private OCROptions options_;

        public const int UploadSessionFieldNumber = 3;
        /// <summary>
        /// Signed 32-bit value written as a plain varint, so a negative number costs ten bytes on
        /// the wire.
        /// </summary>
        private int uploadSession_;

        public const int UploadFileSizeFieldNumber = 4;
        private long uploadFileSize_;

        public const int SourceFileExtensionFieldNumber = 5;
        /// <summary>
        /// Starts as empty rather than null, and the setter rejects null, so Length can be read
        /// without a null check in hashing, sizing and writing.
        /// </summary>
        private string sourceFileExtension_ = "";

        public const int PagesFieldNumber = 6;
        private OCRPageArray pages_;

        public OCROperation_BeginAfterUploadRequest()
        {
        }

        /// <summary>
        /// Deep copy: nested messages and the unknown field set are cloned, so edits to the copy
        /// don't reach the source; the string is shared, which is harmless because strings are
        /// immutable.
        /// </summary>
        public OCROperation_BeginAfterUploadRequest(OCROperation_BeginAfterUploadRequest other) : this()
        {
            type_ = other.type_;
            options_ = other.options_ != null ? other.options_.Clone() : null;
            uploadSession_ = other.uploadSession_;
            uploadFileSize_ = other.uploadFileSize_;
            sourceFileExtension_ = other.sourceFileExtension_;
            pages_ = other.pages_ != null ? other.pages_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        public OCROperation_BeginAfterUploadRequest Clone()
        {
            return new OCROperation_BeginAfterUploadRequest(this);
        }

        public OCROperationType Type
        {
            get => type_;
            set => type_ = value;
        }

        public OCROptions Options
        {
            get => options_;
            set => options_ = value;
        }

        public int UploadSession
        {
            get => uploadSession_;
            set => uploadSession_ = value;
        }

        public long UploadFileSize
        {
            get => uploadFileSize_;
            set => uploadFileSize_ = value;
        }

        public string SourceFileExtension
        {
            get => sourceFileExtension_;
            // CheckNotNull throws ArgumentNullException for null, so clearing the field means
            // assigning an empty string.
            set => sourceFileExtension_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }

        public OCRPageArray Pages
        {
            get => pages_;
            set => pages_ = value;
        }

        public override bool Equals(object other)
        {
            return Equals(other as OCROperation_BeginAfterUploadRequest);
        }

        /// <summary>
        /// Value equality over every field plus the unknown fields; nested messages compare through
        /// their own Equals and the string compares ordinally with ==.
        /// </summary>
        public bool Equals(OCROperation_BeginAfterUploadRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            if (Type != other.Type) return false;
            if (!Equals(Options, other.Options)) return false;
            if (UploadSession != other.UploadSession) return false;
            if (UploadFileSize != other.UploadFileSize) return false;
            if (SourceFileExtension != other.SourceFileExtension) return false;
            if (!Equals(Pages, other.Pages)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// XORs the hash of each non-default field into a seed of 1; a field at its default is
        /// skipped, which matches Equals, since an unset field and one set to its default are the
        /// same value.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 1;
            if (Type != OCROperationType.None) hash ^= Type.GetHashCode();
            if (options_ != null) hash ^= Options.GetHashCode();
            if (UploadSession != 0) hash ^= UploadSession.GetHashCode();
            if (UploadFileSize != 0L) hash ^= UploadFileSize.GetHashCode();
            if (SourceFileExtension.Length != 0) hash ^= SourceFileExtension.GetHashCode();
            if (pages_ != null) hash ^= Pages.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }

            return hash;
        }

        /// <summary>
        /// Renders the message as diagnostic JSON; the DebuggerDisplay attribute on the class shows
        /// this string.
        /// </summary>
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Passes through the library's buffer-writing path, which ends in InternalWriteTo below.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Writes fields in field-number order, each only when it is not at its default, as a
        /// one-byte tag followed by the value; nested messages and the string are length-delimited,
        /// so Options gets tag 18 = (2 &lt;&lt; 3) | 2.
        /// </summary>
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            if (Type != OCROperationType.None)
            {
                output.WriteRawTag(8);
                output.WriteEnum((int)Type);
            }

            if (options_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(Options);
            }

            if (UploadSession != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(UploadSession);
            }

            if (UploadFileSize != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(UploadFileSize);
            }

            if (SourceFileExtension.Length != 0)
            {
                output.WriteRawTag(42);
                output.WriteString(SourceFileExtension);
            }

            if (pages_ != null)
            {
                output.WriteRawTag(50);
                output.WriteMessage(Pages);
            }

            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// Must return exactly the byte count InternalWriteTo emits; the constant 1 is the tag
        /// byte, because every tag here is below 128 and fits in one varint byte. For example,
        /// UploadSession 300 needs a two-byte varint, giving 3 bytes.
        /// </summary>
        public int CalculateSize()
        {
            var size = 0;
            if (Type != OCROperationType.None)
            {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Type);
            }

            if (options_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Options);
            }

            if (UploadSession != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UploadSession);
            }

            if (UploadFileSize != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(UploadFileSize);
            }

            if (SourceFileExtension.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(SourceFileExtension);
            }

            if (pages_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pages);
            }

            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }

            return size;
        }

        /// <summary>
        /// Scalars and the string are copied only when other's value is non-default, so a merge can
        /// never reset a field to zero or empty. Nested messages are merged field by field into
        /// this one, and an empty instance is created first when this side has none.
        /// </summary>
        public void MergeFrom(OCROperation_BeginAfterUploadRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return;
            }

            if (other.Type != OCROperationType.None)
            {
                Type = other.Type;
            }

            if (other.options_ != null)
            {
                if (options_ == null)
                {
                    Options = new OCROptions();
                }

                Options.MergeFrom(other.Options);
            }

            if (other.UploadSession != 0)
            {
                UploadSession = other.UploadSession;
            }

            if (other.UploadFileSize != 0L)
            {
                UploadFileSize = other.UploadFileSize;
            }

            if (other.SourceFileExtension.Length != 0)
            {
                SourceFileExtension = other.SourceFileExtension;
            }

            if (other.pages_ != null)
            {
                if (pages_ == null)
                {
                    Pages = new OCRPageArray();
                }

                Pages.MergeFrom(other.Pages);
            }

            // Unknown fields from both sides are combined rather than replaced.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of the input or the current length limit.
        /// A repeated scalar tag overwrites, so the last value wins, while a repeated message tag
        /// merges into the existing instance.
        /// </summary>
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Wire type 4 closes a group; returning here leaves that tag for the enclosing
                // group parse to match.
                if ((tag & 7) == 4)
                {
                    // Abort on any end group tag.
                    return;
                }

                switch (tag)
                {
                    default:
                        // Every tag not listed is kept as an unknown field instead of failing,
                        // including a known field number sent with an unexpected wire type, such
                        // as field 1 as tag 10.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                    {
                        // The cast does no range check, so numbers outside OCROperationType's
                        // declared members are stored as they are.
                        Type = (OCROperationType)input.ReadEnum();
                        break;
                    }
                    case 18:
                    {
                        // Reusing an existing Options instance makes a second occurrence of field
                        // 2 merge into the first rather than replace it.
                        if (options_ == null)
                        {
                            Options = new OCROptions();
                        }

                        input.ReadMessage(Options);
                        break;
                    }
                    case 24:
                    {
                        UploadSession = input.ReadInt32();
                        break;
                    }
                    case 32:
                    {
                        UploadFileSize = input.ReadInt64();
                        break;
                    }
                    case 42:
                    {
                        SourceFileExtension = input.ReadString();
                        break;
                    }
                    case 50:
                    {
                        // Same reuse rule as Options, for field 6 at tag 50 = (6 << 3) | 2.
                        if (pages_ == null)
                        {
                            Pages = new OCRPageArray();
                        }

                        input.ReadMessage(Pages);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Response message with one field, an unsigned 32-bit BackgroundOpId, where zero counts as
    /// unset and is not written.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class OCROperation_BeginAfterUploadResponse : pb::IMessage<OCROperation_BeginAfterUploadResponse>,
        pb::IBufferMessage
    {
        private static readonly pb::MessageParser<OCROperation_BeginAfterUploadResponse> _parser =
            new pb::MessageParser<OCROperation_BeginAfterUploadResponse>(() => new
                OCROperation_BeginAfterUploadResponse());

        private pb::UnknownFieldSet _unknownFields;
        public static pb::MessageParser<OCROperation_BeginAfterUploadResponse> Parser => _parser;

        public static pbr::MessageDescriptor Descriptor =>
            CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[162];

        pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

        public const int BackgroundOpIdFieldNumber = 1;
        private uint backgroundOpId_;

        public OCROperation_BeginAfterUploadResponse()
        {
        }

        /// <summary>
        /// Only a scalar and the unknown field set to copy, so no nested clone is needed.
        /// </summary>
        public OCROperation_BeginAfterUploadResponse(OCROperation_BeginAfterUploadResponse other) : this()
        {
            backgroundOpId_ = other.backgroundOpId_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        public OCROperation_BeginAfterUploadResponse Clone()
        {
            return new OCROperation_BeginAfterUploadResponse(this);
        }

        public uint BackgroundOpId
        {
            get => backgroundOpId_;
            set => backgroundOpId_ = value;
        }

        public override bool Equals(object other)
        {
            return Equals(other as OCROperation_BeginAfterUploadResponse);
        }

        public bool Equals(OCROperation_BeginAfterUploadResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            if (BackgroundOpId != other.BackgroundOpId) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            var hash = 1;
            if (BackgroundOpId != 0) hash ^= BackgroundOpId.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }

            return hash;
        }

        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Tag 8 is field 1 with varint wire type; WriteUInt32 writes a plain varint, so 200 takes
        /// two bytes and the largest uint takes five.
        /// </summary>
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            if (BackgroundOpId != 0)
            {
                output.WriteRawTag(8);
                output.WriteUInt32(BackgroundOpId);
            }

            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// Sums the tag byte and the varint length; an id of 5 gives 1 + 1 = 2 bytes, and an id of
        /// 0 gives 0 because nothing is written.
        /// </summary>
        public int CalculateSize()
        {
            var size = 0;
            if (BackgroundOpId != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BackgroundOpId);
            }

            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }

            return size;
        }

        public void MergeFrom(OCROperation_BeginAfterUploadResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return;
            }

            // A zero id in other leaves this message's id unchanged.
            if (other.BackgroundOpId != 0)
            {
                BackgroundOpId = other.BackgroundOpId;
            }

            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        /// <summary>
        /// Same tag loop as the request parsers, with only tag 8 recognized; every other tag goes
        /// to the unknown fields.
        /// </summary>
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4)
                {
                    // Abort on any end group tag.
                    return;
                }

                switch (tag)
                {
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                    {
                        BackgroundOpId = input.ReadUInt32();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Request message like the upload variant, but with an ObjOrFileVer message as field 3 in
    /// place of the session and size. That moves SourceFileExtension to field 4 and Pages to field
    /// 5, so the tags differ between the two requests: the extension is tag 34 here and tag 42
    /// there.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class OCROperation_BeginRequest : pb::IMessage<OCROperation_BeginRequest>, pb::IBufferMessage
    {
        private static readonly pb::MessageParser<OCROperation_BeginRequest> _parser =
            new pb::MessageParser<OCROperation_BeginRequest>(() => new OCROperation_BeginRequest());

        private pb::UnknownFieldSet _unknownFields;
        public static pb::MessageParser<OCROperation_BeginRequest> Parser => _parser;

        public static pbr::MessageDescriptor Descriptor =>
            CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[163];

        pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

        public const int TypeFieldNumber = 1;
        private OCROperationType type_ = OCROperationType.None;

        public const int OptionsFieldNumber = 2;
        private OCROptions options_;

        /// <summary>
        /// Length-delimited nested message, so its tag is 26 = (3 &lt;&lt; 3) | 2.
        /// </summary>
        public const int ObjOrFileVerFieldNumber = 3;
        private ObjOrFileVer objOrFileVer_;

        public const int SourceFileExtensionFieldNumber = 4;
        private string sourceFileExtension_ = "";

        public const int PagesFieldNumber = 5;
        private OCRPageArray pages_;

        public OCROperation_BeginRequest()
        {
        }

        /// <summary>
        /// Deep copy that clones all three nested messages; the extension string is shared because
        /// strings are immutable.
        /// </summary>
        public OCROperation_BeginRequest(OCROperation_BeginRequest other) : this()
        {
            type_ = other.type_;
            options_ = other.options_ != null ? other.options_.Clone() : null;
            objOrFileVer_ = other.objOrFileVer_ != null ? other.objOrFileVer_.Clone() : null;
            sourceFileExtension_ = other.sourceFileExtension_;
            pages_ = other.pages_ != null ? other.pages_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        public OCROperation_BeginRequest Clone()
        {
            return new OCROperation_BeginRequest(this);
        }

        public OCROperationType Type
        {
            get => type_;
            set => type_ = value;
        }

        public OCROptions Options
        {
            get => options_;
            set => options_ = value;
        }

        public ObjOrFileVer ObjOrFileVer
        {
            get => objOrFileVer_;
            set => objOrFileVer_ = value;
        }

        public string SourceFileExtension
        {
            get => sourceFileExtension_;
            // Rejects null exactly as the other request does, keeping the Length checks below safe
            // to run unguarded.
            set => sourceFileExtension_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }

        public OCRPageArray Pages
        {
            get => pages_;
            set => pages_ = value;
        }

        public override bool Equals(object other)
        {
            return Equals(other as OCROperation_BeginRequest);
        }

        public bool Equals(OCROperation_BeginRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            if (Type != other.Type) return false;
            if (!Equals(Options, other.Options)) return false;
            if (!Equals(ObjOrFileVer, other.ObjOrFileVer)) return false;
            if (SourceFileExtension != other.SourceFileExtension) return false;
            if (!Equals(Pages, other.Pages)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Same XOR scheme as the upload request, skipping defaults so unset and default fields
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 1;
            if (Type != OCROperationType.None) hash ^= Type.GetHashCode();
            if (options_ != null) hash ^= Options.GetHashCode();
            if (objOrFileVer_ != null) hash ^= ObjOrFileVer.GetHashCode();
            if (SourceFileExtension.Length != 0) hash ^= SourceFileExtension.GetHashCode();
            if (pages_ != null) hash ^= Pages.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }

            return hash;
        }

        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Same order-by-field-number rule; ObjOrFileVer is written between Options and the
        /// extension to keep that order.
        /// </summary>
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            if (Type != OCROperationType.None)
            {
                output.WriteRawTag(8);
                output.WriteEnum((int)Type);
            }

            if (options_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(Options);
            }

            if (objOrFileVer_ != null)
            {
                output.WriteRawTag(26);
                output.WriteMessage(ObjOrFileVer);
            }

            if (SourceFileExtension.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(SourceFileExtension);
            }

            if (pages_ != null)
            {
                output.WriteRawTag(42);
                output.WriteMessage(Pages);
            }

            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// Same tag-byte rule as the other request; ComputeMessageSize includes the nested length
        /// prefix, so a 10-byte ObjOrFileVer adds 1 + 1 + 10 = 12.
        /// </summary>
        public int CalculateSize()
        {
            var size = 0;
            if (Type != OCROperationType.None)
            {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Type);
            }

            if (options_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Options);
            }

            if (objOrFileVer_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjOrFileVer);
            }

            if (SourceFileExtension.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(SourceFileExtension);
            }

            if (pages_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pages);
            }

            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }

            return size;
        }

        public void MergeFrom(OCROperation_BeginRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return;
            }

            if (other.Type != OCROperationType.None)
            {
                Type = other.Type;
            }

            if (other.options_ != null)
            {
                if (options_ == null)
                {
                    Options = new OCROptions();
                }

                Options.MergeFrom(other.Options);
            }

            // As with Options, a null nested message in other leaves this side's value untouched.
            if (other.objOrFileVer_ != null)
            {
                if (objOrFileVer_ == null)
                {
                    ObjOrFileVer = new ObjOrFileVer();
                }

                ObjOrFileVer.MergeFrom(other.ObjOrFileVer);
            }

            if (other.SourceFileExtension.Length != 0)
            {
                SourceFileExtension = other.SourceFileExtension;
            }

            if (other.pages_ != null)
            {
                if (pages_ == null)
                {
                    Pages = new OCRPageArray();
                }

                Pages.MergeFrom(other.Pages);
            }

            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        /// <summary>
        /// Follows the same loop and rules as the upload request parser, but with tags 26, 34 and
        /// 42 in place of that message's layout.
        /// </summary>
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4)
                {
                    // Abort on any end group tag.
                    return;
                }

                switch (tag)
                {
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                    {
                        Type = (OCROperationType)input.ReadEnum();
                        break;
                    }
                    case 18:
                    {
                        if (options_ == null)
                        {
                            Options = new OCROptions();
                        }

                        input.ReadMessage(Options);
                        break;
                    }
                    case 26:
                    {
                        if (objOrFileVer_ == null)
                        {
                            ObjOrFileVer = new ObjOrFileVer();
                        }

                        input.ReadMessage(ObjOrFileVer);
                        break;
                    }
                    // Here field 4 is a string with wire type 2, giving tag 34; in the upload
                    // request field 4 is the int64 size at tag 32, so the two messages cannot be
                    // parsed as each other.
                    case 34:
                    {
                        SourceFileExtension = input.ReadString();
                        break;
                    }
                    case 42:
                    {
                        // A second Pages occurrence merges into the first rather than replacing
                        // it.
                        if (pages_ == null)
                        {
                            Pages = new OCRPageArray();
                        }

                        input.ReadMessage(Pages);
                        break;
                    }
                }
            }
        }
    }

    #endregion
}

#endregion
