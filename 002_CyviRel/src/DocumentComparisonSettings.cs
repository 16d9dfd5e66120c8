/*
 * Holds the document comparison settings as a protocol buffer message: one flag and six strings
 * that callers read and write through properties, and that move to and from the binary wire format
 * through WriteTo, CalculateSize and MergeFrom. Setters reject null, so every string is at least
 * empty, and the Length tests in hashing, sizing, writing and merging rely on that. Values equal
 * to the defaults (false or "") are neither written nor merged, so an unset field and a default
 * field look the same. Tags this class does not handle are kept in an unknown field set and
 * written back out, so a round trip does not drop them.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;

namespace CyviRel
{
    /// <summary>
    /// Class representing the document comparison settings.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class DocumentComparisonSettings : IMessage<DocumentComparisonSettings>, IMessage, IEquatable<DocumentComparisonSettings>, IDeepCloneable<DocumentComparisonSettings>, IBufferMessage
    {
        /// <summary>
        /// These are the field numbers of the schema. Each wire tag below is this number shifted
        /// left by three bits, with the wire type in the low three bits; for example, field 2 with
        /// length-delimited type 2 gives (2 &lt;&lt; 3) | 2 = 18.
        /// </summary>
        public const int EnabledFieldNumber = 1;
        public const int CompareServerUriFieldNumber = 2;
        public const int CompareServerClientIdFieldNumber = 3;
        public const int CompareServerClientSecretFieldNumber = 4;
        public const int CompareServerApiKeyFieldNumber = 5;
        public const int SerialNumberFieldNumber = 6;
        public const int CloudManagementApiServerGuidFieldNumber = 7;

        /// <summary>
        /// One parser is shared by the whole type; its factory builds an empty instance, which
        /// parsing then fills through MergeFrom.
        /// </summary>
        private static readonly MessageParser<DocumentComparisonSettings> _parser =
            new MessageParser<DocumentComparisonSettings>(() => new DocumentComparisonSettings());

        /// <summary>
        /// Holds fields read from input whose tags this class does not handle. It stays null until
        /// one is met, and it is carried along by cloning, equality, hashing, sizing and writing.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        private bool enabled_;
        /// <summary>
        /// String fields start as "" rather than null, so the not-null rule that the setters
        /// enforce holds from construction onward.
        /// </summary>
        private string compareServerUri_ = "";
        private string compareServerClientId_ = "";
        private string compareServerClientSecret_ = "";
        private string compareServerApiKey_ = "";
        private string serialNumber_ = "";
        private string cloudManagementApiServerGuid_ = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        public DocumentComparisonSettings()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="other">The settings to copy</param>
        public DocumentComparisonSettings(DocumentComparisonSettings other) : this()
        {
            // Strings are immutable in .NET, so sharing the references gives the copy its own
            // values.
            this.enabled_ = other.enabled_;
            this.compareServerUri_ = other.compareServerUri_;
            this.compareServerClientId_ = other.compareServerClientId_;
            this.compareServerClientSecret_ = other.compareServerClientSecret_;
            this.compareServerApiKey_ = other.compareServerApiKey_;
            this.serialNumber_ = other.serialNumber_;
            this.cloudManagementApiServerGuid_ = other.cloudManagementApiServerGuid_;
            // The unknown field set is cloned rather than shared, so the two instances do not hold
            // the same set object.
            this._unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Gets the parser of the message.
        /// </summary>
        public static MessageParser<DocumentComparisonSettings> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// Gets the descriptor of the message.
        /// </summary>
        public static MessageDescriptor Descriptor
        {
            // The descriptor is looked up by position in the reflection descriptor's message type
            // list, so this index has to match where this message sits in that list.
            get { return CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[135]; }
        }

        /// <summary>
        /// This explicit interface member forwards to the static Descriptor, so code that holds
        /// only an IMessage can still reach the schema.
        /// </summary>
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        /// <summary>
        /// Gets or sets whether the comparison is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return this.enabled_; }
            set { this.enabled_ = value; }
        }

        /// <summary>
        /// Gets or sets the address of the compare server.
        /// </summary>
        public string CompareServerUri
        {
            get { return this.compareServerUri_; }
            // CheckNotNull throws ArgumentNullException for null and otherwise returns the value.
            // To clear the field, assign "" instead of null.
            set { this.compareServerUri_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// Gets or sets the client id at the compare server.
        /// </summary>
        public string CompareServerClientId
        {
            get { return this.compareServerClientId_; }
            set { this.compareServerClientId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// Gets or sets the client secret at the compare server.
        /// </summary>
        public string CompareServerClientSecret
        {
            get { return this.compareServerClientSecret_; }
            set { this.compareServerClientSecret_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// Gets or sets the API key of the compare server.
        /// </summary>
        public string CompareServerApiKey
        {
            get { return this.compareServerApiKey_; }
            set { this.compareServerApiKey_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        public string SerialNumber
        {
            get { return this.serialNumber_; }
            set { this.serialNumber_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// Gets or sets the GUID of the cloud management API server.
        /// </summary>
        public string CloudManagementApiServerGuid
        {
            get { return this.cloudManagementApiServerGuid_; }
            set { this.cloudManagementApiServerGuid_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// Creates a deep copy of the settings.
        /// </summary>
        /// <returns> the new settings instance </returns>
        public DocumentComparisonSettings Clone()
        {
            return new DocumentComparisonSettings(this);
        }

        public override bool Equals(object other)
        {
            // The as cast yields null for an object of any other type, and the typed overload
            // turns that null into false.
            return this.Equals(other as DocumentComparisonSettings);
        }

        /// <summary>
        /// Two instances are equal only when the flag, all six strings (compared by ordinal value)
        /// and the unknown fields all match. The cheap reference check runs before any field is
        /// compared.
        /// </summary>
        public bool Equals(DocumentComparisonSettings other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(other, this))
                return true;
            if (this.Enabled != other.Enabled)
                return false;
            if (this.CompareServerUri != other.CompareServerUri)
                return false;
            if (this.CompareServerClientId != other.CompareServerClientId)
                return false;
            if (this.CompareServerClientSecret != other.CompareServerClientSecret)
                return false;
            if (this.CompareServerApiKey != other.CompareServerApiKey)
                return false;
            if (this.SerialNumber != other.SerialNumber)
                return false;
            if (this.CloudManagementApiServerGuid != other.CloudManagementApiServerGuid)
                return false;
            // The static object.Equals returns true when both sets are null and false when only
            // one is, and only then calls the set's own Equals.
            return Equals(this._unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            // Starts at 1 and XORs in the hash of each non-default field and of the unknown
            // fields. For example, with only Enabled true, true.GetHashCode() is 1, so the result
            // is 1 ^ 1 = 0.
            int hash = 1;
            if (this.Enabled)
                hash ^= this.Enabled.GetHashCode();
            if (this.CompareServerUri.Length != 0)
                hash ^= this.CompareServerUri.GetHashCode();
            if (this.CompareServerClientId.Length != 0)
                hash ^= this.CompareServerClientId.GetHashCode();
            if (this.CompareServerClientSecret.Length != 0)
                hash ^= this.CompareServerClientSecret.GetHashCode();
            if (this.CompareServerApiKey.Length != 0)
                hash ^= this.CompareServerApiKey.GetHashCode();
            if (this.SerialNumber.Length != 0)
                hash ^= this.SerialNumber.GetHashCode();
            if (this.CloudManagementApiServerGuid.Length != 0)
                hash ^= this.CloudManagementApiServerGuid.GetHashCode();
            if (this._unknownFields != null)
                hash ^= this._unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            // Renders the message as JSON for diagnostics; the DebuggerDisplay attribute on the
            // class shows this same text.
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            // Hands off to the buffer-based writer, which ends in InternalWriteTo below.
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Writes each non-default field as its tag followed by its value, in field-number order,
        /// then appends any unknown fields unchanged. The tag bytes here must stay in step with the
        /// cases in InternalMergeFrom and with the sizes counted in CalculateSize.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (this.Enabled)
            {
                // Tag 8 is field 1 with varint wire type 0: (1 << 3) | 0.
                output.WriteRawTag(8);
                output.WriteBool(this.Enabled);
            }
            if (this.CompareServerUri.Length != 0)
            {
                // Tag 18 is field 2 with length-delimited wire type 2; the string follows as a
                // varint byte length and then its UTF-8 bytes. Tags 26 to 58 below follow the same
                // pattern for fields 3 to 7.
                output.WriteRawTag(18);
                output.WriteString(this.CompareServerUri);
            }
            if (this.CompareServerClientId.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(this.CompareServerClientId);
            }
            if (this.CompareServerClientSecret.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(this.CompareServerClientSecret);
            }
            if (this.CompareServerApiKey.Length != 0)
            {
                output.WriteRawTag(42);
                output.WriteString(this.CompareServerApiKey);
            }
            if (this.SerialNumber.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(this.SerialNumber);
            }
            if (this.CloudManagementApiServerGuid.Length != 0)
            {
                output.WriteRawTag(58);
                output.WriteString(this.CloudManagementApiServerGuid);
            }
            if (this._unknownFields != null)
                this._unknownFields.WriteTo(ref output);
        }

        /// <summary>
        /// Must predict exactly the bytes that InternalWriteTo emits, field by field and under the
        /// same conditions.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            // Enabled takes two bytes: one tag byte and one varint byte holding true.
            if (this.Enabled)
                size += 2;
            // One tag byte plus the string size. For "abc", ComputeStringSize gives 1 length byte
            // plus 3 UTF-8 bytes, so the field adds 5 in all.
            if (this.CompareServerUri.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(this.CompareServerUri);
            if (this.CompareServerClientId.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(this.CompareServerClientId);
            if (this.CompareServerClientSecret.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(this.CompareServerClientSecret);
            if (this.CompareServerApiKey.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(this.CompareServerApiKey);
            if (this.SerialNumber.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(this.SerialNumber);
            if (this.CloudManagementApiServerGuid.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(this.CloudManagementApiServerGuid);
            if (this._unknownFields != null)
                size += this._unknownFields.CalculateSize();
            return size;
        }

        /// <summary>
        /// Copies only the other instance's non-default values, so a merge can set the flag or fill
        /// a string but never reset one. If this.Enabled is true and other.Enabled is false, it
        /// stays true. A null other is ignored.
        /// </summary>
        public void MergeFrom(DocumentComparisonSettings other)
        {
            if (other == null)
                return;
            if (other.Enabled)
                this.Enabled = other.Enabled;
            if (other.CompareServerUri.Length != 0)
                this.CompareServerUri = other.CompareServerUri;
            if (other.CompareServerClientId.Length != 0)
                this.CompareServerClientId = other.CompareServerClientId;
            if (other.CompareServerClientSecret.Length != 0)
                this.CompareServerClientSecret = other.CompareServerClientSecret;
            if (other.CompareServerApiKey.Length != 0)
                this.CompareServerApiKey = other.CompareServerApiKey;
            if (other.SerialNumber.Length != 0)
                this.SerialNumber = other.SerialNumber;
            if (other.CloudManagementApiServerGuid.Length != 0)
                this.CloudManagementApiServerGuid = other.CloudManagementApiServerGuid;
            // The unknown fields of both instances are combined rather than replaced.
            this._unknownFields = UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Reads through the buffer-based path, which calls InternalMergeFrom below; a field
            // already set is overwritten by any value read for it.
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            // Reads tags until ReadTag returns 0, which marks the end of the input or of the
            // current length limit.
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Wire type 4 is an end-group marker. Returning here leaves it for the caller that
                // is reading this message as a group.
                if ((tag & 7) == 4)
                    return;

                // Each known tag sets its property, so when a field appears more than once on the
                // wire, the last value wins. Any other tag, including a known field number with an
                // unexpected wire type, falls through to the unknown field set.
                switch (tag)
                {
                    case 8:
                        this.Enabled = input.ReadBool();
                        break;
                    case 18:
                        this.CompareServerUri = input.ReadString();
                        break;
                    case 26:
                        this.CompareServerClientId = input.ReadString();
                        break;
                    case 34:
                        this.CompareServerClientSecret = input.ReadString();
                        break;
                    case 42:
                        this.CompareServerApiKey = input.ReadString();
                        break;
                    case 50:
                        this.SerialNumber = input.ReadString();
                        break;
                    case 58:
                        this.CloudManagementApiServerGuid = input.ReadString();
                        break;
                    default:
                        // The field is merged into _unknownFields so that WriteTo can write it
                        // back out.
                        this._unknownFields = UnknownFieldSet.MergeFieldFrom(this._unknownFields, ref input);
                        break;
                }
            }
        }
    }
}
