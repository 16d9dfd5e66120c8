using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {
  /// <summary>
  /// Request object for GetFolderContentsOrDelta().
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetFolderContentsOrDeltaRequest : pb::IMessage<GetFolderContentsOrDeltaRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GetFolderContentsOrDeltaRequest> _parser = new pb::MessageParser<GetFolderContentsOrDeltaRequest>(() => new GetFolderContentsOrDeltaRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1058:MembersShouldNotExposeCertainConcreteTypes", Justification = "Expected behavior with protoc and Google WKTs")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<GetFolderContentsOrDeltaRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[207]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public GetFolderContentsOrDeltaRequest() {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public GetFolderContentsOrDeltaRequest(GetFolderContentsOrDeltaRequest other) : this() {
      callimp_ = other.callimp_;
      searchOptions_ = other.searchOptions_ != null ? other.searchOptions_.Clone() : null;
      parent_ = other.parent_.Clone();
      resultsPageRequests_ = other.resultsPageRequests_.Clone();
      callersCurrentVcversion_ = other.callersCurrentVcversion_;
      allowReturningDelta_ = other.allowReturningDelta_;
      upperChangeLimitForDelta_ = other.upperChangeLimitForDelta_;
      maxResults_ = other.maxResults_;
      facetFilter_ = other.facetFilter_ != null ? other.facetFilter_.Clone() : null;
      sorting_ = other.sorting_ != null ? other.sorting_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public GetFolderContentsOrDeltaRequest Clone() {
      return new GetFolderContentsOrDeltaRequest(this);
    }

    /// <summary>Field number for the "callimp" field.</summary>
    public const int CallimpFieldNumber = 1;
    private global::CyviRel.CallImportance callimp_ = global::CyviRel.CallImportance.Default;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public global::CyviRel.CallImportance Callimp {
      get { return callimp_; }
      set {
        callimp_ = value;
      }
    }

    /// <summary>Field number for the "SearchOptions" field.</summary>
    public const int SearchOptionsFieldNumber = 2;
    private global::CyviRel.SearchTarget searchOptions_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public global::CyviRel.SearchTarget SearchOptions {
      get { return searchOptions_; }
      set {
        searchOptions_ = value;
      }
    }

    /// <summary>Field number for the "parent" field.</summary>
    public const int ParentFieldNumber = 3;
    private static readonly pb::FieldCodec<global::CyviRel.Folder> _repeated_parent_codec
        = pb::FieldCodec.ForMessage(26, global::CyviRel.Folder.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.Folder> parent_ = new pbc::RepeatedField<global::CyviRel.Folder>();
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.Folder> Parent {
      get { return parent_; }
    }

    /// <summary>Field number for the "ResultsPageRequests" field.</summary>
    public const int ResultsPageRequestsFieldNumber = 4;
    private static readonly pb::FieldCodec<global::CyviRel.SearchResultsPageRequest> _repeated_resultsPageRequests_codec
        = pb::FieldCodec.ForMessage(34, global::CyviRel.SearchResultsPageRequest.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.SearchResultsPageRequest> resultsPageRequests_ = new pbc::RepeatedField<global::CyviRel.SearchResultsPageRequest>();
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.SearchResultsPageRequest> ResultsPageRequests {
      get { return resultsPageRequests_; }
    }

    /// <summary>Field number for the "callersCurrentVCVersion" field.</summary>
    public const int CallersCurrentVcversionFieldNumber = 5;
    private long callersCurrentVcversion_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public long CallersCurrentVcversion {
      get { return callersCurrentVcversion_; }
      set {
        callersCurrentVcversion_ = value;
      }
    }

    /// <summary>Field number for the "allowReturningDelta" field.</summary>
    public const int AllowReturningDeltaFieldNumber = 6;
    private bool allowReturningDelta_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool AllowReturningDelta {
      get { return allowReturningDelta_; }
      set {
        allowReturningDelta_ = value;
      }
    }

    /// <summary>Field number for the "upperChangeLimitForDelta" field.</summary>
    public const int UpperChangeLimitForDeltaFieldNumber = 7;
    private uint upperChangeLimitForDelta_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public uint UpperChangeLimitForDelta {
      get { return upperChangeLimitForDelta_; }
      set {
        upperChangeLimitForDelta_ = value;
      }
    }

    /// <summary>Field number for the "max_results" field.</summary>
    public const int MaxResultsFieldNumber = 8;
    private uint maxResults_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public uint MaxResults {
      get { return maxResults_; }
      set {
        maxResults_ = value;
      }
    }

    /// <summary>Field number for the "FacetFilter" field.</summary>
    public const int FacetFilterFieldNumber = 9;
    private global::CyviRel.StringValue facetFilter_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public global::CyviRel.StringValue FacetFilter {
      get { return facetFilter_; }
      set {
        facetFilter_ = value;
      }
    }

    /// <summary>Field number for the "Sorting" field.</summary>
    public const int SortingFieldNumber = 10;
    private global::CyviRel.SearchResultsSorting sorting_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public global::CyviRel.SearchResultsSorting Sorting {
      get { return sorting_; }
      set {
        sorting_ = value;
      }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetFolderContentsOrDeltaRequest);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(GetFolderContentsOrDeltaRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Callimp != other.Callimp) return false;
      if (!object.Equals(SearchOptions, other.SearchOptions)) return false;
      if(!parent_.Equals(other.parent_)) return false;
      if(!resultsPageRequests_.Equals(other.resultsPageRequests_)) return false;
      if (CallersCurrentVcversion != other.CallersCurrentVcversion) return false;
      if (AllowReturningDelta != other.AllowReturningDelta) return false;
      if (UpperChangeLimitForDelta != other.UpperChangeLimitForDelta) return false;
      if (MaxResults != other.MaxResults) return false;
      if (!object.Equals(FacetFilter, other.FacetFilter)) return false;
      if (!object.Equals(Sorting, other.Sorting)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Callimp != global::CyviRel.CallImportance.Default) hash ^= Callimp.GetHashCode();
      if (searchOptions_ != null) hash ^= SearchOptions.GetHashCode();
      hash ^= parent_.GetHashCode();
      hash ^= resultsPageRequests_.GetHashCode();
      if (CallersCurrentVcversion != 0L) hash ^= CallersCurrentVcversion.GetHashCode();
      if (AllowReturningDelta != false) hash ^= AllowReturningDelta.GetHashCode();
      if (UpperChangeLimitForDelta != 0) hash ^= UpperChangeLimitForDelta.GetHashCode();
      if (MaxResults != 0) hash ^= MaxResults.GetHashCode();
      if (facetFilter_ != null) hash ^= FacetFilter.GetHashCode();
      if (sorting_ != null) hash ^= Sorting.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Callimp != global::CyviRel.CallImportance.Default) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Callimp);
      }
      if (searchOptions_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(SearchOptions);
      }
      parent_.WriteTo(ref output, _repeated_parent_codec);
      resultsPageRequests_.WriteTo(ref output, _repeated_resultsPageRequests_codec);
      if (CallersCurrentVcversion != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(CallersCurrentVcversion);
      }
      if (AllowReturningDelta != false) {
        output.WriteRawTag(48);
        output.WriteBool(AllowReturningDelta);
      }
      if (UpperChangeLimitForDelta != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(UpperChangeLimitForDelta);
      }
      if (MaxResults != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(MaxResults);
      }
      if (facetFilter_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(FacetFilter);
      }
      if (sorting_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Sorting);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Callimp != global::CyviRel.CallImportance.Default) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Callimp);
      }
      if (searchOptions_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SearchOptions);
      }
      size += parent_.CalculateSize(_repeated_parent_codec);
      size += resultsPageRequests_.CalculateSize(_repeated_resultsPageRequests_codec);
      if (CallersCurrentVcversion != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CallersCurrentVcversion);
      }
      if (AllowReturningDelta != false) {
        size += 1 + 1;
      }
      if (UpperChangeLimitForDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UpperChangeLimitForDelta);
      }
      if (MaxResults != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxResults);
      }
      if (facetFilter_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FacetFilter);
      }
      if (sorting_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Sorting);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(GetFolderContentsOrDeltaRequest other) {
      if (other == null) {
        return;
      }
      if (other.Callimp != global::CyviRel.CallImportance.Default) {
        Callimp = other.Callimp;
      }
      if (other.searchOptions_ != null) {
        if (searchOptions_ == null) {
          SearchOptions = new global::CyviRel.SearchTarget();
        }
        SearchOptions.MergeFrom(other.SearchOptions);
      }
      parent_.Add(other.parent_);
      resultsPageRequests_.Add(other.resultsPageRequests_);
      if (other.CallersCurrentVcversion != 0L) {
        CallersCurrentVcversion = other.CallersCurrentVcversion;
      }
      if (other.AllowReturningDelta != false) {
        AllowReturningDelta = other.AllowReturningDelta;
      }
      if (other.UpperChangeLimitForDelta != 0) {
        UpperChangeLimitForDelta = other.UpperChangeLimitForDelta;
      }
      if (other.MaxResults != 0) {
        MaxResults = other.MaxResults;
      }
      if (other.facetFilter_ != null) {
        if (facetFilter_ == null) {
          FacetFilter = new global::CyviRel.StringValue();
        }
        FacetFilter.MergeFrom(other.FacetFilter);
      }
      if (other.sorting_ != null) {
        if (sorting_ == null) {
          Sorting = new global::CyviRel.SearchResultsSorting();
        }
        Sorting.MergeFrom(other.Sorting);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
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
          case 8: {
            Callimp = (global::CyviRel.CallImportance) input.ReadEnum();
            break;
          }
          case 18: {
            if (searchOptions_ == null) {
              SearchOptions = new global::CyviRel.SearchTarget();
            }
            input.ReadMessage(SearchOptions);
            break;
          }
          case 26: {
            parent_.AddEntriesFrom(ref input, _repeated_parent_codec);
            break;
          }
          case 34: {
            resultsPageRequests_.AddEntriesFrom(ref input, _repeated_resultsPageRequests_codec);
            break;
          }
          case 40: {
            CallersCurrentVcversion = input.ReadInt64();
            break;
          }
          case 48: {
            AllowReturningDelta = input.ReadBool();
            break;
          }
          case 56: {
            UpperChangeLimitForDelta = input.ReadUInt32();
            break;
          }
          case 64: {
            MaxResults = input.ReadUInt32();
            break;
          }
          case 74: {
            if (facetFilter_ == null) {
              FacetFilter = new global::CyviRel.StringValue();
            }
            input.ReadMessage(FacetFilter);
            break;
          }
          case 82: {
            if (sorting_ == null) {
              Sorting = new global::CyviRel.SearchResultsSorting();
            }
            input.ReadMessage(Sorting);
            break;
          }
        }
      }
    }
  }
}
