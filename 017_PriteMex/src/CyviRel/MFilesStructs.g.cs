#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Messages

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SimpleACLComponent : pb::IMessage<SimpleACLComponent>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SimpleACLComponent> _parser = new pb::MessageParser<SimpleACLComponent>(() => new SimpleACLComponent());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SimpleACLComponent> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::CyviRel.MfilesStructsGeneratedReflection.Descriptor.MessageTypes[454]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SimpleACLComponent() {
    }

    public SimpleACLComponent(SimpleACLComponent other) : this() {
      allowed_ = other.allowed_.Clone();
      denied_ = other.denied_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public SimpleACLComponent Clone() {
      return new SimpleACLComponent(this);
    }

    /// <summary>Field number for the "allowed" field.</summary>
    public const int AllowedFieldNumber = 1;
    private static readonly pb::FieldCodec<int> _repeated_allowed_codec
        = pb::FieldCodec.ForInt32(10);
    private readonly pbc::RepeatedField<int> allowed_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> Allowed {
      get { return allowed_; }
    }

    /// <summary>Field number for the "denied" field.</summary>
    public const int DeniedFieldNumber = 2;
    private static readonly pb::FieldCodec<int> _repeated_denied_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> denied_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> Denied {
      get { return denied_; }
    }

    public override bool Equals(object other) {
      return Equals(other as SimpleACLComponent);
    }

    public bool Equals(SimpleACLComponent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!allowed_.Equals(other.allowed_)) return false;
      if(!denied_.Equals(other.denied_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= allowed_.GetHashCode();
      hash ^= denied_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      allowed_.WriteTo(ref output, _repeated_allowed_codec);
      denied_.WriteTo(ref output, _repeated_denied_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      size += allowed_.CalculateSize(_repeated_allowed_codec);
      size += denied_.CalculateSize(_repeated_denied_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(SimpleACLComponent other) {
      if (other == null) {
        return;
      }
      allowed_.Add(other.allowed_);
      denied_.Add(other.denied_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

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
          case 10:
          case 8: {
            allowed_.AddEntriesFrom(ref input, _repeated_allowed_codec);
            break;
          }
          case 18:
          case 16: {
            denied_.AddEntriesFrom(ref input, _repeated_denied_codec);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class StateDecl : pb::IMessage<StateDecl>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<StateDecl> _parser = new pb::MessageParser<StateDecl>(() => new StateDecl());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StateDecl> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::CyviRel.MfilesStructsGeneratedReflection.Descriptor.MessageTypes[468]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public StateDecl() {
    }

    public StateDecl(StateDecl other) : this() {
      baseInfo_ = other.baseInfo_ != null ? other.baseInfo_.Clone() : null;
      state_ = other.state_ != null ? other.state_.Clone() : null;
      actionCode_ = other.actionCode_ != null ? other.actionCode_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public StateDecl Clone() {
      return new StateDecl(this);
    }

    /// <summary>Field number for the "base_info" field.</summary>
    public const int BaseInfoFieldNumber = 1;
    private ValueListItemDecl baseInfo_;
    public ValueListItemDecl BaseInfo {
      get { return baseInfo_; }
      set {
        baseInfo_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 2;
    private State state_;
    public State State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "action_code" field.</summary>
    public const int ActionCodeFieldNumber = 3;
    private MetadataStructureResourceRef actionCode_;
    public MetadataStructureResourceRef ActionCode {
      get { return actionCode_; }
      set {
        actionCode_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as StateDecl);
    }

    public bool Equals(StateDecl other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(BaseInfo, other.BaseInfo)) return false;
      if (!object.Equals(State, other.State)) return false;
      if (!object.Equals(ActionCode, other.ActionCode)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (baseInfo_ != null) hash ^= BaseInfo.GetHashCode();
      if (state_ != null) hash ^= State.GetHashCode();
      if (actionCode_ != null) hash ^= ActionCode.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (baseInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseInfo);
      }
      if (state_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(State);
      }
      if (actionCode_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ActionCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (baseInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseInfo);
      }
      if (state_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(State);
      }
      if (actionCode_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActionCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(StateDecl other) {
      if (other == null) {
        return;
      }
      if (other.baseInfo_ != null) {
        if (baseInfo_ == null) {
          BaseInfo = new ValueListItemDecl();
        }
        BaseInfo.MergeFrom(other.BaseInfo);
      }
      if (other.state_ != null) {
        if (state_ == null) {
          State = new global::CyviRel.State();
        }
        State.MergeFrom(other.State);
      }
      if (other.actionCode_ != null) {
        if (actionCode_ == null) {
          ActionCode = new MetadataStructureResourceRef();
        }
        ActionCode.MergeFrom(other.ActionCode);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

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
            if (baseInfo_ == null) {
              BaseInfo = new ValueListItemDecl();
            }
            input.ReadMessage(BaseInfo);
            break;
          }
          case 18: {
            if (state_ == null) {
              State = new global::CyviRel.State();
            }
            input.ReadMessage(State);
            break;
          }
          case 26: {
            if (actionCode_ == null) {
              ActionCode = new MetadataStructureResourceRef();
            }
            input.ReadMessage(ActionCode);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class StateTransitionDecl : pb::IMessage<StateTransitionDecl>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<StateTransitionDecl> _parser = new pb::MessageParser<StateTransitionDecl>(() => new StateTransitionDecl());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StateTransitionDecl> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::CyviRel.MfilesStructsGeneratedReflection.Descriptor.MessageTypes[472]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public StateTransitionDecl() {
    }

    public StateTransitionDecl(StateTransitionDecl other) : this() {
      baseInfo_ = other.baseInfo_ != null ? other.baseInfo_.Clone() : null;
      transition_ = other.transition_ != null ? other.transition_.Clone() : null;
      triggerCode_ = other.triggerCode_ != null ? other.triggerCode_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public StateTransitionDecl Clone() {
      return new StateTransitionDecl(this);
    }

    /// <summary>Field number for the "base_info" field.</summary>
    public const int BaseInfoFieldNumber = 1;
    private ValueListItemDecl baseInfo_;
    public ValueListItemDecl BaseInfo {
      get { return baseInfo_; }
      set {
        baseInfo_ = value;
      }
    }

    /// <summary>Field number for the "transition" field.</summary>
    public const int TransitionFieldNumber = 2;
    private StateTransition transition_;
    public StateTransition Transition {
      get { return transition_; }
      set {
        transition_ = value;
      }
    }

    /// <summary>Field number for the "trigger_code" field.</summary>
    public const int TriggerCodeFieldNumber = 3;
    private MetadataStructureResourceRef triggerCode_;
    public MetadataStructureResourceRef TriggerCode {
      get { return triggerCode_; }
      set {
        triggerCode_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as StateTransitionDecl);
    }

    public bool Equals(StateTransitionDecl other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(BaseInfo, other.BaseInfo)) return false;
      if (!object.Equals(Transition, other.Transition)) return false;
      if (!object.Equals(TriggerCode, other.TriggerCode)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (baseInfo_ != null) hash ^= BaseInfo.GetHashCode();
      if (transition_ != null) hash ^= Transition.GetHashCode();
      if (triggerCode_ != null) hash ^= TriggerCode.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (baseInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseInfo);
      }
      if (transition_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Transition);
      }
      if (triggerCode_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(TriggerCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (baseInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseInfo);
      }
      if (transition_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Transition);
      }
      if (triggerCode_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TriggerCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(StateTransitionDecl other) {
      if (other == null) {
        return;
      }
      if (other.baseInfo_ != null) {
        if (baseInfo_ == null) {
          BaseInfo = new ValueListItemDecl();
        }
        BaseInfo.MergeFrom(other.BaseInfo);
      }
      if (other.transition_ != null) {
        if (transition_ == null) {
          Transition = new global::CyviRel.StateTransition();
        }
        Transition.MergeFrom(other.Transition);
      }
      if (other.triggerCode_ != null) {
        if (triggerCode_ == null) {
          TriggerCode = new MetadataStructureResourceRef();
        }
        TriggerCode.MergeFrom(other.TriggerCode);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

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
            if (baseInfo_ == null) {
              BaseInfo = new ValueListItemDecl();
            }
            input.ReadMessage(BaseInfo);
            break;
          }
          case 18: {
            if (transition_ == null) {
              Transition = new global::CyviRel.StateTransition();
            }
            input.ReadMessage(Transition);
            break;
          }
          case 26: {
            if (triggerCode_ == null) {
              TriggerCode = new MetadataStructureResourceRef();
            }
            input.ReadMessage(TriggerCode);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
