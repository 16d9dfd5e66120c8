/*
 * Defines two protocol buffer message classes in the CyviRel namespace: ServerHealthResult, which
 * carries three tri-state outcomes, and ServerUser, which carries a login name and a nested
 * SRVROLES message. Both classes follow the same path. Writing calls WriteRawMessage, which runs
 * InternalWriteTo, and CalculateSize mirrors it byte for byte. Reading calls ReadRawMessage, which
 * runs InternalMergeFrom, a loop that dispatches on wire tags. A field at its default value
 * (Undefined, an empty string or null) is left out when writing and does not overwrite when
 * merging. Fields with tags neither class knows are kept in _unknownFields and written back out,
 * so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

#region Messages
/// <summary>
/// Holds three tri-state results. Undefined acts as "not set" throughout: such a field is not
/// written, not sized, not hashed and not merged.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ServerHealthResult : pb::IMessage<ServerHealthResult>, pb::IBufferMessage {
  /// <summary>
  /// The factory builds a fresh empty instance for each parse, so parsed messages never share field
  /// state.
  /// </summary>
  private static readonly pb::MessageParser<ServerHealthResult> _parser = new pb::MessageParser<ServerHealthResult>(() => new ServerHealthResult());
  /// <summary>
  /// Null until an unrecognized field is read or merged in. Every use below checks for null or goes
  /// through UnknownFieldSet helpers that accept null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>Field number for the "VaultRefreshFromOneDbSucceeded" field.</summary>
  public const int VaultRefreshFromOneDbSucceededFieldNumber = 1;
  /// <summary>
  /// Starts at Undefined, the value that InternalWriteTo, CalculateSize, GetHashCode and MergeFrom
  /// all treat as absent.
  /// </summary>
  private global::CyviRel.TriStateBoolean vaultRefreshFromOneDbSucceeded_ = global::CyviRel.TriStateBoolean.Undefined;

  /// <summary>Field number for the "OnlineStateTransitionFinishedForAllVaultsSucceeded" field.</summary>
  public const int OnlineStateTransitionFinishedForAllVaultsSucceededFieldNumber = 2;
  private global::CyviRel.TriStateBoolean onlineStateTransitionFinishedForAllVaultsSucceeded_ = global::CyviRel.TriStateBoolean.Undefined;

  /// <summary>Field number for the "AllVaultsInCorrectEndStateSucceeded" field.</summary>
  public const int AllVaultsInCorrectEndStateSucceededFieldNumber = 3;
  private global::CyviRel.TriStateBoolean allVaultsInCorrectEndStateSucceeded_ = global::CyviRel.TriStateBoolean.Undefined;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ServerHealthResult> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Picks this message's descriptor by its position in the reflection class's message list, so
    // this index must stay in step with that list's order.
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[579]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerHealthResult() {
  }

  /// <summary>
  /// Copy constructor behind Clone. The enum fields are plain values, and the unknown-field set is
  /// cloned rather than shared, so later changes to either message do not affect the other.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerHealthResult(ServerHealthResult other) : this() {
    vaultRefreshFromOneDbSucceeded_ = other.vaultRefreshFromOneDbSucceeded_;
    onlineStateTransitionFinishedForAllVaultsSucceeded_ = other.onlineStateTransitionFinishedForAllVaultsSucceeded_;
    allVaultsInCorrectEndStateSucceeded_ = other.allVaultsInCorrectEndStateSucceeded_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerHealthResult Clone() {
    return new ServerHealthResult(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.TriStateBoolean VaultRefreshFromOneDbSucceeded {
    get { return vaultRefreshFromOneDbSucceeded_; }
    set {
      vaultRefreshFromOneDbSucceeded_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.TriStateBoolean OnlineStateTransitionFinishedForAllVaultsSucceeded {
    get { return onlineStateTransitionFinishedForAllVaultsSucceeded_; }
    set {
      onlineStateTransitionFinishedForAllVaultsSucceeded_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.TriStateBoolean AllVaultsInCorrectEndStateSucceeded {
    get { return allVaultsInCorrectEndStateSucceeded_; }
    set {
      allVaultsInCorrectEndStateSucceeded_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // The "as" cast yields null for objects of any other type, and the typed overload then returns
    // false.
    return Equals(other as ServerHealthResult);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ServerHealthResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared one by one, with Undefined counting as an ordinary value, so an explicit
    // Undefined equals an unset field.
    if (VaultRefreshFromOneDbSucceeded != other.VaultRefreshFromOneDbSucceeded) return false;
    if (OnlineStateTransitionFinishedForAllVaultsSucceeded != other.OnlineStateTransitionFinishedForAllVaultsSucceeded) return false;
    if (AllVaultsInCorrectEndStateSucceeded != other.AllVaultsInCorrectEndStateSucceeded) return false;
    // The static object.Equals treats two null unknown-field sets as equal and a null set as
    // unequal to a non-null one.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in only fields that differ from Undefined. A message with
    // every field Undefined and no unknown fields therefore hashes to 1, which keeps it consistent
    // with Equals.
    int hash = 1;
    if (VaultRefreshFromOneDbSucceeded != global::CyviRel.TriStateBoolean.Undefined) hash ^= VaultRefreshFromOneDbSucceeded.GetHashCode();
    if (OnlineStateTransitionFinishedForAllVaultsSucceeded != global::CyviRel.TriStateBoolean.Undefined) hash ^= OnlineStateTransitionFinishedForAllVaultsSucceeded.GetHashCode();
    if (AllVaultsInCorrectEndStateSucceeded != global::CyviRel.TriStateBoolean.Undefined) hash ^= AllVaultsInCorrectEndStateSucceeded.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces a JSON diagnostic string. The DebuggerDisplay attribute on the class also shows
    // this text.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Raw tag 8 is field number 1 shifted left by 3 with wire type 0 (varint). The enum is then
    // written as its integer value in varint form.
    if (VaultRefreshFromOneDbSucceeded != global::CyviRel.TriStateBoolean.Undefined) {
      output.WriteRawTag(8);
      output.WriteEnum((int) VaultRefreshFromOneDbSucceeded);
    }
    if (OnlineStateTransitionFinishedForAllVaultsSucceeded != global::CyviRel.TriStateBoolean.Undefined) {
      // Tag 16 is field 2 with wire type 0.
      output.WriteRawTag(16);
      output.WriteEnum((int) OnlineStateTransitionFinishedForAllVaultsSucceeded);
    }
    if (AllVaultsInCorrectEndStateSucceeded != global::CyviRel.TriStateBoolean.Undefined) {
      // Tag 24 is field 3 with wire type 0.
      output.WriteRawTag(24);
      output.WriteEnum((int) AllVaultsInCorrectEndStateSucceeded);
    }
    if (_unknownFields != null) {
      // Unknown fields are appended after the known ones, so bytes this class cannot interpret are
      // re-emitted unchanged.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Mirrors InternalWriteTo exactly, and the two must be kept in step. Each present field costs
    // one tag byte plus the varint size of its enum value; for example, an enum value of 1 costs 1
    // + 1 = 2 bytes.
    int size = 0;
    if (VaultRefreshFromOneDbSucceeded != global::CyviRel.TriStateBoolean.Undefined) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VaultRefreshFromOneDbSucceeded);
    }
    if (OnlineStateTransitionFinishedForAllVaultsSucceeded != global::CyviRel.TriStateBoolean.Undefined) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OnlineStateTransitionFinishedForAllVaultsSucceeded);
    }
    if (AllVaultsInCorrectEndStateSucceeded != global::CyviRel.TriStateBoolean.Undefined) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AllVaultsInCorrectEndStateSucceeded);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ServerHealthResult other) {
    // Merging from null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Only non-Undefined values from other overwrite this message, so a merge can never reset a
    // field back to Undefined.
    if (other.VaultRefreshFromOneDbSucceeded != global::CyviRel.TriStateBoolean.Undefined) {
      VaultRefreshFromOneDbSucceeded = other.VaultRefreshFromOneDbSucceeded;
    }
    if (other.OnlineStateTransitionFinishedForAllVaultsSucceeded != global::CyviRel.TriStateBoolean.Undefined) {
      OnlineStateTransitionFinishedForAllVaultsSucceeded = other.OnlineStateTransitionFinishedForAllVaultsSucceeded;
    }
    if (other.AllVaultsInCorrectEndStateSucceeded != global::CyviRel.TriStateBoolean.Undefined) {
      AllVaultsInCorrectEndStateSucceeded = other.AllVaultsInCorrectEndStateSucceeded;
    }
    // Combines both unknown-field sets; the helper returns the set to keep, which may be a new
    // instance.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads into the existing instance rather than a new one, so values already present stay
    // unless the input carries a replacement.
    input.ReadRawMessage(this);
}

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group. Returning here hands control back to whoever is
      // reading the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not listed below goes into the unknown-field set. This includes a known
            // field number with an unexpected wire type, since the cases match the full tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The integer read is cast without a range check, so values outside the named enum
            // members are kept as they are. A repeated field 1 in the input overwrites the earlier
            // value.
            VaultRefreshFromOneDbSucceeded = (global::CyviRel.TriStateBoolean) input.ReadEnum();
            break;
          }
          case 16: {
            OnlineStateTransitionFinishedForAllVaultsSucceeded = (global::CyviRel.TriStateBoolean) input.ReadEnum();
            break;
          }
          case 24: {
            AllVaultsInCorrectEndStateSucceeded = (global::CyviRel.TriStateBoolean) input.ReadEnum();
            break;
          }
      }
    }
  }

}

/// <summary>
/// Holds a login name and an optional SRVROLES message. An empty name and null roles count as
/// absent when writing, sizing, hashing and merging.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ServerUser : pb::IMessage<ServerUser>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ServerUser> _parser = new pb::MessageParser<ServerUser>(() => new ServerUser());
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>Field number for the "LoginName" field.</summary>
  public const int LoginNameFieldNumber = 1;
  /// <summary>
  /// Starts as an empty string, never null. The LoginName setter rejects null, so the Length checks
  /// below cannot throw.
  /// </summary>
  private string loginName_ = "";

  /// <summary>Field number for the "ServerRoles" field.</summary>
  public const int ServerRolesFieldNumber = 2;
  /// <summary>
  /// Null means the roles field is absent. Only the ServerRoles setter can put null back once it
  /// has been set.
  /// </summary>
  private global::CyviRel.SRVROLES serverRoles_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ServerUser> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[580]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerUser() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerUser(ServerUser other) : this() {
    loginName_ = other.loginName_;
    // Roles are deep-copied through SRVROLES.Clone, so editing the copy's roles leaves the
    // original untouched. Null roles stay null.
    serverRoles_ = other.serverRoles_ != null ? other.serverRoles_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerUser Clone() {
    return new ServerUser(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string LoginName {
    get { return loginName_; }
    set {
      // CheckNotNull throws on null, which upholds the never-null rule for loginName_.
      loginName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.SRVROLES ServerRoles {
    get { return serverRoles_; }
    set {
      // Accepts null, which clears the field. It also stores the given instance itself, so the
      // caller and this message share that SRVROLES object.
      serverRoles_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ServerUser);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ServerUser other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (LoginName != other.LoginName) return false;
    // object.Equals handles null on either side and otherwise defers to the SRVROLES equality.
    if (!object.Equals(ServerRoles, other.ServerRoles)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // An empty name is not hashed, matching its treatment as absent; an empty name with null roles
    // and no unknown fields hashes to 1.
    if (LoginName.Length != 0) hash ^= LoginName.GetHashCode();
    if (serverRoles_ != null) hash ^= ServerRoles.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (LoginName.Length != 0) {
      // Tag 10 is field 1 with wire type 2 (length-delimited). The string is written as a length
      // prefix followed by its UTF-8 bytes.
      output.WriteRawTag(10);
      output.WriteString(LoginName);
    }
    if (serverRoles_ != null) {
      // Tag 18 is field 2 with wire type 2. The nested message is written with its own length
      // prefix.
      output.WriteRawTag(18);
      output.WriteMessage(ServerRoles);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (LoginName.Length != 0) {
      // One tag byte plus the length prefix plus the UTF-8 bytes. For example, "ab" takes 1 + 1 +
      // 2 = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LoginName);
    }
    if (serverRoles_ != null) {
      // ComputeMessageSize covers both the nested message's length prefix and its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ServerRoles);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ServerUser other) {
    if (other == null) {
      return;
    }
    // An empty name in other leaves this name unchanged.
    if (other.LoginName.Length != 0) {
      LoginName = other.LoginName;
    }
    if (other.serverRoles_ != null) {
      // Roles are merged field by field into the existing object rather than replaced. An empty
      // SRVROLES is created first only when this message has none.
      if (serverRoles_ == null) {
        ServerRoles = new global::CyviRel.SRVROLES();
      }
      // This changes the current SRVROLES instance in place, including one that was handed in
      // through the setter.
      ServerRoles.MergeFrom(other.ServerRoles);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
}

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Decodes a length-prefixed UTF-8 string. A later occurrence of field 1 replaces an
            // earlier one.
            LoginName = input.ReadString();
            break;
          }
          case 18: {
            // Each occurrence of field 2 merges into the same roles object instead of replacing
            // it, so split encodings of the nested message combine.
            if (serverRoles_ == null) {
              ServerRoles = new global::CyviRel.SRVROLES();
            }
            input.ReadMessage(ServerRoles);
            break;
          }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
