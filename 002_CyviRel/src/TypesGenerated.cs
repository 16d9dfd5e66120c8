#region Designer generated code
namespace CyviRel
{
	using System.Linq;
	using System.Diagnostics;
	using System;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using Google.Protobuf;
	using Google.Protobuf.Reflection;

	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class SearchFlags : IMessage<SearchFlags>, IMessage, IEquatable<SearchFlags>, IDeepCloneable<SearchFlags>, IBufferMessage
	{
		private static readonly MessageParser<SearchFlags> _parser = new MessageParser<SearchFlags>(() => new SearchFlags());

		private UnknownFieldSet _unknownFields;

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static MessageParser<SearchFlags> Parser { get { return _parser; } }

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static MessageDescriptor Descriptor
		{
			get { return CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[40]; }
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		MessageDescriptor IMessage.Descriptor
		{
			get { return Descriptor; }
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public SearchFlags()
		{
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public SearchFlags(SearchFlags other) : this()
		{
			all_ = other.all_;
			lookInAllVersions_ = other.lookInAllVersions_;
			returnLatestVisibleVersion_ = other.returnLatestVisibleVersion_;
			separatelySearchInEachObjectType_ = other.separatelySearchInEachObjectType_;
			allowQuickRefreshForExternalObjectTypes_ = other.allowQuickRefreshForExternalObjectTypes_;
			disableRelevancyRanking_ = other.disableRelevancyRanking_;
			separatelySearchSpecificObjectTypes_ = other.separatelySearchSpecificObjectTypes_;
			includeUnmanagedObjects_ = other.includeUnmanagedObjects_;
			individualLimitForEachExternalRepository_ = other.individualLimitForEachExternalRepository_;
			_unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public SearchFlags Clone()
		{
			return new SearchFlags(this);
		}

		public const int AllFieldNumber = 1;
		private bool all_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool All
		{
			get { return all_; }
			set { all_ = value; }
		}

		public const int LookInAllVersionsFieldNumber = 2;
		private bool lookInAllVersions_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool LookInAllVersions
		{
			get { return lookInAllVersions_; }
			set { lookInAllVersions_ = value; }
		}

		public const int ReturnLatestVisibleVersionFieldNumber = 3;
		private bool returnLatestVisibleVersion_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool ReturnLatestVisibleVersion
		{
			get { return returnLatestVisibleVersion_; }
			set { returnLatestVisibleVersion_ = value; }
		}

		public const int SeparatelySearchInEachObjectTypeFieldNumber = 4;
		private bool separatelySearchInEachObjectType_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool SeparatelySearchInEachObjectType
		{
			get { return separatelySearchInEachObjectType_; }
			set { separatelySearchInEachObjectType_ = value; }
		}

		public const int AllowQuickRefreshForExternalObjectTypesFieldNumber = 5;
		private bool allowQuickRefreshForExternalObjectTypes_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool AllowQuickRefreshForExternalObjectTypes
		{
			get { return allowQuickRefreshForExternalObjectTypes_; }
			set { allowQuickRefreshForExternalObjectTypes_ = value; }
		}

		public const int DisableRelevancyRankingFieldNumber = 6;
		private bool disableRelevancyRanking_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool DisableRelevancyRanking
		{
			get { return disableRelevancyRanking_; }
			set { disableRelevancyRanking_ = value; }
		}

		public const int SeparatelySearchSpecificObjectTypesFieldNumber = 7;
		private bool separatelySearchSpecificObjectTypes_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool SeparatelySearchSpecificObjectTypes
		{
			get { return separatelySearchSpecificObjectTypes_; }
			set { separatelySearchSpecificObjectTypes_ = value; }
		}

		public const int IncludeUnmanagedObjectsFieldNumber = 8;
		private bool includeUnmanagedObjects_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool IncludeUnmanagedObjects
		{
			get { return includeUnmanagedObjects_; }
			set { includeUnmanagedObjects_ = value; }
		}

		public const int IndividualLimitForEachExternalRepositoryFieldNumber = 9;
		private bool individualLimitForEachExternalRepository_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool IndividualLimitForEachExternalRepository
		{
			get { return individualLimitForEachExternalRepository_; }
			set { individualLimitForEachExternalRepository_ = value; }
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as SearchFlags);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(SearchFlags other)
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
			if (LookInAllVersions != other.LookInAllVersions) return false;
			if (ReturnLatestVisibleVersion != other.ReturnLatestVisibleVersion) return false;
			if (SeparatelySearchInEachObjectType != other.SeparatelySearchInEachObjectType) return false;
			if (AllowQuickRefreshForExternalObjectTypes != other.AllowQuickRefreshForExternalObjectTypes) return false;
			if (DisableRelevancyRanking != other.DisableRelevancyRanking) return false;
			if (SeparatelySearchSpecificObjectTypes != other.SeparatelySearchSpecificObjectTypes) return false;
			if (IncludeUnmanagedObjects != other.IncludeUnmanagedObjects) return false;
			if (IndividualLimitForEachExternalRepository != other.IndividualLimitForEachExternalRepository) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (All) hash ^= All.GetHashCode();
			if (LookInAllVersions) hash ^= LookInAllVersions.GetHashCode();
			if (ReturnLatestVisibleVersion) hash ^= ReturnLatestVisibleVersion.GetHashCode();
			if (SeparatelySearchInEachObjectType) hash ^= SeparatelySearchInEachObjectType.GetHashCode();
			if (AllowQuickRefreshForExternalObjectTypes) hash ^= AllowQuickRefreshForExternalObjectTypes.GetHashCode();
			if (DisableRelevancyRanking) hash ^= DisableRelevancyRanking.GetHashCode();
			if (SeparatelySearchSpecificObjectTypes) hash ^= SeparatelySearchSpecificObjectTypes.GetHashCode();
			if (IncludeUnmanagedObjects) hash ^= IncludeUnmanagedObjects.GetHashCode();
			if (IndividualLimitForEachExternalRepository) hash ^= IndividualLimitForEachExternalRepository.GetHashCode();
			if (_unknownFields != null)
			{
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return JsonFormatter.ToDiagnosticString(this);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void IBufferMessage.InternalWriteTo(ref WriteContext output)
		{
			if (All)
			{
				output.WriteRawTag(8);
				output.WriteBool(All);
			}
			if (LookInAllVersions)
			{
				output.WriteRawTag(16);
				output.WriteBool(LookInAllVersions);
			}
			if (ReturnLatestVisibleVersion)
			{
				output.WriteRawTag(24);
				output.WriteBool(ReturnLatestVisibleVersion);
			}
			if (SeparatelySearchInEachObjectType)
			{
				output.WriteRawTag(32);
				output.WriteBool(SeparatelySearchInEachObjectType);
			}
			if (AllowQuickRefreshForExternalObjectTypes)
			{
				output.WriteRawTag(40);
				output.WriteBool(AllowQuickRefreshForExternalObjectTypes);
			}
			if (DisableRelevancyRanking)
			{
				output.WriteRawTag(48);
				output.WriteBool(DisableRelevancyRanking);
			}
			if (SeparatelySearchSpecificObjectTypes)
			{
				output.WriteRawTag(56);
				output.WriteBool(SeparatelySearchSpecificObjectTypes);
			}
			if (IncludeUnmanagedObjects)
			{
				output.WriteRawTag(64);
				output.WriteBool(IncludeUnmanagedObjects);
			}
			if (IndividualLimitForEachExternalRepository)
			{
				output.WriteRawTag(72);
				output.WriteBool(IndividualLimitForEachExternalRepository);
			}
			if (_unknownFields != null)
			{
				_unknownFields.WriteTo(ref output);
			}
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int CalculateSize()
		{
			int size = 0;
			if (All) size += 1 + 1;
			if (LookInAllVersions) size += 1 + 1;
			if (ReturnLatestVisibleVersion) size += 1 + 1;
			if (SeparatelySearchInEachObjectType) size += 1 + 1;
			if (AllowQuickRefreshForExternalObjectTypes) size += 1 + 1;
			if (DisableRelevancyRanking) size += 1 + 1;
			if (SeparatelySearchSpecificObjectTypes) size += 1 + 1;
			if (IncludeUnmanagedObjects) size += 1 + 1;
			if (IndividualLimitForEachExternalRepository) size += 1 + 1;
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(SearchFlags other)
		{
			if (other == null)
			{
				return;
			}
			if (other.All) All = other.All;
			if (other.LookInAllVersions) LookInAllVersions = other.LookInAllVersions;
			if (other.ReturnLatestVisibleVersion) ReturnLatestVisibleVersion = other.ReturnLatestVisibleVersion;
			if (other.SeparatelySearchInEachObjectType) SeparatelySearchInEachObjectType = other.SeparatelySearchInEachObjectType;
			if (other.AllowQuickRefreshForExternalObjectTypes) AllowQuickRefreshForExternalObjectTypes = other.AllowQuickRefreshForExternalObjectTypes;
			if (other.DisableRelevancyRanking) DisableRelevancyRanking = other.DisableRelevancyRanking;
			if (other.SeparatelySearchSpecificObjectTypes) SeparatelySearchSpecificObjectTypes = other.SeparatelySearchSpecificObjectTypes;
			if (other.IncludeUnmanagedObjects) IncludeUnmanagedObjects = other.IncludeUnmanagedObjects;
			if (other.IndividualLimitForEachExternalRepository) IndividualLimitForEachExternalRepository = other.IndividualLimitForEachExternalRepository;
			_unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[DebuggerNonUserCode]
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
					default:
						_unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
					case 8:
						All = input.ReadBool();
						break;
					case 16:
						LookInAllVersions = input.ReadBool();
						break;
					case 24:
						ReturnLatestVisibleVersion = input.ReadBool();
						break;
					case 32:
						SeparatelySearchInEachObjectType = input.ReadBool();
						break;
					case 40:
						AllowQuickRefreshForExternalObjectTypes = input.ReadBool();
						break;
					case 48:
						DisableRelevancyRanking = input.ReadBool();
						break;
					case 56:
						SeparatelySearchSpecificObjectTypes = input.ReadBool();
						break;
					case 64:
						IncludeUnmanagedObjects = input.ReadBool();
						break;
					case 72:
						IndividualLimitForEachExternalRepository = input.ReadBool();
						break;
				}
			}
		}
	}


	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class SEARCHSTATUSFLAGS : IMessage<SEARCHSTATUSFLAGS>, IMessage, IEquatable<SEARCHSTATUSFLAGS>, IDeepCloneable<SEARCHSTATUSFLAGS>, IBufferMessage
	{
		private static readonly MessageParser<SEARCHSTATUSFLAGS> _parser = new MessageParser<SEARCHSTATUSFLAGS>(() => new SEARCHSTATUSFLAGS());

		private UnknownFieldSet _unknownFields;

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static MessageParser<SEARCHSTATUSFLAGS> Parser { get { return _parser; } }

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static MessageDescriptor Descriptor
		{
			get { return CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[41]; }
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		MessageDescriptor IMessage.Descriptor
		{
			get { return Descriptor; }
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public SEARCHSTATUSFLAGS()
		{
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public SEARCHSTATUSFLAGS(SEARCHSTATUSFLAGS other) : this()
		{
			all_ = other.all_;
			multiphaseObjectTypeSearchNeeded_ = other.multiphaseObjectTypeSearchNeeded_;
			wildcardExpansionLimitExceeded_ = other.wildcardExpansionLimitExceeded_;
			mayContainStaleData_ = other.mayContainStaleData_;
			resortedToDefaultSort_ = other.resortedToDefaultSort_;
			resortedToDefaultSortTooManyResults_ = other.resortedToDefaultSortTooManyResults_;
			sortedByEngine_ = other.sortedByEngine_;
			_unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public SEARCHSTATUSFLAGS Clone()
		{
			return new SEARCHSTATUSFLAGS(this);
		}

		public const int AllFieldNumber = 1;
		private bool all_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool All
		{
			get { return all_; }
			set { all_ = value; }
		}

		public const int MultiphaseObjectTypeSearchNeededFieldNumber = 2;
		private bool multiphaseObjectTypeSearchNeeded_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool MultiphaseObjectTypeSearchNeeded
		{
			get { return multiphaseObjectTypeSearchNeeded_; }
			set { multiphaseObjectTypeSearchNeeded_ = value; }
		}

		public const int WildcardExpansionLimitExceededFieldNumber = 3;
		private bool wildcardExpansionLimitExceeded_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool WildcardExpansionLimitExceeded
		{
			get { return wildcardExpansionLimitExceeded_; }
			set { wildcardExpansionLimitExceeded_ = value; }
		}

		public const int MayContainStaleDataFieldNumber = 4;
		private bool mayContainStaleData_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool MayContainStaleData
		{
			get { return mayContainStaleData_; }
			set { mayContainStaleData_ = value; }
		}

		public const int ResortedToDefaultSortFieldNumber = 5;
		private bool resortedToDefaultSort_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool ResortedToDefaultSort
		{
			get { return resortedToDefaultSort_; }
			set { resortedToDefaultSort_ = value; }
		}

		public const int ResortedToDefaultSortTooManyResultsFieldNumber = 6;
		private bool resortedToDefaultSortTooManyResults_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool ResortedToDefaultSortTooManyResults
		{
			get { return resortedToDefaultSortTooManyResults_; }
			set { resortedToDefaultSortTooManyResults_ = value; }
		}

		public const int SortedByEngineFieldNumber = 7;
		private bool sortedByEngine_;
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool SortedByEngine
		{
			get { return sortedByEngine_; }
			set { sortedByEngine_ = value; }
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as SEARCHSTATUSFLAGS);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(SEARCHSTATUSFLAGS other)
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
			if (MultiphaseObjectTypeSearchNeeded != other.MultiphaseObjectTypeSearchNeeded) return false;
			if (WildcardExpansionLimitExceeded != other.WildcardExpansionLimitExceeded) return false;
			if (MayContainStaleData != other.MayContainStaleData) return false;
			if (ResortedToDefaultSort != other.ResortedToDefaultSort) return false;
			if (ResortedToDefaultSortTooManyResults != other.ResortedToDefaultSortTooManyResults) return false;
			if (SortedByEngine != other.SortedByEngine) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (All) hash ^= All.GetHashCode();
			if (MultiphaseObjectTypeSearchNeeded) hash ^= MultiphaseObjectTypeSearchNeeded.GetHashCode();
			if (WildcardExpansionLimitExceeded) hash ^= WildcardExpansionLimitExceeded.GetHashCode();
			if (MayContainStaleData) hash ^= MayContainStaleData.GetHashCode();
			if (ResortedToDefaultSort) hash ^= ResortedToDefaultSort.GetHashCode();
			if (ResortedToDefaultSortTooManyResults) hash ^= ResortedToDefaultSortTooManyResults.GetHashCode();
			if (SortedByEngine) hash ^= SortedByEngine.GetHashCode();
			if (_unknownFields != null)
			{
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return JsonFormatter.ToDiagnosticString(this);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void IBufferMessage.InternalWriteTo(ref WriteContext output)
		{
			if (All)
			{
				output.WriteRawTag(8);
				output.WriteBool(All);
			}
			if (MultiphaseObjectTypeSearchNeeded)
			{
				output.WriteRawTag(16);
				output.WriteBool(MultiphaseObjectTypeSearchNeeded);
			}
			if (WildcardExpansionLimitExceeded)
			{
				output.WriteRawTag(24);
				output.WriteBool(WildcardExpansionLimitExceeded);
			}
			if (MayContainStaleData)
			{
				output.WriteRawTag(32);
				output.WriteBool(MayContainStaleData);
			}
			if (ResortedToDefaultSort)
			{
				output.WriteRawTag(40);
				output.WriteBool(ResortedToDefaultSort);
			}
			if (ResortedToDefaultSortTooManyResults)
			{
				output.WriteRawTag(48);
				output.WriteBool(ResortedToDefaultSortTooManyResults);
			}
			if (SortedByEngine)
			{
				output.WriteRawTag(56);
				output.WriteBool(SortedByEngine);
			}
			if (_unknownFields != null)
			{
				_unknownFields.WriteTo(ref output);
			}
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int CalculateSize()
		{
			int size = 0;
			if (All) size += 1 + 1;
			if (MultiphaseObjectTypeSearchNeeded) size += 1 + 1;
			if (WildcardExpansionLimitExceeded) size += 1 + 1;
			if (MayContainStaleData) size += 1 + 1;
			if (ResortedToDefaultSort) size += 1 + 1;
			if (ResortedToDefaultSortTooManyResults) size += 1 + 1;
			if (SortedByEngine) size += 1 + 1;
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(SEARCHSTATUSFLAGS other)
		{
			if (other == null)
			{
				return;
			}
			if (other.All) All = other.All;
			if (other.MultiphaseObjectTypeSearchNeeded) MultiphaseObjectTypeSearchNeeded = other.MultiphaseObjectTypeSearchNeeded;
			if (other.WildcardExpansionLimitExceeded) WildcardExpansionLimitExceeded = other.WildcardExpansionLimitExceeded;
			if (other.MayContainStaleData) MayContainStaleData = other.MayContainStaleData;
			if (other.ResortedToDefaultSort) ResortedToDefaultSort = other.ResortedToDefaultSort;
			if (other.ResortedToDefaultSortTooManyResults) ResortedToDefaultSortTooManyResults = other.ResortedToDefaultSortTooManyResults;
			if (other.SortedByEngine) SortedByEngine = other.SortedByEngine;
			_unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[DebuggerNonUserCode]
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
					default:
						_unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
					case 8:
						All = input.ReadBool();
						break;
					case 16:
						MultiphaseObjectTypeSearchNeeded = input.ReadBool();
						break;
					case 24:
						WildcardExpansionLimitExceeded = input.ReadBool();
						break;
					case 32:
						MayContainStaleData = input.ReadBool();
						break;
					case 40:
						ResortedToDefaultSort = input.ReadBool();
						break;
					case 48:
						ResortedToDefaultSortTooManyResults = input.ReadBool();
						break;
					case 56:
						SortedByEngine = input.ReadBool();
						break;
				}
			}
		}
	}
}
#endregion
