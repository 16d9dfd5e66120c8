/*
 * Implements a protobuf message that holds one repeated int32 field, ViewIds, as field 1, together
 * with the parse, write, size, merge, equality and clone logic that the Google.Protobuf runtime
 * calls through IMessage and IBufferMessage. WriteTo and MergeFrom(CodedInputStream) hand the
 * stream to the runtime, which calls back into InternalWriteTo and InternalMergeFrom. Fields the
 * message does not know are kept in _unknownFields, so they survive a parse-and-write round trip.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace CyviRel
{
    [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class WorkspaceSettings : IMessage<WorkspaceSettings>, IEquatable<WorkspaceSettings>, IDeepCloneable<WorkspaceSettings>, IBufferMessage
    {
        private static readonly MessageParser<WorkspaceSettings> _parser = new MessageParser<WorkspaceSettings>(() => new WorkspaceSettings());

        private UnknownFieldSet _unknownFields;

        public static MessageParser<WorkspaceSettings> Parser => _parser;

        /// <summary>
        /// The descriptor is looked up by its position in the shared MessageTypes list, so the
        /// index must match this message's place there.
        /// </summary>
        public static MessageDescriptor Descriptor => CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[740];

        MessageDescriptor IMessage.Descriptor => Descriptor;

        public WorkspaceSettings()
        {
        }

        /// <summary>
        /// Both the list and the unknown fields are cloned, so changes to the copy do not reach the
        /// original.
        /// </summary>
        public WorkspaceSettings(WorkspaceSettings other) : this()
        {
            viewIds_ = other.viewIds_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public WorkspaceSettings Clone()
        {
            return new WorkspaceSettings(this);
        }

        public const int ViewIdsFieldNumber = 1;
        /// <summary>
        /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), so the values are written packed
        /// into a single length-delimited block.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_viewIds_codec = FieldCodec.ForInt32(10);
        private readonly RepeatedField<int> viewIds_ = new RepeatedField<int>();

        public RepeatedField<int> ViewIds => viewIds_;

        public override bool Equals(object other)
        {
            return Equals(other as WorkspaceSettings);
        }

        public bool Equals(WorkspaceSettings other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(other, this))
                return true;
            // RepeatedField equality compares the elements one by one, in order.
            if (!viewIds_.Equals(other.viewIds_))
                return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            hash ^= viewIds_.GetHashCode();
            if (_unknownFields != null)
                hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            viewIds_.WriteTo(ref output, _repeated_viewIds_codec);
            if (_unknownFields != null)
                _unknownFields.WriteTo(ref output);
        }

        public int CalculateSize()
        {
            int size = 0;
            size += viewIds_.CalculateSize(_repeated_viewIds_codec);
            if (_unknownFields != null)
                size += _unknownFields.CalculateSize();
            return size;
        }

        public void MergeFrom(WorkspaceSettings other)
        {
            if (other == null)
                return;
            // Merging appends rather than replaces: merging [1,2] into [3] gives [3,1,2].
            viewIds_.Add(other.viewIds_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Wire type 4 ends a group; returning here lets this message be read as the body
                // of a group.
                if ((tag & 7) == 4)
                    return;

                switch (tag)
                {
                    // Tag 8 is field 1 as a single varint and tag 10 is the packed form. Protobuf
                    // parsers must accept both, and AddEntriesFrom reads either.
                    case 8:
                    case 10:
                        viewIds_.AddEntriesFrom(ref input, _repeated_viewIds_codec);
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }
}
