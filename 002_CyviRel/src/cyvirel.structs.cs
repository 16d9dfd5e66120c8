/*
 * Holds a job request in which at most one of eleven job payloads is set at a time, and moves it
 * to and from the protobuf wire format. One object field and one case field store the payload
 * together: every property setter writes both, and every getter checks the case before casting.
 * Copying, equality, hashing, sizing, writing and merging all branch on that case, so only the
 * active payload is ever touched. Input is read by the buffer-based merge loop, which keeps fields
 * it does not know about so they are written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace CyviRel {

  #region Messages
  /// <summary>
  /// A job request that carries exactly one payload, or none, in the shared "Data" slot; the
  /// debugger shows it as the diagnostic JSON from ToString.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class JobDataUnion : pb::IMessage<JobDataUnion>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser for all callers; its factory hands each parse a fresh empty instance, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<JobDataUnion> _parser = new pb::MessageParser<JobDataUnion>(() => new JobDataUnion());
    /// <summary>
    /// Fields read from the wire that match no known tag; null until one is seen, and carried
    /// through clone, merge, equality, hash, size and write.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<JobDataUnion> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the file-level descriptor's message list, so this
      // index must stay in step with that list's order.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[350]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public JobDataUnion() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public JobDataUnion(JobDataUnion other) : this() {
      // Deep-copies only the active payload by calling its Clone; when the source case is None no
      // branch matches and the copy stays empty.
      switch (other.DataCase) {
        case DataOneofCase.Backup:
          Backup = other.Backup.Clone();
          break;
        case DataOneofCase.Restore:
          Restore = other.Restore.Clone();
          break;
        case DataOneofCase.CopyVault:
          CopyVault = other.CopyVault.Clone();
          break;
        case DataOneofCase.VerifyVault:
          VerifyVault = other.VerifyVault.Clone();
          break;
        case DataOneofCase.ArchiveObjects:
          ArchiveObjects = other.ArchiveObjects.Clone();
          break;
        case DataOneofCase.ArchiveOldVersions:
          ArchiveOldVersions = other.ArchiveOldVersions.Clone();
          break;
        case DataOneofCase.RestoreFromArchive:
          RestoreFromArchive = other.RestoreFromArchive.Clone();
          break;
        case DataOneofCase.OptimizeVault:
          OptimizeVault = other.OptimizeVault.Clone();
          break;
        case DataOneofCase.RecalculateProperty:
          RecalculateProperty = other.RecalculateProperty.Clone();
          break;
        case DataOneofCase.MigrateVault:
          MigrateVault = other.MigrateVault.Clone();
          break;
        case DataOneofCase.EncryptFileData:
          EncryptFileData = other.EncryptFileData.Clone();
          break;
      }

      // The unknown fields are cloned as well, so later changes to either message's unknown fields
      // do not show up in the other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public JobDataUnion Clone() {
      // Clone goes through the copy constructor, so the result owns its own payload and
      // unknown-field copies.
      return new JobDataUnion(this);
    }

    /// <summary>Field number for the "Backup" field.</summary>
    public const int BackupFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.BackupJob Backup {
      // The getter returns null whenever another case is active, so the cast only runs when data_
      // really holds a BackupJob.
      get { return dataCase_ == DataOneofCase.Backup ? (global::CyviRel.BackupJob) data_ : null; }
      set {
        // Writing the shared slot drops whatever payload was there before; for example, setting
        // Backup while Restore is active makes Restore read back as null.
        data_ = value;
        // Assigning null does not leave a Backup case with no value: the case falls back to None,
        // which is the same state ClearData produces.
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Backup;
      }
    }

    /// <summary>Field number for the "Restore" field.</summary>
    public const int RestoreFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.RestoreJob Restore {
      // Same pattern as Backup: the getter gives null unless the case is Restore, and setting it
      // replaces any other payload.
      get { return dataCase_ == DataOneofCase.Restore ? (global::CyviRel.RestoreJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Restore;
      }
    }

    /// <summary>Field number for the "CopyVault" field.</summary>
    public const int CopyVaultFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.CopyVaultJob CopyVault {
      get { return dataCase_ == DataOneofCase.CopyVault ? (global::CyviRel.CopyVaultJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CopyVault;
      }
    }

    /// <summary>Field number for the "VerifyVault" field.</summary>
    public const int VerifyVaultFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.VerifyVaultJob VerifyVault {
      get { return dataCase_ == DataOneofCase.VerifyVault ? (global::CyviRel.VerifyVaultJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.VerifyVault;
      }
    }

    /// <summary>Field number for the "ArchiveObjects" field.</summary>
    public const int ArchiveObjectsFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ArchiveDocsJob ArchiveObjects {
      get { return dataCase_ == DataOneofCase.ArchiveObjects ? (global::CyviRel.ArchiveDocsJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ArchiveObjects;
      }
    }

    /// <summary>Field number for the "ArchiveOldVersions" field.</summary>
    public const int ArchiveOldVersionsFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ArchiveOldVersionsJob ArchiveOldVersions {
      get { return dataCase_ == DataOneofCase.ArchiveOldVersions ? (global::CyviRel.ArchiveOldVersionsJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ArchiveOldVersions;
      }
    }

    /// <summary>Field number for the "RestoreFromArchive" field.</summary>
    public const int RestoreFromArchiveFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.RestoreFromArchiveJob RestoreFromArchive {
      get { return dataCase_ == DataOneofCase.RestoreFromArchive ? (global::CyviRel.RestoreFromArchiveJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.RestoreFromArchive;
      }
    }

    /// <summary>Field number for the "OptimizeVault" field.</summary>
    public const int OptimizeVaultFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.OptimizeVaultJob OptimizeVault {
      get { return dataCase_ == DataOneofCase.OptimizeVault ? (global::CyviRel.OptimizeVaultJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.OptimizeVault;
      }
    }

    /// <summary>Field number for the "RecalculateProperty" field.</summary>
    public const int RecalculatePropertyFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.RecalculateJob RecalculateProperty {
      get { return dataCase_ == DataOneofCase.RecalculateProperty ? (global::CyviRel.RecalculateJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.RecalculateProperty;
      }
    }

    /// <summary>Field number for the "MigrateVault" field.</summary>
    public const int MigrateVaultFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.MigrateVaultJob MigrateVault {
      // Each payload property follows the same rule: a non-null set claims the slot for its own
      // case, and a null set resets the case to None.
      get { return dataCase_ == DataOneofCase.MigrateVault ? (global::CyviRel.MigrateVaultJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.MigrateVault;
      }
    }

    /// <summary>Field number for the "EncryptFileData" field.</summary>
    public const int EncryptFileDataFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EncryptFileDataJob EncryptFileData {
      get { return dataCase_ == DataOneofCase.EncryptFileData ? (global::CyviRel.EncryptFileDataJob) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.EncryptFileData;
      }
    }

    /// <summary>
    /// Holds the single active payload; its run-time type always matches dataCase_, because the two
    /// are only ever written together.
    /// </summary>
    private object data_;
    /// <summary>Enum of possible cases for the "Data" oneof.</summary>
    public enum DataOneofCase {
      /// <summary>
      /// None means no payload is set; every other value equals the matching field number constant,
      /// so casting the case to int gives the field number.
      /// </summary>
      None = 0,
      Backup = 1,
      Restore = 2,
      CopyVault = 3,
      VerifyVault = 4,
      ArchiveObjects = 5,
      ArchiveOldVersions = 6,
      RestoreFromArchive = 7,
      OptimizeVault = 8,
      RecalculateProperty = 9,
      MigrateVault = 10,
      EncryptFileData = 11,
    }
    /// <summary>
    /// Starts as None, so a new message has no payload and writes and sizes nothing for the slot.
    /// </summary>
    private DataOneofCase dataCase_ = DataOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DataOneofCase DataCase {
      get { return dataCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearData() {
      // Resetting both fields keeps the pair consistent; any later getter then returns null.
      dataCase_ = DataOneofCase.None;
      data_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A non-JobDataUnion argument becomes null through the as cast, and the typed overload
      // returns false for it.
      return Equals(other as JobDataUnion);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(JobDataUnion other) {
      // Null is never equal, and the same reference is equal without any field being compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive getters yield null, so each of these checks only compares payloads where a case
      // is active; object.Equals treats two nulls as equal and otherwise calls the payload's own
      // Equals.
      if (!object.Equals(Backup, other.Backup)) return false;
      if (!object.Equals(Restore, other.Restore)) return false;
      if (!object.Equals(CopyVault, other.CopyVault)) return false;
      if (!object.Equals(VerifyVault, other.VerifyVault)) return false;
      if (!object.Equals(ArchiveObjects, other.ArchiveObjects)) return false;
      if (!object.Equals(ArchiveOldVersions, other.ArchiveOldVersions)) return false;
      if (!object.Equals(RestoreFromArchive, other.RestoreFromArchive)) return false;
      if (!object.Equals(OptimizeVault, other.OptimizeVault)) return false;
      if (!object.Equals(RecalculateProperty, other.RecalculateProperty)) return false;
      if (!object.Equals(MigrateVault, other.MigrateVault)) return false;
      if (!object.Equals(EncryptFileData, other.EncryptFileData)) return false;
      // Both messages must also agree on which case is set, on top of the payload comparisons.
      if (DataCase != other.DataCase) return false;
      // Unknown fields count too: two messages with equal payloads but different unrecognised wire
      // data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the active payload's hash, then the case number. Example:
      // with Restore set, the result is 1 ^ Restore.GetHashCode() ^ 2.
      int hash = 1;
      if (dataCase_ == DataOneofCase.Backup) hash ^= Backup.GetHashCode();
      if (dataCase_ == DataOneofCase.Restore) hash ^= Restore.GetHashCode();
      if (dataCase_ == DataOneofCase.CopyVault) hash ^= CopyVault.GetHashCode();
      if (dataCase_ == DataOneofCase.VerifyVault) hash ^= VerifyVault.GetHashCode();
      if (dataCase_ == DataOneofCase.ArchiveObjects) hash ^= ArchiveObjects.GetHashCode();
      if (dataCase_ == DataOneofCase.ArchiveOldVersions) hash ^= ArchiveOldVersions.GetHashCode();
      if (dataCase_ == DataOneofCase.RestoreFromArchive) hash ^= RestoreFromArchive.GetHashCode();
      if (dataCase_ == DataOneofCase.OptimizeVault) hash ^= OptimizeVault.GetHashCode();
      if (dataCase_ == DataOneofCase.RecalculateProperty) hash ^= RecalculateProperty.GetHashCode();
      if (dataCase_ == DataOneofCase.MigrateVault) hash ^= MigrateVault.GetHashCode();
      if (dataCase_ == DataOneofCase.EncryptFileData) hash ^= EncryptFileData.GetHashCode();
      // Mixing in the case number gives an empty message a hash of 1 ^ 0 = 1, and also separates
      // cases whose payloads happen to hash alike.
      hash ^= (int) dataCase_;
      // Unknown fields affect the hash only when present, which keeps it consistent with Equals.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // ToString produces the diagnostic JSON form from the protobuf library rather than a format
      // meant for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The library call routes to the buffer-based InternalWriteTo below, which holds the actual
      // field layout.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // At most one of these branches runs, since dataCase_ holds one value. Each tag is (field
      // number << 3) | 2, the length-delimited wire type: Backup is (1 << 3) | 2 = 10, and
      // EncryptFileData is (11 << 3) | 2 = 90.
      if (dataCase_ == DataOneofCase.Backup) {
        output.WriteRawTag(10);
        // WriteMessage writes a length prefix and then the nested message, which is why the reader
        // can use ReadMessage on the same bytes.
        output.WriteMessage(Backup);
      }
      if (dataCase_ == DataOneofCase.Restore) {
        output.WriteRawTag(18);
        output.WriteMessage(Restore);
      }
      if (dataCase_ == DataOneofCase.CopyVault) {
        output.WriteRawTag(26);
        output.WriteMessage(CopyVault);
      }
      if (dataCase_ == DataOneofCase.VerifyVault) {
        output.WriteRawTag(34);
        output.WriteMessage(VerifyVault);
      }
      if (dataCase_ == DataOneofCase.ArchiveObjects) {
        output.WriteRawTag(42);
        output.WriteMessage(ArchiveObjects);
      }
      if (dataCase_ == DataOneofCase.ArchiveOldVersions) {
        output.WriteRawTag(50);
        output.WriteMessage(ArchiveOldVersions);
      }
      if (dataCase_ == DataOneofCase.RestoreFromArchive) {
        output.WriteRawTag(58);
        output.WriteMessage(RestoreFromArchive);
      }
      if (dataCase_ == DataOneofCase.OptimizeVault) {
        output.WriteRawTag(66);
        output.WriteMessage(OptimizeVault);
      }
      if (dataCase_ == DataOneofCase.RecalculateProperty) {
        output.WriteRawTag(74);
        output.WriteMessage(RecalculateProperty);
      }
      if (dataCase_ == DataOneofCase.MigrateVault) {
        output.WriteRawTag(82);
        output.WriteMessage(MigrateVault);
      }
      if (dataCase_ == DataOneofCase.EncryptFileData) {
        output.WriteRawTag(90);
        output.WriteMessage(EncryptFileData);
      }
      // Unknown fields are written after the known payload, so data this code did not recognise
      // still survives a read-then-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // The total has to match exactly what InternalWriteTo emits, because writers use it to size
      // the buffer and the length prefix.
      int size = 0;
      if (dataCase_ == DataOneofCase.Backup) {
        // The 1 is the tag byte: every tag here is 90 or below and fits in one varint byte.
        // ComputeMessageSize adds the length prefix to the body, so an empty BackupJob sizes as 1
        // + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Backup);
      }
      if (dataCase_ == DataOneofCase.Restore) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Restore);
      }
      if (dataCase_ == DataOneofCase.CopyVault) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CopyVault);
      }
      if (dataCase_ == DataOneofCase.VerifyVault) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VerifyVault);
      }
      if (dataCase_ == DataOneofCase.ArchiveObjects) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ArchiveObjects);
      }
      if (dataCase_ == DataOneofCase.ArchiveOldVersions) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ArchiveOldVersions);
      }
      if (dataCase_ == DataOneofCase.RestoreFromArchive) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RestoreFromArchive);
      }
      if (dataCase_ == DataOneofCase.OptimizeVault) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OptimizeVault);
      }
      if (dataCase_ == DataOneofCase.RecalculateProperty) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RecalculateProperty);
      }
      if (dataCase_ == DataOneofCase.MigrateVault) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MigrateVault);
      }
      if (dataCase_ == DataOneofCase.EncryptFileData) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EncryptFileData);
      }
      // Unknown fields add their own encoded size, matching the write step above.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(JobDataUnion other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only the other message's active case is merged, and a source with case None leaves this
      // message's payload as it is.
      switch (other.DataCase) {
        case DataOneofCase.Backup:
          // If this message holds a different case, or none, the getter returns null, so a new
          // empty payload is created and set, which replaces the old one. If the cases already
          // match, fields are merged into the existing payload instead.
          if (Backup == null) {
            Backup = new global::CyviRel.BackupJob();
          }
          // The payload's own MergeFrom sets the fields; how repeated and nested fields combine is
          // decided inside that payload type.
          Backup.MergeFrom(other.Backup);
          break;
        case DataOneofCase.Restore:
          if (Restore == null) {
            Restore = new global::CyviRel.RestoreJob();
          }
          Restore.MergeFrom(other.Restore);
          break;
        case DataOneofCase.CopyVault:
          if (CopyVault == null) {
            CopyVault = new global::CyviRel.CopyVaultJob();
          }
          CopyVault.MergeFrom(other.CopyVault);
          break;
        case DataOneofCase.VerifyVault:
          if (VerifyVault == null) {
            VerifyVault = new global::CyviRel.VerifyVaultJob();
          }
          VerifyVault.MergeFrom(other.VerifyVault);
          break;
        case DataOneofCase.ArchiveObjects:
          if (ArchiveObjects == null) {
            ArchiveObjects = new global::CyviRel.ArchiveDocsJob();
          }
          ArchiveObjects.MergeFrom(other.ArchiveObjects);
          break;
        case DataOneofCase.ArchiveOldVersions:
          if (ArchiveOldVersions == null) {
            ArchiveOldVersions = new global::CyviRel.ArchiveOldVersionsJob();
          }
          ArchiveOldVersions.MergeFrom(other.ArchiveOldVersions);
          break;
        case DataOneofCase.RestoreFromArchive:
          if (RestoreFromArchive == null) {
            RestoreFromArchive = new global::CyviRel.RestoreFromArchiveJob();
          }
          RestoreFromArchive.MergeFrom(other.RestoreFromArchive);
          break;
        case DataOneofCase.OptimizeVault:
          if (OptimizeVault == null) {
            OptimizeVault = new global::CyviRel.OptimizeVaultJob();
          }
          OptimizeVault.MergeFrom(other.OptimizeVault);
          break;
        case DataOneofCase.RecalculateProperty:
          if (RecalculateProperty == null) {
            RecalculateProperty = new global::CyviRel.RecalculateJob();
          }
          RecalculateProperty.MergeFrom(other.RecalculateProperty);
          break;
        case DataOneofCase.MigrateVault:
          if (MigrateVault == null) {
            MigrateVault = new global::CyviRel.MigrateVaultJob();
          }
          MigrateVault.MergeFrom(other.MigrateVault);
          break;
        case DataOneofCase.EncryptFileData:
          if (EncryptFileData == null) {
            EncryptFileData = new global::CyviRel.EncryptFileDataJob();
          }
          EncryptFileData.MergeFrom(other.EncryptFileData);
          break;
      }

      // Unknown fields from the other message are added to this one's set; a null set on either
      // side is handled by the library helper.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Stream input is handed to the library, which calls back into InternalMergeFrom with a
      // parse context.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A tag of 0 means the input is used up, so the loop runs until then, reading one field per
      // pass.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group, so parsing stops here and hands control back to
        // the enclosing reader without consuming more input.
        if ((tag & 7) == 4) {
          return;
        }
        // Known tags follow the same numbering as the writer; a tag with the right field number
        // but another wire type falls to default and is kept as an unknown field.
        switch(tag) {
          default:
            // Unrecognised fields are stored instead of being skipped, so they are written back
            // out unchanged later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Tag 10 is field 1 as a length-delimited message.
          case 10: {
            global::CyviRel.BackupJob subBuilder = new global::CyviRel.BackupJob();
            // If the same field already appeared, its earlier content seeds the new builder, so
            // repeated occurrences on the wire merge together rather than the last one winning
            // outright.
            if (dataCase_ == DataOneofCase.Backup) {
              subBuilder.MergeFrom(Backup);
            }
            // ReadMessage reads the length prefix and parses exactly that many bytes into the
            // builder.
            input.ReadMessage(subBuilder);
            // Assigning through the setter switches the case, so a later field of a different case
            // in the same input replaces an earlier one; only the last case seen is kept.
            Backup = subBuilder;
            break;
          }
          case 18: {
            global::CyviRel.RestoreJob subBuilder = new global::CyviRel.RestoreJob();
            if (dataCase_ == DataOneofCase.Restore) {
              subBuilder.MergeFrom(Restore);
            }
            input.ReadMessage(subBuilder);
            Restore = subBuilder;
            break;
          }
          case 26: {
            global::CyviRel.CopyVaultJob subBuilder = new global::CyviRel.CopyVaultJob();
            if (dataCase_ == DataOneofCase.CopyVault) {
              subBuilder.MergeFrom(CopyVault);
            }
            input.ReadMessage(subBuilder);
            CopyVault = subBuilder;
            break;
          }
          case 34: {
            global::CyviRel.VerifyVaultJob subBuilder = new global::CyviRel.VerifyVaultJob();
            if (dataCase_ == DataOneofCase.VerifyVault) {
              subBuilder.MergeFrom(VerifyVault);
            }
            input.ReadMessage(subBuilder);
            VerifyVault = subBuilder;
            break;
          }
          case 42: {
            global::CyviRel.ArchiveDocsJob subBuilder = new global::CyviRel.ArchiveDocsJob();
            if (dataCase_ == DataOneofCase.ArchiveObjects) {
              subBuilder.MergeFrom(ArchiveObjects);
            }
            input.ReadMessage(subBuilder);
            ArchiveObjects = subBuilder;
            break;
          }
          // Same seed, read and assign steps as the Backup case, for tag 50, which is field 6.
          case 50: {
            global::CyviRel.ArchiveOldVersionsJob subBuilder = new global::CyviRel.ArchiveOldVersionsJob();
            if (dataCase_ == DataOneofCase.ArchiveOldVersions) {
              subBuilder.MergeFrom(ArchiveOldVersions);
            }
            input.ReadMessage(subBuilder);
            ArchiveOldVersions = subBuilder;
            break;
          }
          case 58: {
            global::CyviRel.RestoreFromArchiveJob subBuilder = new global::CyviRel.RestoreFromArchiveJob();
            if (dataCase_ == DataOneofCase.RestoreFromArchive) {
              subBuilder.MergeFrom(RestoreFromArchive);
            }
            input.ReadMessage(subBuilder);
            RestoreFromArchive = subBuilder;
            break;
          }
          case 66: {
            global::CyviRel.OptimizeVaultJob subBuilder = new global::CyviRel.OptimizeVaultJob();
            if (dataCase_ == DataOneofCase.OptimizeVault) {
              subBuilder.MergeFrom(OptimizeVault);
            }
            input.ReadMessage(subBuilder);
            OptimizeVault = subBuilder;
            break;
          }
          case 74: {
            global::CyviRel.RecalculateJob subBuilder = new global::CyviRel.RecalculateJob();
            if (dataCase_ == DataOneofCase.RecalculateProperty) {
              subBuilder.MergeFrom(RecalculateProperty);
            }
            input.ReadMessage(subBuilder);
            RecalculateProperty = subBuilder;
            break;
          }
          case 82: {
            global::CyviRel.MigrateVaultJob subBuilder = new global::CyviRel.MigrateVaultJob();
            if (dataCase_ == DataOneofCase.MigrateVault) {
              subBuilder.MergeFrom(MigrateVault);
            }
            input.ReadMessage(subBuilder);
            MigrateVault = subBuilder;
            break;
          }
          // Tag 90 is field 11, the highest field here and the last case the loop recognises.
          case 90: {
            global::CyviRel.EncryptFileDataJob subBuilder = new global::CyviRel.EncryptFileDataJob();
            // The builder is seeded only when EncryptFileData is already the active case;
            // otherwise it starts empty and the earlier payload of another case is dropped on
            // assignment.
            if (dataCase_ == DataOneofCase.EncryptFileData) {
              subBuilder.MergeFrom(EncryptFileData);
            }
            input.ReadMessage(subBuilder);
            // The setter updates data_ and dataCase_ together, which keeps the single-payload rule
            // intact after parsing.
            EncryptFileData = subBuilder;
            break;
          }
        }
      }
    }

  }

  #endregion
}

#endregion Designer generated code
