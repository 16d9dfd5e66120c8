/*
 * Defines three protocol buffer message types that read and write the binary wire format through
 * Google.Protobuf. PropertyDefDecl holds five optional nested messages, a repeated list of
 * translation entries and one string. SimpleACL holds a repeated list of SimpleACLComponent
 * entries, and SimpleACLArray holds a repeated list of SimpleACL, so parsing an array goes through
 * SimpleACL's parser, which in turn parses each component. In every type, Parser and
 * MergeFrom(CodedInputStream) lead to InternalMergeFrom, which dispatches on the wire tag, and
 * WriteTo leads to InternalWriteTo. CalculateSize must count exactly the bytes InternalWriteTo
 * emits. Tags that no case matches are kept in _unknownFields and written back after the known
 * fields, so a read-then-write cycle keeps them.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using CyviRel;
using System;
using System.Diagnostics;
using pb = global::Google.Protobuf;

namespace CyviRel
{
    /// <summary>
    /// Message with fields numbered 1 to 7: PdAdmin, Icon, Translations, AutomaticNumberingCode,
    /// CalcWithVbscript, ValidationCode and UnknownJson. All of them are length-delimited on the
    /// wire. A nested message left null, an empty Translations list and an empty UnknownJson are
    /// all treated as absent when the message is written, sized, hashed or merged.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class PropertyDefDecl : IMessage<PropertyDefDecl>, IMessage, IEquatable<PropertyDefDecl>, IDeepCloneable<PropertyDefDecl>, IBufferMessage
    {
        /// <summary>
        /// Holds fields read from input whose tag matches no case in InternalMergeFrom. It stays
        /// null until the first such field arrives, and the hash, size and write code each check
        /// for null before using it.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        /// <summary>
        /// Public field-number constants. The wire tags used below are the field number shifted
        /// left three bits, ORed with wire type 2 (length-delimited), so field 1 becomes 1*8+2 =
        /// 10. The switch cases and WriteRawTag calls use literal tags, so changing a constant here
        /// does not change what is read or written.
        /// </summary>
        public const int PdAdminFieldNumber = 1;

        /// <summary>
        /// Backing field for field 1. Null means the field is absent: writing skips it, and both
        /// merge paths create an empty PropertyDefAdmin before merging into it.
        /// </summary>
        private PropertyDefAdmin pdAdmin_;

        public const int IconFieldNumber = 2;

        private MetadataStructureResourceRef icon_;

        public const int TranslationsFieldNumber = 3;
        /// <summary>
        /// Codec for field 3, using tag 26 (3*8+2). It writes this tag before every element, so
        /// each translation is its own length-delimited record on the wire. The value must match
        /// case 26 in InternalMergeFrom.
        /// </summary>
        private static readonly FieldCodec<ElementTranslationsDecl> _repeated_translations_codec = FieldCodec.ForMessage(26u, ElementTranslationsDecl.Parser);

        /// <summary>
        /// Shared parser whose factory returns an empty instance. The parser then merges the input
        /// into that instance.
        /// </summary>
        private static readonly MessageParser<PropertyDefDecl> _parser = new MessageParser<PropertyDefDecl>(() => new PropertyDefDecl());

        public const int AutomaticNumberingCodeFieldNumber = 4;

        private MetadataStructureResourceRef automaticNumberingCode_;

        public const int CalcWithVbscriptFieldNumber = 5;

        private MetadataStructureResourceRef calcWithVbscript_;

        public const int ValidationCodeFieldNumber = 6;

        private MetadataStructureResourceRef validationCode_;

        /// <summary>
        /// Field 7 is the string UnknownJson. Its tag is 7*8+2 = 58.
        /// </summary>
        public const int UnknownJsonFieldNumber = 7;


        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<PropertyDefDecl> Parser
        {
            get
            {
                return _parser;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get
            {
                // Looks this message up by its fixed position 366 in the shared file descriptor's
                // message list. The position must match this type's place in that list, or
                // reflection and JSON formatting will describe another message.
                return MfilesStructsGeneratedReflection.Descriptor.MessageTypes[366];
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        /// <summary>
        /// Readonly and never null, so callers change the list through Translations instead of
        /// replacing it. Only the copy constructor assigns it a second time.
        /// </summary>
        private readonly RepeatedField<ElementTranslationsDecl> translations_ = new RepeatedField<ElementTranslationsDecl>();

        /// <summary>
        /// Defaults to the empty string. Writing, sizing and hashing treat the empty string as
        /// absent, so after a round trip an empty value cannot be told apart from one that was
        /// never set.
        /// </summary>
        private string unknownJson_ = "";


        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PropertyDefDecl()
        {
        }

        /// <summary>
        /// Builds a deep copy. Each non-null nested message is cloned and the translation list is
        /// cloned, so editing the copy's PdAdmin or Translations leaves the source unchanged. The
        /// string is immutable, so sharing it is enough.
        /// </summary>
        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PropertyDefDecl(PropertyDefDecl other)
        : this()
        {
            pdAdmin_ = ((other.pdAdmin_ != null) ? other.pdAdmin_.Clone() : null);
            icon_ = ((other.icon_ != null) ? other.icon_.Clone() : null);
            translations_ = other.translations_.Clone();
            automaticNumberingCode_ = ((other.automaticNumberingCode_ != null) ? other.automaticNumberingCode_.Clone() : null);
            calcWithVbscript_ = ((other.calcWithVbscript_ != null) ? other.calcWithVbscript_.Clone() : null);
            validationCode_ = ((other.validationCode_ != null) ? other.validationCode_.Clone() : null);
            unknownJson_ = other.unknownJson_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PropertyDefDecl Clone()
        {
            // Delegates to the copy constructor, so the result is a deep copy.
            return new PropertyDefDecl(this);
        }

        /// <summary>
        /// The setter takes null without a check, which clears field 1. This differs from
        /// UnknownJson, which rejects null.
        /// </summary>
        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PropertyDefAdmin PdAdmin
        {
            get
            {
                return pdAdmin_;
            }
            set
            {
                pdAdmin_ = value;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public MetadataStructureResourceRef Icon
        {
            get
            {
                return icon_;
            }
            set
            {
                icon_ = value;
            }
        }

        /// <summary>
        /// Has a getter only. Callers add, remove or clear entries on the returned list, which is
        /// the same instance this message serializes.
        /// </summary>
        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RepeatedField<ElementTranslationsDecl> Translations
        {
            get
            {
                return translations_;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public MetadataStructureResourceRef AutomaticNumberingCode
        {
            get
            {
                return automaticNumberingCode_;
            }
            set
            {
                automaticNumberingCode_ = value;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public MetadataStructureResourceRef CalcWithVbscript
        {
            get
            {
                return calcWithVbscript_;
            }
            set
            {
                calcWithVbscript_ = value;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public MetadataStructureResourceRef ValidationCode
        {
            get
            {
                return validationCode_;
            }
            set
            {
                validationCode_ = value;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string UnknownJson
        {
            get
            {
                return unknownJson_;
            }
            set
            {
                // CheckNotNull throws ArgumentNullException on null. To clear the field, assign
                // the empty string instead.
                unknownJson_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as PropertyDefDecl);
        }

        /// <summary>
        /// Compares field by field and returns false at the first difference. object.Equals treats
        /// two nulls as equal and null against a set value as unequal. The repeated field compares
        /// its elements in order, so the same translations in a different order make the messages
        /// unequal.
        /// </summary>
        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(PropertyDefDecl other)
        {
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(other, this))
            {
                return true;
            }
            if (!object.Equals(PdAdmin, other.PdAdmin))
            {
                return false;
            }
            if (!object.Equals(Icon, other.Icon))
            {
                return false;
            }
            if (!translations_.Equals(other.translations_))
            {
                return false;
            }
            if (!object.Equals(AutomaticNumberingCode, other.AutomaticNumberingCode))
            {
                return false;
            }
            if (!object.Equals(CalcWithVbscript, other.CalcWithVbscript))
            {
                return false;
            }
            if (!object.Equals(ValidationCode, other.ValidationCode))
            {
                return false;
            }
            if (UnknownJson != other.UnknownJson)
            {
                return false;
            }
            // Unknown fields take part in the comparison. Two messages with identical known fields
            // but different unrecognized input are therefore unequal.
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in the hash of each present field. Absent messages and an empty
            // UnknownJson are skipped, which matches Equals treating them as default.
            // translations_ is always mixed in because the list is never null.
            int num = 1;
            if (pdAdmin_ != null)
            {
                num ^= PdAdmin.GetHashCode();
            }
            if (icon_ != null)
            {
                num ^= Icon.GetHashCode();
            }
            num ^= translations_.GetHashCode();
            if (automaticNumberingCode_ != null)
            {
                num ^= AutomaticNumberingCode.GetHashCode();
            }
            if (calcWithVbscript_ != null)
            {
                num ^= CalcWithVbscript.GetHashCode();
            }
            if (validationCode_ != null)
            {
                num ^= ValidationCode.GetHashCode();
            }
            if (UnknownJson.Length != 0)
            {
                num ^= UnknownJson.GetHashCode();
            }
            if (_unknownFields != null)
            {
                num ^= _unknownFields.GetHashCode();
            }
            return num;
        }


        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            // Returns the JSON form produced by JsonFormatter's diagnostic output, which
            // DebuggerDisplay on the class also uses.
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // WriteRawMessage calls back into InternalWriteTo through the IBufferMessage
            // interface.
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // Writes the fields in field-number order 1 to 7, each as its tag followed by the
            // length-prefixed body. Null messages and an empty string are left out entirely.
            // Unknown fields are written last.
            if (pdAdmin_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(PdAdmin);
            }
            if (icon_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(Icon);
            }
            // Writes one tag-plus-body record per element and nothing when the list is empty.
            translations_.WriteTo(ref output, _repeated_translations_codec);
            if (automaticNumberingCode_ != null)
            {
                output.WriteRawTag(34);
                output.WriteMessage(AutomaticNumberingCode);
            }
            if (calcWithVbscript_ != null)
            {
                output.WriteRawTag(42);
                output.WriteMessage(CalcWithVbscript);
            }
            if (validationCode_ != null)
            {
                output.WriteRawTag(50);
                output.WriteMessage(ValidationCode);
            }
            if (UnknownJson.Length != 0)
            {
                output.WriteRawTag(58);
                output.WriteString(UnknownJson);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            // Mirrors InternalWriteTo step by step. The 1 added per field is the one-byte tag,
            // because tags up to 127 fit in a single varint byte. For example, an Icon whose body
            // is 5 bytes gives ComputeMessageSize = 1 length byte + 5 = 6, plus the tag for a
            // total of 7.
            int num = 0;
            if (pdAdmin_ != null)
            {
                num += 1 + CodedOutputStream.ComputeMessageSize(PdAdmin);
            }
            if (icon_ != null)
            {
                num += 1 + CodedOutputStream.ComputeMessageSize(Icon);
            }
            // The codec counts the tag, the length prefix and the body of every element.
            num += translations_.CalculateSize(_repeated_translations_codec);
            if (automaticNumberingCode_ != null)
            {
                num += 1 + CodedOutputStream.ComputeMessageSize(AutomaticNumberingCode);
            }
            if (calcWithVbscript_ != null)
            {
                num += 1 + CodedOutputStream.ComputeMessageSize(CalcWithVbscript);
            }
            if (validationCode_ != null)
            {
                num += 1 + CodedOutputStream.ComputeMessageSize(ValidationCode);
            }
            if (UnknownJson.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(UnknownJson);
            }
            if (_unknownFields != null)
            {
                num += _unknownFields.CalculateSize();
            }
            return num;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(PropertyDefDecl other)
        {
            // A null argument is ignored. Nested messages present in other are merged into this
            // instance's messages, creating an empty one first when this side is null. Lists are
            // appended, and the string is replaced only when other's value is non-empty.
            if (other == null)
            {
                return;
            }
            if (other.pdAdmin_ != null)
            {
                if (pdAdmin_ == null)
                {
                    PdAdmin = new PropertyDefAdmin();
                }
                PdAdmin.MergeFrom(other.PdAdmin);
            }
            if (other.icon_ != null)
            {
                if (icon_ == null)
                {
                    Icon = new MetadataStructureResourceRef();
                }
                Icon.MergeFrom(other.Icon);
            }
            // Appends without removing duplicates. If this message holds 2 translations and other
            // holds 3, the result holds 5.
            translations_.Add(other.translations_);
            if (other.automaticNumberingCode_ != null)
            {
                if (automaticNumberingCode_ == null)
                {
                    AutomaticNumberingCode = new MetadataStructureResourceRef();
                }
                AutomaticNumberingCode.MergeFrom(other.AutomaticNumberingCode);
            }
            if (other.calcWithVbscript_ != null)
            {
                if (calcWithVbscript_ == null)
                {
                    CalcWithVbscript = new MetadataStructureResourceRef();
                }
                CalcWithVbscript.MergeFrom(other.CalcWithVbscript);
            }
            if (other.validationCode_ != null)
            {
                if (validationCode_ == null)
                {
                    ValidationCode = new MetadataStructureResourceRef();
                }
                ValidationCode.MergeFrom(other.ValidationCode);
            }
            // An empty UnknownJson in other leaves this instance's value in place, so a merge can
            // never clear the string.
            if (other.UnknownJson.Length != 0)
            {
                UnknownJson = other.UnknownJson;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            // ReadRawMessage runs InternalMergeFrom. Existing values are not cleared first, so
            // reading into a populated instance merges with what is already there.
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint num;
            // ReadTag returns 0 at the end of the input, which ends the loop.
            while ((num = input.ReadTag()) != 0)
            {
                // Wire type 4 marks the end of a group. Reading that tag stops parsing of this
                // message and returns control to the enclosing reader.
                if ((num & 7u) != 4)
                {
                    switch (num)
                    {
                        case 10u:
                            // A new instance is created only when the field is null. A second
                            // occurrence of tag 10 therefore merges into the first instead of
                            // replacing it.
                            if (pdAdmin_ == null)
                            {
                                PdAdmin = new PropertyDefAdmin();
                            }
                            input.ReadMessage(PdAdmin);
                            continue;
                        case 18u:
                            if (icon_ == null)
                            {
                                Icon = new MetadataStructureResourceRef();
                            }
                            input.ReadMessage(Icon);
                            continue;
                        case 26u:
                            // Appends one element for each occurrence of tag 26 in the input.
                            translations_.AddEntriesFrom(ref input, _repeated_translations_codec);
                            continue;
                        case 34u:
                            if (automaticNumberingCode_ == null)
                            {
                                AutomaticNumberingCode = new MetadataStructureResourceRef();
                            }
                            input.ReadMessage(AutomaticNumberingCode);
                            continue;
                        case 42u:
                            if (calcWithVbscript_ == null)
                            {
                                CalcWithVbscript = new MetadataStructureResourceRef();
                            }
                            input.ReadMessage(CalcWithVbscript);
                            continue;
                        case 50u:
                            if (validationCode_ == null)
                            {
                                ValidationCode = new MetadataStructureResourceRef();
                            }
                            input.ReadMessage(ValidationCode);
                            continue;
                        case 58u:
                            // A later occurrence overwrites an earlier one. The assignment goes
                            // through the setter's null check.
                            UnknownJson = input.ReadString();
                            continue;
                    }
                    // Tags no case matches are kept here rather than dropped. This includes known
                    // field numbers arriving with another wire type, such as tag 8 (field 1 as a
                    // varint, 1*8+0).
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    continue;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Message whose only field is field 1, a repeated list of SimpleACLComponent entries.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class SimpleACL : IMessage<SimpleACL>, IMessage, IEquatable<SimpleACL>, IDeepCloneable<SimpleACL>, IBufferMessage
    {
        private UnknownFieldSet _unknownFields;

        public const int ValueFieldNumber = 1;

        /// <summary>
        /// Uses tag 10 (1*8+2) for every element. The value must match the single tag check in
        /// InternalMergeFrom.
        /// </summary>
        private static readonly FieldCodec<SimpleACLComponent> _repeated_value_codec = FieldCodec.ForMessage(10u, SimpleACLComponent.Parser);

        private static readonly MessageParser<SimpleACL> _parser = new MessageParser<SimpleACL>(() => new SimpleACL());

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<SimpleACL> Parser
        {
            get
            {
                return _parser;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get
            {
                // Looks this message up by position 452 in the shared descriptor's message list.
                return MfilesStructsGeneratedReflection.Descriptor.MessageTypes[452];
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        /// <summary>
        /// Readonly and never null. Callers change the list through Value instead of replacing it.
        /// </summary>
        private readonly RepeatedField<SimpleACLComponent> value_ = new RepeatedField<SimpleACLComponent>();

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SimpleACL()
        {
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SimpleACL(SimpleACL other)
        : this()
        {
            // The cloned list means changes to the copy's entries do not reach the source.
            value_ = other.value_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SimpleACL Clone()
        {
            return new SimpleACL(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RepeatedField<SimpleACLComponent> Value
        {
            get
            {
                return value_;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as SimpleACL);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(SimpleACL other)
        {
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(other, this))
            {
                return true;
            }
            // Elements are compared in order, so the same components in another order make the
            // messages unequal.
            if (!value_.Equals(other.value_))
            {
                return false;
            }
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int num = 1;
            // The list is always mixed into the hash, even when it is empty, which is consistent
            // with Equals.
            num ^= value_.GetHashCode();
            if (_unknownFields != null)
            {
                num ^= _unknownFields.GetHashCode();
            }
            return num;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // An empty list writes nothing, so an empty SimpleACL with no unknown fields
            // serializes to zero bytes.
            value_.WriteTo(ref output, _repeated_value_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int num = 0;
            // Sums the tag, length prefix and body of each element, matching what InternalWriteTo
            // writes.
            num += value_.CalculateSize(_repeated_value_codec);
            if (_unknownFields != null)
            {
                num += _unknownFields.CalculateSize();
            }
            return num;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(SimpleACL other)
        {
            if (other == null)
            {
                return;
            }
            // Appends other's components after the existing ones. Components are not matched up or
            // merged pairwise.
            value_.Add(other.value_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                if ((num & 7u) != 4)
                {
                    // Only tag 10 is read as a component. Any other tag, including field 1 with a
                    // non-length-delimited wire type, is kept as an unknown field.
                    if (num != 10)
                    {
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    }
                    else
                    {
                        value_.AddEntriesFrom(ref input, _repeated_value_codec);
                    }
                    continue;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Message whose only field is field 1, a repeated list of SimpleACL. Each element is a nested
    /// length-delimited record containing its own list of components.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class SimpleACLArray : IMessage<SimpleACLArray>, IMessage, IEquatable<SimpleACLArray>, IDeepCloneable<SimpleACLArray>, IBufferMessage
    {
        private UnknownFieldSet _unknownFields;

        public const int ValueFieldNumber = 1;

        /// <summary>
        /// Parses each element with SimpleACL.Parser into a fresh SimpleACL instance, so that
        /// element's components are read by SimpleACL's own InternalMergeFrom.
        /// </summary>
        private static readonly FieldCodec<SimpleACL> _repeated_value_codec = FieldCodec.ForMessage(10u, SimpleACL.Parser);

        private static readonly MessageParser<SimpleACLArray> _parser = new MessageParser<SimpleACLArray>(() => new SimpleACLArray());

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<SimpleACLArray> Parser
        {
            get
            {
                return _parser;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get
            {
                // Looks this message up by position 453 in the shared descriptor's message list.
                return MfilesStructsGeneratedReflection.Descriptor.MessageTypes[453];
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        /// <summary>
        /// Readonly and never null. Callers change the list through Value.
        /// </summary>
        private readonly RepeatedField<SimpleACL> value_ = new RepeatedField<SimpleACL>();

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SimpleACLArray()
        {
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SimpleACLArray(SimpleACLArray other)
        : this()
        {
            // Cloning the list keeps the copy's elements separate from the source's.
            value_ = other.value_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public SimpleACLArray Clone()
        {
            return new SimpleACLArray(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RepeatedField<SimpleACL> Value
        {
            get
            {
                return value_;
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as SimpleACLArray);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(SimpleACLArray other)
        {
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(other, this))
            {
                return true;
            }
            // Compares the SimpleACL elements in order, each through SimpleACL.Equals.
            if (!value_.Equals(other.value_))
            {
                return false;
            }
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int num = 1;
            num ^= value_.GetHashCode();
            if (_unknownFields != null)
            {
                num ^= _unknownFields.GetHashCode();
            }
            return num;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // Writes one tag-10 record per SimpleACL. An empty list writes nothing.
            value_.WriteTo(ref output, _repeated_value_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int num = 0;
            // Each element's size covers its tag, its length prefix and its own nested components.
            num += value_.CalculateSize(_repeated_value_codec);
            if (_unknownFields != null)
            {
                num += _unknownFields.CalculateSize();
            }
            return num;
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(SimpleACLArray other)
        {
            if (other == null)
            {
                return;
            }
            // Appends other's SimpleACL elements after the existing ones. Elements at the same
            // index are not merged with each other.
            value_.Add(other.value_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                if ((num & 7u) != 4)
                {
                    // Only tag 10 is read as an element. Every other tag is kept as an unknown
                    // field, so it is written back out.
                    if (num != 10)
                    {
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    }
                    else
                    {
                        value_.AddEntriesFrom(ref input, _repeated_value_codec);
                    }
                    continue;
                }
                break;
            }
        }
    }

}
