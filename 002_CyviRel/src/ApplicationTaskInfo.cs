/*
 * Holds one task record of identifier, type and progress strings, a state enum, a byte payload and
 * two optional timestamps, and converts it to and from the protobuf binary format. WriteTo and
 * MergeFrom(CodedInputStream) hand off to the Google.Protobuf runtime, which calls back into the
 * explicit IBufferMessage methods that write or read each tagged field. Scalars treat empty or
 * zero as unset and are then skipped when writing, hashing, sizing and merging, while the two
 * timestamps use null as unset. Copying and merging clone or merge into timestamps instead of
 * taking the source's objects, and unrecognised fields are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Generated code.")]
  public sealed class ApplicationTaskInfo : pb::IMessage<ApplicationTaskInfo>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser whose factory makes a blank instance for each parse.
    /// </summary>
    private static readonly pb::MessageParser<ApplicationTaskInfo> _parser = new pb::MessageParser<ApplicationTaskInfo>(() => new ApplicationTaskInfo());
    /// <summary>
    /// Stays null until the first unrecognised field is read; every use below checks for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ApplicationTaskInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 47 selects this message from the message list of the
      // CyvirelStructsGeneratedReflection file descriptor, so it has to match this message's
      // position there.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[47]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ApplicationTaskInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ApplicationTaskInfo(ApplicationTaskInfo other) : this() {
      // Strings and ByteString values are immutable, so copying the references is enough for an
      // independent copy.
      queueId_ = other.queueId_;
      taskId_ = other.taskId_;
      state_ = other.state_;
      progress_ = other.progress_;
      taskType_ = other.taskType_;
      taskData_ = other.taskData_;
      // Timestamps are mutable messages, so each one is cloned; sharing it would let a change made
      // through one instance show in the other. A null timestamp stays null.
      activationTimestamp_ = other.activationTimestamp_ != null ? other.activationTimestamp_.Clone() : null;
      latestActivityTimestamp_ = other.latestActivityTimestamp_ != null ? other.latestActivityTimestamp_.Clone() : null;
      // The unknown-field set is cloned so the copy does not share it with the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ApplicationTaskInfo Clone() {
      return new ApplicationTaskInfo(this);
    }

    /// <summary>Field number for the "queueId" field.</summary>
    public const int QueueIdFieldNumber = 1;
    private string queueId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string QueueId {
      get { return queueId_; }
      set {
        queueId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "taskId" field.</summary>
    public const int TaskIdFieldNumber = 2;
    private string taskId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TaskId {
      get { return taskId_; }
      set {
        taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 3;
    /// <summary>
    /// Defaults to the enum's zero value, which counts as unset: a zero state is not written,
    /// hashed or merged.
    /// </summary>
    private global::CyviRel.ApplicationTaskState state_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ApplicationTaskState State {
      get { return state_; }
      set {
        // Any integer value is stored as given, including numbers with no named member in
        // ApplicationTaskState.
        state_ = value;
      }
    }

    /// <summary>Field number for the "progress" field.</summary>
    public const int ProgressFieldNumber = 4;
    private string progress_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Progress {
      get { return progress_; }
      set {
        // Null is rejected with an ArgumentNullException; the empty string is the unset value, so
        // the Length checks below need no null test.
        progress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "taskType" field.</summary>
    public const int TaskTypeFieldNumber = 5;
    private string taskType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TaskType {
      get { return taskType_; }
      set {
        taskType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "taskData" field.</summary>
    public const int TaskDataFieldNumber = 6;
    private pb::ByteString taskData_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString TaskData {
      get { return taskData_; }
      set {
        taskData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "activationTimestamp" field.</summary>
    public const int ActivationTimestampFieldNumber = 7;
    /// <summary>
    /// Null means absent; unlike the string and byte properties, the setter accepts null, and
    /// assigning null clears the field.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp activationTimestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp ActivationTimestamp {
      get { return activationTimestamp_; }
      set {
        // The object is stored by reference, so later changes to the passed Timestamp show through
        // this property.
        activationTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "latestActivityTimestamp" field.</summary>
    public const int LatestActivityTimestampFieldNumber = 8;
    private global::Google.Protobuf.WellKnownTypes.Timestamp latestActivityTimestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp LatestActivityTimestamp {
      get { return latestActivityTimestamp_; }
      set {
        latestActivityTimestamp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ApplicationTaskInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ApplicationTaskInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (QueueId != other.QueueId) return false;
      if (TaskId != other.TaskId) return false;
      // Enums compare by their numeric value.
      if (State != other.State) return false;
      if (Progress != other.Progress) return false;
      if (TaskType != other.TaskType) return false;
      if (TaskData != other.TaskData) return false;
      // object.Equals treats two nulls as equal and a null against a set timestamp as unequal, and
      // otherwise compares the Timestamp contents.
      if (!object.Equals(ActivationTimestamp, other.ActivationTimestamp)) return false;
      if (!object.Equals(LatestActivityTimestamp, other.LatestActivityTimestamp)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (QueueId.Length != 0) hash ^= QueueId.GetHashCode();
      if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
      // A zero state adds nothing to the hash, in line with zero meaning unset.
      if (State != 0) hash ^= State.GetHashCode();
      if (Progress.Length != 0) hash ^= Progress.GetHashCode();
      if (TaskType.Length != 0) hash ^= TaskType.GetHashCode();
      if (TaskData.Length != 0) hash ^= TaskData.GetHashCode();
      if (activationTimestamp_ != null) hash ^= ActivationTimestamp.GetHashCode();
      if (latestActivityTimestamp_ != null) hash ^= LatestActivityTimestamp.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (QueueId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(QueueId);
      }
      if (TaskId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(TaskId);
      }
      if (State != 0) {
        // 24 is (3 << 3) | 0: field 3 with the varint wire type that enums use.
        output.WriteRawTag(24);
        // Written as its integer value, so a number with no named member still round-trips.
        output.WriteEnum((int) State);
      }
      if (Progress.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Progress);
      }
      if (TaskType.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(TaskType);
      }
      if (TaskData.Length != 0) {
        output.WriteRawTag(50);
        output.WriteBytes(TaskData);
      }
      // Presence is decided by null, not by value, so a timestamp set to all zeros is still
      // written.
      if (activationTimestamp_ != null) {
        // 58 is (7 << 3) | 2 and 66 is (8 << 3) | 2: each timestamp is a length-delimited nested
        // message, and WriteMessage writes its size before its content.
        output.WriteRawTag(58);
        output.WriteMessage(ActivationTimestamp);
      }
      if (latestActivityTimestamp_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(LatestActivityTimestamp);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each present field costs a one-byte tag, since every field number here is below 16, plus
      // its encoded value.
      int size = 0;
      if (QueueId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(QueueId);
      }
      if (TaskId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
      }
      if (State != 0) {
        // ComputeEnumSize counts the varint of the integer value, so a state of 1 costs 1 + 1 = 2
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (Progress.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Progress);
      }
      if (TaskType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskType);
      }
      if (TaskData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(TaskData);
      }
      if (activationTimestamp_ != null) {
        // ComputeMessageSize counts the nested message's length prefix plus the timestamp's own
        // size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActivationTimestamp);
      }
      if (latestActivityTimestamp_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LatestActivityTimestamp);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ApplicationTaskInfo other) {
      // A null source is ignored rather than raising an exception.
      if (other == null) {
        return;
      }
      // Only non-empty source values overwrite, so a merge can set fields but never clear one back
      // to empty.
      if (other.QueueId.Length != 0) {
        QueueId = other.QueueId;
      }
      if (other.TaskId.Length != 0) {
        TaskId = other.TaskId;
      }
      // A zero state in the source leaves this instance's state as it is.
      if (other.State != 0) {
        State = other.State;
      }
      if (other.Progress.Length != 0) {
        Progress = other.Progress;
      }
      if (other.TaskType.Length != 0) {
        TaskType = other.TaskType;
      }
      if (other.TaskData.Length != 0) {
        TaskData = other.TaskData;
      }
      // The source timestamp is merged field by field into this one, which is created empty first
      // if absent, so this instance never takes the source's object.
      if (other.activationTimestamp_ != null) {
        if (activationTimestamp_ == null) {
          ActivationTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        ActivationTimestamp.MergeFrom(other.ActivationTimestamp);
      }
      if (other.latestActivityTimestamp_ != null) {
        if (latestActivityTimestamp_ == null) {
          LatestActivityTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        LatestActivityTimestamp.MergeFrom(other.LatestActivityTimestamp);
      }
      // The source's unknown fields are combined with this instance's own, and the result is
      // stored back because the set may start out null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag are the wire type; type 4 marks the end of an enclosing
        // group, where this message's data stops.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any tag not listed, including a known field number with another wire type, is kept
            // as an unknown field instead of causing a failure.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a scalar field occurs more than once, the last value read wins.
            QueueId = input.ReadString();
            break;
          }
          case 18: {
            TaskId = input.ReadString();
            break;
          }
          case 24: {
            // The integer is cast without a range check, so unlisted numbers are kept as they are.
            State = (global::CyviRel.ApplicationTaskState) input.ReadEnum();
            break;
          }
          case 34: {
            Progress = input.ReadString();
            break;
          }
          case 42: {
            TaskType = input.ReadString();
            break;
          }
          case 50: {
            TaskData = input.ReadBytes();
            break;
          }
          case 58: {
            // A repeated field 7 merges into the timestamp already built instead of replacing it,
            // which is the protobuf rule for message fields that occur more than once.
            if (activationTimestamp_ == null) {
              ActivationTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            // ReadMessage reads the length prefix and parses only that many bytes into the
            // timestamp.
            input.ReadMessage(ActivationTimestamp);
            break;
          }
          case 66: {
            if (latestActivityTimestamp_ == null) {
              LatestActivityTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(LatestActivityTimestamp);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
