using System;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace CyviRel
{
    /// <summary>
    /// Specifies which object-level permission one a user group may have.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class ObjectAccess : IMessage<ObjectAccess>, IMessage, IEquatable<ObjectAccess>, IDeepCloneable<ObjectAccess>, IBufferMessage
    {
        private static readonly MessageParser<ObjectAccess> _parser = new MessageParser<ObjectAccess>(() => new ObjectAccess());
        private UnknownFieldSet _unknownFields;

        public const int AllFieldNumber = 1;
        private bool all_;
        public const int ReadFieldNumber = 2;
        private bool read_;
        public const int EditFieldNumber = 3;
        private bool edit_;
        public const int ChangePermissionsFieldNumber = 4;
        private bool changePermissions_;
        public const int DeleteObjectFieldNumber = 5;
        private bool deleteObject_;
        public const int AttachObjectsFieldNumber = 6;
        private bool attachObjects_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<ObjectAccess> Parser
        {
            get { return _parser; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[23]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        #region Constructor(s)
        /// <summary>
        /// Constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ObjectAccess()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="other">The instance whose field values are copied.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ObjectAccess(ObjectAccess other) : this()
        {
            all_ = other.all_;
            read_ = other.read_;
            edit_ = other.edit_;
            changePermissions_ = other.changePermissions_;
            deleteObject_ = other.deleteObject_;
            attachObjects_ = other.attachObjects_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }
        #endregion

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ObjectAccess Clone()
        {
            return new ObjectAccess(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool All
        {
            get { return all_; }
            set { all_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Read
        {
            get { return read_; }
            set { read_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Edit
        {
            get { return edit_; }
            set { edit_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool ChangePermissions
        {
            get { return changePermissions_; }
            set { changePermissions_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool DeleteObject
        {
            get { return deleteObject_; }
            set { deleteObject_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool AttachObjects
        {
            get { return attachObjects_; }
            set { attachObjects_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as ObjectAccess);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ObjectAccess other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (All != other.All) return false;
            if (Read != other.Read) return false;
            if (Edit != other.Edit) return false;
            if (ChangePermissions != other.ChangePermissions) return false;
            if (DeleteObject != other.DeleteObject) return false;
            if (AttachObjects != other.AttachObjects) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (All) hash ^= All.GetHashCode();
            if (Read) hash ^= Read.GetHashCode();
            if (Edit) hash ^= Edit.GetHashCode();
            if (ChangePermissions) hash ^= ChangePermissions.GetHashCode();
            if (DeleteObject) hash ^= DeleteObject.GetHashCode();
            if (AttachObjects) hash ^= AttachObjects.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (All)
            {
                output.WriteRawTag(8);
                output.WriteBool(All);
            }
            if (Read)
            {
                output.WriteRawTag(16);
                output.WriteBool(Read);
            }
            if (Edit)
            {
                output.WriteRawTag(24);
                output.WriteBool(Edit);
            }
            if (ChangePermissions)
            {
                output.WriteRawTag(32);
                output.WriteBool(ChangePermissions);
            }
            if (DeleteObject)
            {
                output.WriteRawTag(40);
                output.WriteBool(DeleteObject);
            }
            if (AttachObjects)
            {
                output.WriteRawTag(48);
                output.WriteBool(AttachObjects);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (All) size += 1 + 1;
            if (Read) size += 1 + 1;
            if (Edit) size += 1 + 1;
            if (ChangePermissions) size += 1 + 1;
            if (DeleteObject) size += 1 + 1;
            if (AttachObjects) size += 1 + 1;
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ObjectAccess other)
        {
            if (other == null)
            {
                return;
            }
            if (other.All) All = other.All;
            if (other.Read) Read = other.Read;
            if (other.Edit) Edit = other.Edit;
            if (other.ChangePermissions) ChangePermissions = other.ChangePermissions;
            if (other.DeleteObject) DeleteObject = other.DeleteObject;
            if (other.AttachObjects) AttachObjects = other.AttachObjects;
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4)
                {
                    return;
                }
                switch (tag)
                {
                    case 8:
                        All = input.ReadBool();
                        break;
                    case 16:
                        Read = input.ReadBool();
                        break;
                    case 24:
                        Edit = input.ReadBool();
                        break;
                    case 32:
                        ChangePermissions = input.ReadBool();
                        break;
                    case 40:
                        DeleteObject = input.ReadBool();
                        break;
                    case 48:
                        AttachObjects = input.ReadBool();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }
}
