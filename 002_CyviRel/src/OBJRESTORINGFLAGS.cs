/*
 * Holds twenty yes/no options for restoring objects and moves them to and from the protobuf binary
 * format through Google.Protobuf's generated-message interfaces. Each option is a plain bool
 * property. InternalWriteTo and CalculateSize emit only the options set to true, and the two must
 * agree byte for byte. InternalMergeFrom reads the same tags back and stores any tag it does not
 * recognise in _unknownFields. Those unknown fields are then written out again and take part in
 * equality, hashing, sizing, cloning and merging, so they survive a read-modify-write cycle.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace CyviRel
{
#region Enumerations

	/// <summary>
	/// Flags for use when restoring objects.
	/// </summary>
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class OBJRESTORINGFLAGS : IMessage<OBJRESTORINGFLAGS>, IMessage, System.IEquatable<OBJRESTORINGFLAGS>, IDeepCloneable<OBJRESTORINGFLAGS>, IBufferMessage {

		/// <summary>
		/// Field numbers 1 to 20 on the wire. Each wire tag used below is the field number times 8
		/// plus wire type 0 (varint): field 1 gives tag 8, field 15 gives 120 and field 20 gives
		/// 160.
		/// </summary>
		public const int AllFieldNumber = 1;
		public const int TargetPathIsDirectoryFieldNumber = 2;
		public const int OverwriteExistingVersionsFieldNumber = 3;
		public const int DeleteRestoredArchiveFieldNumber = 4;
		public const int OverridePermissionsFieldNumber = 5;
		public const int RestoreCheckOutStateFieldNumber = 6;
		public const int DoNotDestroyObjectsFieldNumber = 7;
		public const int UseNamesAsAlisesFieldNumber = 8;
		public const int DisableExternalObjectTypesFieldNumber = 9;
		public const int DisableExternalUserGroupsFieldNumber = 10;
		public const int DisableEventHandlersFieldNumber = 11;
		public const int UseObjectTypeDefaultPermissionsFieldNumber = 12;
		public const int ActivateAutomaticPermissionsFieldNumber = 13;
		public const int IgnoreAutomaticPermissionsFieldNumber = 14;
		public const int DoNotUpdateStructureItemIdsFieldNumber = 15;
		public const int OmitDoneFileFieldNumber = 16;
		public const int DisableCodeInPropertyDefinitionsFieldNumber = 17;
		public const int DisableCodeInWorkflowsFieldNumber = 18;
		public const int AllowSignedCodeFieldNumber = 19;
		public const int ImportOlderViewsFieldNumber = 20;

		/// <summary>
		/// A single shared parser whose factory makes an empty instance, which is then filled
		/// through MergeFrom for each parse.
		/// </summary>
		private static readonly MessageParser<OBJRESTORINGFLAGS> _parser = new MessageParser<OBJRESTORINGFLAGS>(() => new OBJRESTORINGFLAGS());

		/// <summary>
		/// Stays null until a tag outside the known switch cases is read or merged in. Every method
		/// that touches it checks for null or passes it to UnknownFieldSet helpers.
		/// </summary>
		private UnknownFieldSet _unknownFields;

		public static MessageParser<OBJRESTORINGFLAGS> Parser { get { return _parser; } }

		public static MessageDescriptor Descriptor {
			// Looks this message up by position 34 in the reflection descriptor's message list, so
			// that position must stay in step with this message's place in the descriptor.
			get { return CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[34]; }
		}

		MessageDescriptor IMessage.Descriptor { get { return Descriptor; } }

		public OBJRESTORINGFLAGS() {
		}

		/// <summary>
		/// Copies every flag and clones the unknown-field set, so later merges into the copy do not
		/// change the source's unknown fields.
		/// </summary>
		public OBJRESTORINGFLAGS(OBJRESTORINGFLAGS other) : this() {
			All = other.All;
			TargetPathIsDirectory = other.TargetPathIsDirectory;
			OverwriteExistingVersions = other.OverwriteExistingVersions;
			DeleteRestoredArchive = other.DeleteRestoredArchive;
			OverridePermissions = other.OverridePermissions;
			RestoreCheckOutState = other.RestoreCheckOutState;
			DoNotDestroyObjects = other.DoNotDestroyObjects;
			UseNamesAsAlises = other.UseNamesAsAlises;
			DisableExternalObjectTypes = other.DisableExternalObjectTypes;
			DisableExternalUserGroups = other.DisableExternalUserGroups;
			DisableEventHandlers = other.DisableEventHandlers;
			UseObjectTypeDefaultPermissions = other.UseObjectTypeDefaultPermissions;
			ActivateAutomaticPermissions = other.ActivateAutomaticPermissions;
			IgnoreAutomaticPermissions = other.IgnoreAutomaticPermissions;
			DoNotUpdateStructureItemIds = other.DoNotUpdateStructureItemIds;
			OmitDoneFile = other.OmitDoneFile;
			DisableCodeInPropertyDefinitions = other.DisableCodeInPropertyDefinitions;
			DisableCodeInWorkflows = other.DisableCodeInWorkflows;
			AllowSignedCode = other.AllowSignedCode;
			ImportOlderViews = other.ImportOlderViews;
			_unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		/// <summary>
		/// Delegates to the copy constructor, so the clone carries the same flags and its own
		/// cloned unknown fields.
		/// </summary>
		public OBJRESTORINGFLAGS Clone() {
			return new OBJRESTORINGFLAGS(this);
		}
		
		/// <summary>
		/// Restore all objects (Default is to restore just one item).
		/// </summary>
		public bool All { get; set; }
		
		/// <summary>
		/// The target path specified is a directory.
		/// </summary>
		public bool TargetPathIsDirectory {get; set;}

		/// <summary>
		/// Overwrite latest version of an item if the item already exists in the vault.
		/// </summary>
		public bool OverwriteExistingVersions { get; set; }

		/// <summary>
		/// Delete the archive from which the objects were imported after successfully restoring the objects.
		/// </summary>
		public bool DeleteRestoredArchive { get; set; }

		/// <summary>
		/// Overwrite existing permissions of restored objects.
		/// </summary>
		public bool OverridePermissions { get; set; }

		/// <summary>
		/// Check-in and Check-out objects as they were on export.
		/// </summary>
		public bool RestoreCheckOutState { get; set; }

		/// <summary>
		/// Do not delete objects that are missing from the import archive (e.g. deleted between export and import).
		/// </summary>
		public bool DoNotDestroyObjects { get; set; }

		/// <summary>
		/// Object types, external object types, classes and property definitions are handled internally by their names, not their ID's.  
		/// </summary>
		public bool UseNamesAsAlises { get; set; }

		/// <summary>
		/// Field 9, tag 72. Like every flag, it is written only when true.
		/// </summary>
		public bool DisableExternalObjectTypes { get; set; }

		/// <summary>
		/// Field 10, tag 80.
		/// </summary>
		public bool DisableExternalUserGroups { get; set; }
		
		/// <summary>
		/// This prevents event handlers from running during import.
		/// </summary>
		public bool DisableEventHandlers { get; set; }

		/// <summary>
		/// Field 12, tag 96.
		/// </summary>
		public bool UseObjectTypeDefaultPermissions { get; set; }

		/// <summary>
		/// Field 13, tag 104.
		/// </summary>
		public bool ActivateAutomaticPermissions { get; set; }

		/// <summary>
		/// Causes the restore operation to ignore the automatic permissions and use the imported permissions.
		/// </summary>
		public bool IgnoreAutomaticPermissions { get; set; }

		/// <summary>
		/// Field 15, tag 120. This is the last field whose tag fits in one byte.
		/// </summary>
		public bool DoNotUpdateStructureItemIds { get; set; }

		/// <summary>
		/// Do not generate a done file once the operation has finished.
		/// </summary>
		public bool OmitDoneFile { get; set; }

		/// <summary>
		/// Causes the restore operation to disable code in property definitions.
		/// </summary>
		public bool DisableCodeInPropertyDefinitions { get; set; }

		/// <summary>
		/// Do not import any code or filters in external workflows being imported.
		/// </summary>
		public bool DisableCodeInWorkflows { get; set; }

		/// <summary>
		/// Restore signed code from a previous backup or transfer.
		/// </summary>
		public bool AllowSignedCode { get; set; }

		/// <summary>
		/// Allow the restore of a vault from an older full backup. 
		/// </summary>
		public bool ImportOlderViews { get; set; }

		/// <summary>
		/// The `as` cast turns any object of another type into null, which the typed overload then
		/// reports as not equal.
		/// </summary>
		public override bool Equals(object other) {
			return Equals(other as OBJRESTORINGFLAGS);
		}

		/// <summary>
		/// Two instances are equal only if all twenty flags match and their unknown-field sets are
		/// equal. The static object.Equals at the end treats two null sets as equal.
		/// </summary>
		public bool Equals(OBJRESTORINGFLAGS other) {
			if (other == null) return false;
			if (ReferenceEquals(other, this)) return true;
			return All == other.All
				&& TargetPathIsDirectory == other.TargetPathIsDirectory
				&& OverwriteExistingVersions == other.OverwriteExistingVersions
				&& DeleteRestoredArchive == other.DeleteRestoredArchive
				&& OverridePermissions == other.OverridePermissions
				&& RestoreCheckOutState == other.RestoreCheckOutState
				&& DoNotDestroyObjects == other.DoNotDestroyObjects
				&& UseNamesAsAlises == other.UseNamesAsAlises
				&& DisableExternalObjectTypes == other.DisableExternalObjectTypes
				&& DisableExternalUserGroups == other.DisableExternalUserGroups
				&& DisableEventHandlers == other.DisableEventHandlers
				&& UseObjectTypeDefaultPermissions == other.UseObjectTypeDefaultPermissions
				&& ActivateAutomaticPermissions == other.ActivateAutomaticPermissions
				&& IgnoreAutomaticPermissions == other.IgnoreAutomaticPermissions
				&& DoNotUpdateStructureItemIds == other.DoNotUpdateStructureItemIds
				&& OmitDoneFile == other.OmitDoneFile
				&& DisableCodeInPropertyDefinitions == other.DisableCodeInPropertyDefinitions
				&& DisableCodeInWorkflows == other.DisableCodeInWorkflows
				&& AllowSignedCode == other.AllowSignedCode
				&& ImportOlderViews == other.ImportOlderViews
				&& Equals(_unknownFields, other._unknownFields);
		}

		/// <summary>
		/// Starts at 1 and XORs in only the flags that are true. In .NET, true.GetHashCode() is 1,
		/// so each true flag flips the low bit. With no flags set the hash is 1, with one flag it
		/// is 0, and with two flags it is 1 again, before any unknown fields are mixed in.
		/// </summary>
		public override int GetHashCode() {
			int hash = 1;
			if (All) hash ^= All.GetHashCode();
			if (TargetPathIsDirectory) hash ^= TargetPathIsDirectory.GetHashCode();
			if (OverwriteExistingVersions) hash ^= OverwriteExistingVersions.GetHashCode();
			if (DeleteRestoredArchive) hash ^= DeleteRestoredArchive.GetHashCode();
			if (OverridePermissions) hash ^= OverridePermissions.GetHashCode();
			if (RestoreCheckOutState) hash ^= RestoreCheckOutState.GetHashCode();
			if (DoNotDestroyObjects) hash ^= DoNotDestroyObjects.GetHashCode();
			if (UseNamesAsAlises) hash ^= UseNamesAsAlises.GetHashCode();
			if (DisableExternalObjectTypes) hash ^= DisableExternalObjectTypes.GetHashCode();
			if (DisableExternalUserGroups) hash ^= DisableExternalUserGroups.GetHashCode();
			if (DisableEventHandlers) hash ^= DisableEventHandlers.GetHashCode();
			if (UseObjectTypeDefaultPermissions) hash ^= UseObjectTypeDefaultPermissions.GetHashCode();
			if (ActivateAutomaticPermissions) hash ^= ActivateAutomaticPermissions.GetHashCode();
			if (IgnoreAutomaticPermissions) hash ^= IgnoreAutomaticPermissions.GetHashCode();
			if (DoNotUpdateStructureItemIds) hash ^= DoNotUpdateStructureItemIds.GetHashCode();
			if (OmitDoneFile) hash ^= OmitDoneFile.GetHashCode();
			if (DisableCodeInPropertyDefinitions) hash ^= DisableCodeInPropertyDefinitions.GetHashCode();
			if (DisableCodeInWorkflows) hash ^= DisableCodeInWorkflows.GetHashCode();
			if (AllowSignedCode) hash ^= AllowSignedCode.GetHashCode();
			if (ImportOlderViews) hash ^= ImportOlderViews.GetHashCode();
			if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
			return hash;
		}

		/// <summary>
		/// Produces the JSON diagnostic form of the message. The DebuggerDisplay attribute on the
		/// class shows this string in the debugger.
		/// </summary>
		public override string ToString() {
			return JsonFormatter.ToDiagnosticString(this);
		}

		/// <summary>
		/// WriteRawMessage calls back into InternalWriteTo below.
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			output.WriteRawMessage(this);
		}

		/// <summary>
		/// False is the proto3 default, so a false flag is left out entirely, and reading it back
		/// gives false anyway. Each flag that is written costs a tag followed by one bool byte.
		/// </summary>
		void IBufferMessage.InternalWriteTo(ref WriteContext output) {
			if (All) { output.WriteRawTag(8); output.WriteBool(All); }
			if (TargetPathIsDirectory) { output.WriteRawTag(16); output.WriteBool(TargetPathIsDirectory); }
			if (OverwriteExistingVersions) { output.WriteRawTag(24); output.WriteBool(OverwriteExistingVersions); }
			if (DeleteRestoredArchive) { output.WriteRawTag(32); output.WriteBool(DeleteRestoredArchive); }
			if (OverridePermissions) { output.WriteRawTag(40); output.WriteBool(OverridePermissions); }
			if (RestoreCheckOutState) { output.WriteRawTag(48); output.WriteBool(RestoreCheckOutState); }
			if (DoNotDestroyObjects) { output.WriteRawTag(56); output.WriteBool(DoNotDestroyObjects); }
			if (UseNamesAsAlises) { output.WriteRawTag(64); output.WriteBool(UseNamesAsAlises); }
			if (DisableExternalObjectTypes) { output.WriteRawTag(72); output.WriteBool(DisableExternalObjectTypes); }
			if (DisableExternalUserGroups) { output.WriteRawTag(80); output.WriteBool(DisableExternalUserGroups); }
			if (DisableEventHandlers) { output.WriteRawTag(88); output.WriteBool(DisableEventHandlers); }
			if (UseObjectTypeDefaultPermissions) { output.WriteRawTag(96); output.WriteBool(UseObjectTypeDefaultPermissions); }
			if (ActivateAutomaticPermissions) { output.WriteRawTag(104); output.WriteBool(ActivateAutomaticPermissions); }
			if (IgnoreAutomaticPermissions) { output.WriteRawTag(112); output.WriteBool(IgnoreAutomaticPermissions); }
			if (DoNotUpdateStructureItemIds) { output.WriteRawTag(120); output.WriteBool(DoNotUpdateStructureItemIds); }
			// Fields 16 to 20 have tags of 128 and above, which need two varint bytes. For
			// example, 128 is written as 128 then 1: the low seven bits are 0 with the
			// continuation bit set, then the remaining 1. Tag 152 for field 19 is likewise 152
			// then 1.
			if (OmitDoneFile) { output.WriteRawTag(128, 1); output.WriteBool(OmitDoneFile); }
			if (DisableCodeInPropertyDefinitions) { output.WriteRawTag(136, 1); output.WriteBool(DisableCodeInPropertyDefinitions); }
			if (DisableCodeInWorkflows) { output.WriteRawTag(144, 1); output.WriteBool(DisableCodeInWorkflows); }
			if (AllowSignedCode) { output.WriteRawTag(152, 1); output.WriteBool(AllowSignedCode); }
			if (ImportOlderViews) { output.WriteRawTag(160, 1); output.WriteBool(ImportOlderViews); }
			// Unknown fields are appended after the known ones, so they are re-emitted unchanged.
			if (_unknownFields != null) _unknownFields.WriteTo(ref output);
		}

		/// <summary>
		/// Must match InternalWriteTo exactly. Fields 1 to 15 cost 2 bytes (one-byte tag plus bool)
		/// and fields 16 to 20 cost 3 bytes (two-byte tag plus bool). With every flag true the
		/// total is 15×2 + 5×3 = 45 bytes, plus any unknown fields.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (All) size += 2;
			if (TargetPathIsDirectory) size += 2;
			if (OverwriteExistingVersions) size += 2;
			if (DeleteRestoredArchive) size += 2;
			if (OverridePermissions) size += 2;
			if (RestoreCheckOutState) size += 2;
			if (DoNotDestroyObjects) size += 2;
			if (UseNamesAsAlises) size += 2;
			if (DisableExternalObjectTypes) size += 2;
			if (DisableExternalUserGroups) size += 2;
			if (DisableEventHandlers) size += 2;
			if (UseObjectTypeDefaultPermissions) size += 2;
			if (ActivateAutomaticPermissions) size += 2;
			if (IgnoreAutomaticPermissions) size += 2;
			if (DoNotUpdateStructureItemIds) size += 2;
			if (OmitDoneFile) size += 3;
			if (DisableCodeInPropertyDefinitions) size += 3;
			if (DisableCodeInWorkflows) size += 3;
			if (AllowSignedCode) size += 3;
			if (ImportOlderViews) size += 3;
			if (_unknownFields != null) size += _unknownFields.CalculateSize();
			return size;
		}

		/// <summary>
		/// Merging only sets flags: a flag that is true in other becomes true here, but a false
		/// flag in other never clears a true one. A null argument changes nothing. Unknown fields
		/// from both sides are combined.
		/// </summary>
		public void MergeFrom(OBJRESTORINGFLAGS other) {
			if (other == null) return;
			if (other.All) All = true;
			if (other.TargetPathIsDirectory) TargetPathIsDirectory = true;
			if (other.OverwriteExistingVersions) OverwriteExistingVersions = true;
			if (other.DeleteRestoredArchive) DeleteRestoredArchive = true;
			if (other.OverridePermissions) OverridePermissions = true;
			if (other.RestoreCheckOutState) RestoreCheckOutState = true;
			if (other.DoNotDestroyObjects) DoNotDestroyObjects = true;
			if (other.UseNamesAsAlises) UseNamesAsAlises = true;
			if (other.DisableExternalObjectTypes) DisableExternalObjectTypes = true;
			if (other.DisableExternalUserGroups) DisableExternalUserGroups = true;
			if (other.DisableEventHandlers) DisableEventHandlers = true;
			if (other.UseObjectTypeDefaultPermissions) UseObjectTypeDefaultPermissions = true;
			if (other.ActivateAutomaticPermissions) ActivateAutomaticPermissions = true;
			if (other.IgnoreAutomaticPermissions) IgnoreAutomaticPermissions = true;
			if (other.DoNotUpdateStructureItemIds) DoNotUpdateStructureItemIds = true;
			if (other.OmitDoneFile) OmitDoneFile = true;
			if (other.DisableCodeInPropertyDefinitions) DisableCodeInPropertyDefinitions = true;
			if (other.DisableCodeInWorkflows) DisableCodeInWorkflows = true;
			if (other.AllowSignedCode) AllowSignedCode = true;
			if (other.ImportOlderViews) ImportOlderViews = true;
			_unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		/// <summary>
		/// ReadRawMessage calls back into InternalMergeFrom below.
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			input.ReadRawMessage(this);
		}

		/// <summary>
		/// Reads each tag as a decoded varint until ReadTag returns 0 at the end of the input. A
		/// flag that appears more than once keeps the last value read.
		/// </summary>
		void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				// Wire type 4 marks the end of a group. Returning here leaves that tag for the
				// enclosing parser when this message is read as part of a group.
				if ((tag & 7) == 4) return;
				// Matches whole tags, so a known field number arriving with a wire type other than
				// varint does not hit its case and falls through to the unknown-field branch.
				switch (tag) {
					case 8: All = input.ReadBool(); break;
					case 16: TargetPathIsDirectory = input.ReadBool(); break;
					case 24: OverwriteExistingVersions = input.ReadBool(); break;
					case 32: DeleteRestoredArchive = input.ReadBool(); break;
					case 40: OverridePermissions = input.ReadBool(); break;
					case 48: RestoreCheckOutState = input.ReadBool(); break;
					case 56: DoNotDestroyObjects = input.ReadBool(); break;
					case 64: UseNamesAsAlises = input.ReadBool(); break;
					case 72: DisableExternalObjectTypes = input.ReadBool(); break;
					case 80: DisableExternalUserGroups = input.ReadBool(); break;
					case 88: DisableEventHandlers = input.ReadBool(); break;
					case 96: UseObjectTypeDefaultPermissions = input.ReadBool(); break;
					case 104: ActivateAutomaticPermissions = input.ReadBool(); break;
					case 112: IgnoreAutomaticPermissions = input.ReadBool(); break;
					case 120: DoNotUpdateStructureItemIds = input.ReadBool(); break;
					// The two bytes written for this field decode back to the single value 128, so
					// the case uses the full number.
					case 128: OmitDoneFile = input.ReadBool(); break;
					case 136: DisableCodeInPropertyDefinitions = input.ReadBool(); break;
					case 144: DisableCodeInWorkflows = input.ReadBool(); break;
					case 152: AllowSignedCode = input.ReadBool(); break;
					case 160: ImportOlderViews = input.ReadBool(); break;
					// Any other tag is parsed and kept in _unknownFields, creating the set on
					// first use.
					default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
				}
			}
		}
	}
#endregion
}
