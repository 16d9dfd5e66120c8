/*
 * Holds an optional NamedACL sub-message and two flags, IsDefault and UseObjectPermissions, and
 * converts them to and from the protocol buffer wire format. Writing and parsing go through the
 * library, which calls back into InternalWriteTo and InternalMergeFrom. CalculateSize must count
 * the same bytes InternalWriteTo writes. A null Permissions and false flags are left off the wire
 * and read back as null and false, so for the flags an absent value and a false value look the
 * same. Unrecognised fields are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #pragma warning disable 1591, 0612, 3021
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class AutomaticPermissions : pb::IMessage<AutomaticPermissions>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory makes an empty message, which parsing then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<AutomaticPermissions> _parser = new pb::MessageParser<AutomaticPermissions>(() => new AutomaticPermissions());
    /// <summary>
    /// Null until a field with an unhandled tag is read or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<AutomaticPermissions> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken by position from the message type list of the shared reflection
      // descriptor.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[76]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AutomaticPermissions() {
      OnConstruction();
    }

    /// <summary>
    /// Partial method hook; if no part of the class gives it a body, the call in the constructor
    /// compiles to nothing.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AutomaticPermissions(AutomaticPermissions other) : this() {
      // Clones the NamedACL when present so the copy owns its own sub-message; the flags are plain
      // values and are simply copied.
      permissions_ = other.permissions_ != null ? other.permissions_.Clone() : null;
      isDefault_ = other.isDefault_;
      useObjectPermissions_ = other.useObjectPermissions_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AutomaticPermissions Clone() {
      return new AutomaticPermissions(this);
    }

    /// <summary>Field number for the "permissions" field.</summary>
    public const int PermissionsFieldNumber = 1;
    /// <summary>
    /// Null means no ACL was set. It is then neither written nor counted in the size, and merging
    /// or parsing creates one on demand.
    /// </summary>
    private global::CyviRel.NamedACL permissions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::CyviRel.NamedACL Permissions {
      get { return permissions_; }
      set {
        permissions_ = value;
      }
    }

    /// <summary>Field number for the "isDefault" field.</summary>
    public const int IsDefaultFieldNumber = 2;
    /// <summary>
    /// False is the default, so false is never written and an absent field reads back as false.
    /// </summary>
    private bool isDefault_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsDefault {
      get { return isDefault_; }
      set {
        isDefault_ = value;
      }
    }

    /// <summary>Field number for the "useObjectPermissions" field.</summary>
    public const int UseObjectPermissionsFieldNumber = 3;
    private bool useObjectPermissions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool UseObjectPermissions {
      get { return useObjectPermissions_; }
      set {
        useObjectPermissions_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type into null, and the typed overload answers
      // null with false.
      return Equals(other as AutomaticPermissions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(AutomaticPermissions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null ACLs as equal and otherwise defers to NamedACL's own Equals.
      // The flags compare directly, and then the unknown fields.
      if (!object.Equals(Permissions, other.Permissions)) return false;
      if (IsDefault != other.IsDefault) return false;
      if (UseObjectPermissions != other.UseObjectPermissions) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only fields that differ from their default contribute, the same rule InternalWriteTo uses
      // to decide what to write.
      if (permissions_ != null) hash ^= Permissions.GetHashCode();
      if (IsDefault != false) hash ^= IsDefault.GetHashCode();
      if (UseObjectPermissions != false) hash ^= UseObjectPermissions.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for debugging; the DebuggerDisplay attribute shows this text
      // in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1, length-delimited. Tags 16 and 24 are fields 2 and 3 as varints, each
      // being the field number times 8 plus wire type 0.
      if (permissions_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Permissions);
      }
      if (IsDefault != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsDefault);
      }
      if (UseObjectPermissions != false) {
        output.WriteRawTag(24);
        output.WriteBool(UseObjectPermissions);
      }
      // Unknown fields are written last, so unrecognised data round-trips behind the known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (permissions_ != null) {
        // ComputeMessageSize already counts the ACL's length prefix, so only the tag byte is
        // added.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Permissions);
      }
      if (IsDefault != false) {
        // A true bool costs one tag byte plus a one-byte varint, so with both flags set and no ACL
        // the message is 4 bytes.
        size += 1 + 1;
      }
      if (UseObjectPermissions != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(AutomaticPermissions other) {
      if (other == null) {
        return;
      }
      // An ACL on the other side is merged into this one, which is created empty first if needed.
      // Fields already set here survive unless the other ACL overwrites them.
      if (other.permissions_ != null) {
        if (permissions_ == null) {
          Permissions = new global::CyviRel.NamedACL();
        }
        Permissions.MergeFrom(other.Permissions);
      }
      // Flags are copied only when true, so a merge can turn a flag on but never off: merging a
      // message with IsDefault false into one with true leaves it true.
      if (other.IsDefault != false) {
        IsDefault = other.IsDefault;
      }
      if (other.UseObjectPermissions != false) {
        UseObjectPermissions = other.UseObjectPermissions;
      }
      // The library helper handles either side being null and combines both sets of unknown
      // fields.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Values from the stream are merged into the current contents, with InternalMergeFrom doing
      // the work via the library.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-limited message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
      switch(tag) {
          default:
            // Unrecognised tags are kept for WriteTo, including a known field number sent with an
            // unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated ACL record merges into the existing sub-message rather than replacing it.
            if (permissions_ == null) {
              Permissions = new global::CyviRel.NamedACL();
            }
            input.ReadMessage(Permissions);
            break;
          }
          case 16: {
            // A later occurrence overwrites an earlier one, so the last value read wins; ReadBool
            // treats any nonzero varint as true.
            IsDefault = input.ReadBool();
            break;
          }
          case 24: {
            UseObjectPermissions = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
