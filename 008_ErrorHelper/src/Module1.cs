unsafe internal partial class Module1
{
    /// <summary>
    /// Splits a packed flag word into the boolean properties of an existing ItemFlags object by
    /// testing one bit per property. Bits 0 to 4 and 6 to 8 are read, and bit 5 and every bit above
    /// 8 are ignored. For example, a value of 0x41 (65) sets IsStub (bit 0) and IsNormal (bit 6) to
    /// true and every other property to false.
    /// </summary>
    internal static void ReadItemFlags(uint* source, global::CyviRel.Common.Types.ItemFlags target)
    {
        byte isStub;
        byte isDeleted;
        byte isAccessedByValid;
        byte hasSharedFiles;
        byte isConflict;
        byte isNormal;
        byte isView;
        byte hasExternalData;
        // Each line masks a single bit with & 1 after shifting it down, so a property is true
        // exactly when that bit is set. The byte locals only hold the intermediate bit.
        target.IsStub = (isStub = (byte)(*source & 1u)) != 0;
        target.IsDeleted = (isDeleted = (byte)(*source >> 1 & 1)) != 0;
        target.IsAccessedByValid = (isAccessedByValid = (byte)(*source >> 2 & 1)) != 0;
        target.HasSharedFiles = (hasSharedFiles = (byte)(*source >> 3 & 1)) != 0;
        target.IsConflict = (isConflict = (byte)(*source >> 4 & 1)) != 0;
        target.IsNormal = (isNormal = (byte)(*source >> 6 & 1)) != 0;
        target.IsView = (isView = (byte)(*source >> 7 & 1)) != 0;
        target.HasExternalData = (hasExternalData = (byte)(*source >> 8 & 1)) != 0;
    }
    /// <summary>
    /// Convenience overload that allocates a new ItemInfo and fills it through the two-argument
    /// ReadItemInfo. The caller gets a fresh object not shared with any other structure.
    /// </summary>
    internal static global::CyviRel.Common.Types.ItemInfo ReadItemInfo(CMF_ItemInfo* source)
    {
        global::CyviRel.Common.Types.ItemInfo target = new global::CyviRel.Common.Types.ItemInfo();
        ReadItemInfo(source, target);
        return target;
    }
    /// <summary>
    /// Writes a managed Lookup into native form in two steps. First, its ItemInfo base part goes
    /// into the item-info region of target. Second, its Version goes into the version region. Both
    /// regions are reached through the GetMutable accessors rather than by offset.
    /// </summary>
    internal static void WriteLookup(global::CyviRel.Common.Types.Lookup source, CMF_Lookup* target)
    {
        // The cast passes the Lookup as its ItemInfo base, so WriteItemInfo writes only the
        // base-class fields.
        WriteItemInfo((global::CyviRel.Common.Types.ItemInfo)source, GetMutableLookupItemInfo(target));
        CMF_ObjVerVersion* version = GetMutableLookupVersion(target);
        WriteObjVerVersion(source.Version, version);
    }
    /// <summary>
    /// Mirror of WriteLookup: fills an existing Lookup from native memory, base ItemInfo first and
    /// then the version.
    /// </summary>
    internal static void ReadLookup(CMF_Lookup* source, global::CyviRel.Common.Types.Lookup target)
    {
        ReadItemInfo(GetLookupItemInfo(source), (global::CyviRel.Common.Types.ItemInfo)target);
        // Nothing is assigned back to target.Version. The read only takes effect through the
        // ObjVerVersion instance the property already holds, so that instance must exist before
        // the call.
        global::CyviRel.Common.Types.ObjVerVersion version = target.Version;
        ReadObjVerVersion(GetLookupVersion(source), version);
    }
    /// <summary>
    /// Allocates a new ObjectFile and fills it through the two-argument ReadObjectFile overload.
    /// </summary>
    internal static global::CyviRel.Common.Types.ObjectFile ReadObjectFile(CMF_File* source)
    {
        global::CyviRel.Common.Types.ObjectFile target = new global::CyviRel.Common.Types.ObjectFile();
        ReadObjectFile(source, target);
        return target;
    }
    /// <summary>
    /// Writes the ObjectVersion base part first and then the ObjectLevelInfo part, each into its
    /// own mutable sub-region of the native ObjectVersionEx.
    /// </summary>
    internal static void WriteObjectVersionEx(global::CyviRel.Common.Types.ObjectVersionEx source, CMF_ObjectVersionEx* target)
    {
        WriteObjectVersion((global::CyviRel.Common.Types.ObjectVersion)source, GetMutableObjectVersion(target));
        CMF_ObjectLevelInfo* objectLevelInfo = GetMutableObjectLevelInfo(target);
        WriteObjectLevelInfo(source.ObjectLevelInfo, objectLevelInfo);
    }
    /// <summary>
    /// Fills an existing ObjectVersionEx from native memory. As in ReadLookup, the ObjectLevelInfo
    /// is read into the instance target already holds, not into a new one.
    /// </summary>
    internal static void ReadObjectVersionEx(CMF_ObjectVersionEx* source, global::CyviRel.Common.Types.ObjectVersionEx target)
    {
        ReadObjectVersion(GetObjectVersion(source), (global::CyviRel.Common.Types.ObjectVersion)target);
        global::CyviRel.Common.Types.ObjectLevelInfo objectLevelInfo = target.ObjectLevelInfo;
        ReadObjectLevelInfo(GetObjectLevelInfo(source), objectLevelInfo);
    }
    /// <summary>
    /// Builds the native extended-with-properties structure in layers. It writes the
    /// ObjectVersionEx part (which in turn writes ObjectVersion and ObjectLevelInfo), then the
    /// property values, the ACL and the client permissions.
    /// </summary>
    internal static void WriteObjectVersionExWithProperties(global::CyviRel.Common.Types.ObjectVersionExWithProperties source, CMF_ObjectVersionExWP* target)
    {
        WriteObjectVersionEx((global::CyviRel.Common.Types.ObjectVersionEx)source, GetMutableObjectVersionEx(target));
        CMF_PropertyValueArray* propertyValues = GetMutablePropertyValues(target);
        WritePropertyValueArray(source.PropertyValues, propertyValues);
        // The ACL and permission slots are pointer-to-pointer. WriteAcl and
        // WriteObjectPermissionsForClient receive the slot itself, so they can place or replace
        // the native object the slot refers to.
        CMF_ACL** acl = GetMutableAcl(target);
        WriteAcl(source.Acl, acl);
        CMF_ObjectPermissionsForClient** permissions = GetMutableObjectPermissionsForClient(target);
        WriteObjectPermissionsForClient(source.ObjectPermissionsForClient, permissions);
    }
    /// <summary>
    /// Packs four boolean properties into a flag word, one bit each, and is the inverse of
    /// ReadObjectVersionFlags.
    /// </summary>
    internal static void WriteObjectVersionFlags(global::CyviRel.Common.Types.ObjectVersionFlags source, uint* target)
    {
        *target = 0;
        // The word is cleared first, so bits left over from earlier contents never survive. Each
        // true property then ORs in its own bit. For example, IsCompleted plus HasFileDuplicates
        // gives 1 | 8 = 9.
        if (source.IsCompleted)
        {
            *target |= 1u;
        }
        if (source.HasRelatedObjects)
        {
            *target |= 2u;
        }
        if (source.IsCompletedByRejecting)
        {
            *target |= 4u;
        }
        if (source.HasFileDuplicates)
        {
            *target |= 8u;
        }
    }
    /// <summary>
    /// Unpacks bits 0 to 3 of the flag word into the four ObjectVersionFlags properties, matching
    /// the bit positions WriteObjectVersionFlags uses.
    /// </summary>
    internal static void ReadObjectVersionFlags(uint* source, global::CyviRel.Common.Types.ObjectVersionFlags target)
    {
        byte isCompleted;
        byte hasRelatedObjects;
        byte isCompletedByRejecting;
        byte hasFileDuplicates;
        // For example, a word of 6 yields HasRelatedObjects and IsCompletedByRejecting true, and
        // the other two false.
        target.IsCompleted = (isCompleted = (byte)(*source & 1u)) != 0;
        target.HasRelatedObjects = (hasRelatedObjects = (byte)(*source >> 1 & 1)) != 0;
        target.IsCompletedByRejecting = (isCompletedByRejecting = (byte)(*source >> 2 & 1)) != 0;
        target.HasFileDuplicates = (hasFileDuplicates = (byte)(*source >> 3 & 1)) != 0;
    }
    /// <summary>
    /// Writes a managed ObjID into native memory. The repository part goes inside the item-ID
    /// sub-structure, then the numeric item ID, then the object type.
    /// </summary>
    internal static void WriteObjId(global::CyviRel.Common.Types.ObjID source, CMF_ObjID* target)
    {
        CMF_ItemID* itemId = GetMutableItemId(target);
        // The ObjID is passed as its ExternalRepositoryID base, so only those fields are written
        // into the repository region of the item ID.
        WriteExternalRepositoryId((global::CyviRel.Common.Types.ExternalRepositoryID)source, GetMutableExternalRepositoryId(itemId));
        *(int*)itemId = ((global::CyviRel.Common.Types.ItemID)source).ID;
        *(int*)target = source.Type;
    }
    /// <summary>
    /// Allocates a new ObjID and fills it through the two-argument ReadObjId overload.
    /// </summary>
    internal static global::CyviRel.Common.Types.ObjID ReadObjId(CMF_ObjID* source)
    {
        global::CyviRel.Common.Types.ObjID target = new global::CyviRel.Common.Types.ObjID();
        ReadObjId(source, target);
        return target;
    }
    /// <summary>
    /// Reverses WriteObjId, reading from the same places that method writes to.
    /// </summary>
    internal static void ReadObjId(CMF_ObjID* source, global::CyviRel.Common.Types.ObjID target)
    {
        CMF_ItemID* itemId = GetItemId(source);
        // The repository fields come from the region nested inside the item ID. They are written
        // into target through its ExternalRepositoryID base.
        ReadExternalRepositoryId(GetExternalRepositoryId(itemId), (global::CyviRel.Common.Types.ExternalRepositoryID)target);
        ((global::CyviRel.Common.Types.ItemID)target).ID = *(int*)itemId;
        // The type is read as the first int of the native ObjID, while the numeric ID above is the
        // first int of its nested item ID.
        target.Type = *(int*)source;
    }
    /// <summary>
    /// Writes the object identity through WriteObjId and then the version through
    /// WriteObjVerVersion, each into its own sub-region of the native ObjVer.
    /// </summary>
    internal static void WriteObjVer(global::CyviRel.Common.Types.ObjVer source, CMF_ObjVer* target)
    {
        WriteObjId((global::CyviRel.Common.Types.ObjID)source, GetMutableObjVerObjId(target));
        CMF_ObjVerVersion* version = GetMutableObjVerVersion(target);
        WriteObjVerVersion(source.Version, version);
    }
    /// <summary>
    /// Allocates a new ObjVer and fills it through the two-argument ReadObjVer overload.
    /// </summary>
    internal static global::CyviRel.Common.Types.ObjVer ReadObjVer(CMF_ObjVer* source)
    {
        global::CyviRel.Common.Types.ObjVer target = new global::CyviRel.Common.Types.ObjVer();
        ReadObjVer(source, target);
        return target;
    }
    /// <summary>
    /// Fills an existing ObjVer: the ObjID part comes first through the base-class cast, then the
    /// version into the instance target.Version already holds.
    /// </summary>
    internal static void ReadObjVer(CMF_ObjVer* source, global::CyviRel.Common.Types.ObjVer target)
    {
        ReadObjId(GetObjVerObjId(source), (global::CyviRel.Common.Types.ObjID)target);
        global::CyviRel.Common.Types.ObjVerVersion version = target.Version;
        ReadObjVerVersion(GetObjVerVersion(source), version);
    }
    /// <summary>
    /// Allocates a new PropertyDef and fills it through the two-argument ReadPropertyDef overload.
    /// </summary>
    internal static global::CyviRel.Common.Types.PropertyDef ReadPropertyDef(CMF_PropertyDef* source)
    {
        global::CyviRel.Common.Types.PropertyDef target = new global::CyviRel.Common.Types.PropertyDef();
        ReadPropertyDef(source, target);
        return target;
    }
    /// <summary>
    /// Stores the property definition ID as the first int of the native value, then writes the
    /// typed value into its sub-region.
    /// </summary>
    internal static void WritePropertyValue(global::CyviRel.Common.Types.PropertyValue source, CMF_PropertyValue* target)
    {
        *(int*)target = source.PropertyDef;
        CMF_TypedValue* typedValue = GetMutableTypedValue(target);
        WriteTypedValue(source.Value, typedValue);
    }
    /// <summary>
    /// Reads the definition ID from the first int of the native value. It then fills the TypedValue
    /// object target.Value already holds, so that property must be set beforehand.
    /// </summary>
    internal static void ReadPropertyValue(CMF_PropertyValue* source, global::CyviRel.Common.Types.PropertyValue target)
    {
        target.PropertyDef = *(int*)source;
        global::CyviRel.Common.Types.TypedValue typedValue = target.Value;
        ReadTypedValue(GetTypedValue(source), typedValue);
    }
    /// <summary>
    /// Allocates a new RepositoryAclSubject and fills it through the two-argument overload.
    /// </summary>
    internal static global::CyviRel.Common.Types.RepositoryAclSubject ReadRepositoryAclSubject(CMF_RepositoryACLSubject* source)
    {
        global::CyviRel.Common.Types.RepositoryAclSubject target = new global::CyviRel.Common.Types.RepositoryAclSubject();
        ReadRepositoryAclSubject(source, target);
        return target;
    }
    /// <summary>
    /// Allocates a new RepositoryIndexerOptions and fills it through the two-argument overload.
    /// </summary>
    internal static global::CyviRel.Common.Types.RepositoryIndexerOptions ReadRepositoryIndexerOptions(CMF_RepositoryIndexerOptions* source)
    {
        global::CyviRel.Common.Types.RepositoryIndexerOptions target = new global::CyviRel.Common.Types.RepositoryIndexerOptions();
        ReadRepositoryIndexerOptions(source, target);
        return target;
    }
    /// <summary>
    /// Tears down a native RepositoryUserGroup and optionally releases its memory.
    /// </summary>
    internal static void* FreeRepositoryUserGroup(CMF_RepositoryUserGroup* _this, uint _Flags)
    {
        DestroyRepositoryUserGroup(_this);
        // DestroyRepositoryUserGroup always runs. Only when bit 0 of _Flags is set is the memory
        // also passed to delete, with size 64. With _Flags of 0 the object is destroyed in place
        // and its storage stays with the caller.
        if ((_Flags & 1u) != 0)
        {
            delete(_this, 64ul);
        }
        // The original address is returned in both cases, including after the memory has been
        // handed to delete.
        return _this;
    }
    /// <summary>
    /// Builds a context whose only property is set from the first byte of the native structure.
    /// </summary>
    internal static global::CyviRel.Common.Types.ServiceHostInitializationContext ReadServiceHostInitializationContext(CMF_ServiceHostInitializationContext* source)
    {
        byte licenseValid;
        global::CyviRel.Common.Types.ServiceHostInitializationContext result = new global::CyviRel.Common.Types.ServiceHostInitializationContext();
        // Any nonzero byte counts as true, not just 1.
        result.IntelligentMetadataLayerLicenseValid = (licenseValid = ((*(byte*)source != 0) ? (byte)1 : (byte)0)) != 0;
        return result;
    }
    /// <summary>
    /// Wraps a native string in a WrappedString. A null native buffer becomes a null Value rather
    /// than an empty string.
    /// </summary>
    internal static global::CyviRel.Common.Types.WrappedString ReadWrappedString(CMF_String* source)
    {
        global::CyviRel.Common.Types.WrappedString result = new global::CyviRel.Common.Types.WrappedString();
        ulong buffer;
        // The first 8 bytes of source are read as the buffer address. When nonzero, the string
        // constructor copies UTF-16 characters up to the first null character into a new managed
        // string, so Value does not refer to native memory afterwards.
        result.Value = ((buffer = (ulong)(*(long*)source)) != 0ul) ? new string((char*)buffer) : null;
        return result;
    }
    /// <summary>
    /// Same destroy-then-maybe-delete pattern as FreeRepositoryUserGroup. Here delete receives size
    /// 48 when bit 0 of _Flags is set.
    /// </summary>
    internal static void* FreeAccessControlEntry(CMF_AccessControlEntry* _this, uint _Flags)
    {
        DestroyAccessControlEntry(_this);
        if ((_Flags & 1u) != 0)
        {
            delete(_this, 48ul);
        }
        return _this;
    }
    /// <summary>
    /// Maps a native three-state value onto a nullable bool written through the ref parameter.
    /// </summary>
    internal static void ReadTriStateBoolean(_MF_TriStateBoolean* source, ref bool? target)
    {
        global::System.Nullable<bool> unsetValue;
        global::System.Nullable<bool> falseValue;
        global::System.Nullable<bool> trueValue;
        // The code is read as an int: 0 gives null, 1 gives false and 2 gives true.
        switch (*(int*)source)
        {
            case 0:
                target = (unsetValue = new bool?());
                break;
            case 1:
                target = (falseValue = new bool?(false));
                break;
            case 2:
                target = (trueValue = new bool?(true));
                break;
            // Any other code also gives null, so unknown values never throw.
            default:
                target = (unsetValue = new bool?());
                break;
        }
    }
    /// <summary>
    /// Reads the engine kind and then builds EngineSpecificOptions to match it.
    /// </summary>
    internal static void ReadSearchEngineOptions(CMF_SearchEngineOptions* seoSource, global::CyviRel.Common.Types.SearchEngineOptions netseoTarget)
    {
        // Engine is assigned before the switch. If the default case throws, the target still holds
        // the unsupported engine value.
        netseoTarget.Engine = GetSearchEngine(seoSource);
        switch (netseoTarget.Engine)
        {
            // VTSE, Database and Custom carry no engine-specific options, so EngineSpecificOptions
            // is set to null for them.
            case global::CyviRel.Common.Types.SearchEngine.SearchEngine_VTSE:
            {
                netseoTarget.EngineSpecificOptions = null;
                break;
            }
            case global::CyviRel.Common.Types.SearchEngine.SearchEngine_Database:
            {
                netseoTarget.EngineSpecificOptions = null;
                break;
            }
            // IDOL is the only engine whose native options are read. A new EngineOptions gets a
            // new IdolOptions filled by ReadIdolOptions from the IDOL region of the native
            // structure.
            case global::CyviRel.Common.Types.SearchEngine.SearchEngine_IDOL:
            {
                netseoTarget.EngineSpecificOptions = new global::CyviRel.Common.Types.SearchEngineOptions.EngineOptions();
                global::CyviRel.Common.Types.SearchEngineOptions.EngineOptions engineOptions = netseoTarget.EngineSpecificOptions;
                CMF_IDOLOptions* nativeIdolOptions = GetIdolOptions(seoSource);
                global::CyviRel.Common.Types.IdolOptions idolOptions = new global::CyviRel.Common.Types.IdolOptions();
                ReadIdolOptions(nativeIdolOptions, idolOptions);
                engineOptions.Idol = idolOptions;
                break;
            }
            // Neutrino, Zlated and Expicient get an EngineOptions object with nothing filled in.
            // This differs from the null used for VTSE, Database and Custom.
            case global::CyviRel.Common.Types.SearchEngine.SearchEngine_Neutrino:
            {
                netseoTarget.EngineSpecificOptions = new global::CyviRel.Common.Types.SearchEngineOptions.EngineOptions();
                break;
            }
            case global::CyviRel.Common.Types.SearchEngine.SearchEngine_Zlated:
            {
                netseoTarget.EngineSpecificOptions = new global::CyviRel.Common.Types.SearchEngineOptions.EngineOptions();
                break;
            }
            case global::CyviRel.Common.Types.SearchEngine.SearchEngine_Expicient:
            {
                netseoTarget.EngineSpecificOptions = new global::CyviRel.Common.Types.SearchEngineOptions.EngineOptions();
                break;
            }
            case global::CyviRel.Common.Types.SearchEngine.SearchEngine_Custom:
            {
                netseoTarget.EngineSpecificOptions = null;
                break;
            }
            // Any engine value not listed raises NotSupportedException.
            default:
            {
                throw new global::System.NotSupportedException();
            }
        }
        return;
    }
    /// <summary>
    /// Reads which data function is requested and, for the three functions that carry an argument,
    /// copies that one argument into netdfcTarget.Data.
    /// </summary>
    internal static void ReadDataFunctionCall(CMF_DataFunctionCall* dfcSource, global::CyviRel.Common.Types.DataFunctionCall netdfcTarget)
    {
        // DataFunction is assigned before the switch, so it stays set even when the default case
        // throws.
        netdfcTarget.DataFunction = GetDataFunction(dfcSource);
        switch (netdfcTarget.DataFunction)
        {
            // None and the next six cases carry no argument; their branches read nothing more from
            // dfcSource.
            case global::CyviRel.Common.Types.DataFunction.DataFunction_None:
            {
                break;
            }
            case global::CyviRel.Common.Types.DataFunction.DataFunction_AccessedByUserLastAccessTimeDate:
            {
                break;
            }
            case global::CyviRel.Common.Types.DataFunction.DataFunction_ExecutedFulltextSearch:
            {
                break;
            }
            case global::CyviRel.Common.Types.DataFunction.DataFunction_ExecutedMetadataSearch:
            {
                break;
            }
            case global::CyviRel.Common.Types.DataFunction.DataFunction_GetObjectVersionsForOwnerUiDs:
            {
                break;
            }
            case global::CyviRel.Common.Types.DataFunction.DataFunction_GetObjectVersionsWhereDeleted:
            {
                break;
            }
            case global::CyviRel.Common.Types.DataFunction.DataFunction_FulltextSearch:
            {
                break;
            }
            case global::CyviRel.Common.Types.DataFunction.DataFunction_SegmentedFulltextSearch:
            {
                // Data is not created here. The segment size is written into the
                // DataFunctionCallData instance netdfcTarget.Data already holds, so that instance
                // must exist.
                global::CyviRel.Common.Types.DataFunctionCall.DataFunctionCallData segmentData;
                (segmentData = netdfcTarget.Data).SegmentSize = new global::System.Nullable<int>(*(int*)GetSegmentSize(dfcSource));
                break;
            }
            // The value is read as a signed int and reinterpreted as uint. For example, -1 becomes
            // 4294967295.
            case global::CyviRel.Common.Types.DataFunction.DataFunction_MoreEfficientExpandedFulltextSearch:
            {
                global::CyviRel.Common.Types.DataFunctionCall.DataFunctionCallData charsData;
                (charsData = netdfcTarget.Data).Chars = new global::System.Nullable<uint>((uint)(*(int*)GetChars(dfcSource)));
                break;
            }
            // Like Chars, the locale identifier is read as an int and reinterpreted as uint, and
            // it goes into the existing Data object.
            case global::CyviRel.Common.Types.DataFunction.DataFunction_DeleteObjectVersions:
            {
                global::CyviRel.Common.Types.DataFunctionCall.DataFunctionCallData localeData;
                (localeData = netdfcTarget.Data).LcidLocale = new global::System.Nullable<uint>((uint)(*(int*)GetLcidLocale(dfcSource)));
                break;
            }
            // Any data function not listed raises NotSupportedException.
            default:
            {
                throw new global::System.NotSupportedException();
            }
        }
        return;
    }
    /// <summary>
    /// This and the similar Pass methods below return their argument unchanged. No pointed-to data
    /// is read, copied or validated.
    /// </summary>
    internal static CMF_String* PassStringPointer(CMF_String* _Arg)
    {
        return _Arg;
    }
    internal static byte* PassBytePointer(byte* _Arg)
    {
        return _Arg;
    }
    internal static int* PassIntPointer(int* _Arg)
    {
        return _Arg;
    }
    internal static int* PassIntPointerAlt(int* _Arg)
    {
        return _Arg;
    }
    internal static NativeCounter* PassNativeCounter(NativeCounter* _Arg)
    {
        return _Arg;
    }
    internal static NativeLookupTable* PassNativeLookupTable(NativeLookupTable* _Arg)
    {
        return _Arg;
    }
    internal static NativeCacheEntry* PassNativeCacheEntry(NativeCacheEntry* _Arg)
    {
        return _Arg;
    }
    internal static NativeSessionState* PassNativeSessionState(NativeSessionState* _Arg)
    {
        return _Arg;
    }
    internal static NativeFileSet* PassNativeFileSet(NativeFileSet* _Arg)
    {
        return _Arg;
    }
    internal static NativeTaskQueue* PassNativeTaskQueue(NativeTaskQueue* _Arg)
    {
        return _Arg;
    }
    internal static NativePermissionSet* PassNativePermissionSet(NativePermissionSet* _Arg)
    {
        return _Arg;
    }
    internal static NativeTagList* PassNativeTagList(NativeTagList* _Arg)
    {
        return _Arg;
    }
    internal static NativeDocumentRef* PassNativeDocumentRef(NativeDocumentRef* _Arg)
    {
        return _Arg;
    }
    internal static NativeRevisionInfo* PassNativeRevisionInfo(NativeRevisionInfo* _Arg)
    {
        return _Arg;
    }
    internal static NativeAuditRecord* PassNativeAuditRecord(NativeAuditRecord* _Arg)
    {
        return _Arg;
    }
    internal static NativeFolderNode* PassNativeFolderNode(NativeFolderNode* _Arg)
    {
        return _Arg;
    }
    internal static NativeViewState* PassNativeViewState(NativeViewState* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns the pointer-to-pointer argument as given; neither level is dereferenced.
    /// </summary>
    internal static byte** PassBytePointerPointer(byte** _Arg)
    {
        return _Arg;
    }
    internal static byte* PassBytePointerValue(byte* _Val)
    {
        return _Val;
    }
    internal static CMF_String* PassStringPointerCopy(CMF_String* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Same destroy-then-maybe-delete pattern as the other Free methods, with size 16 for the
    /// delete when bit 0 of _Flags is set.
    /// </summary>
    internal static void* FreeAcl(CMF_ACL* _this, uint _Flags)
    {
        DestroyAcl(_this);
        if ((_Flags & 1u) != 0)
        {
            delete(_this, 16ul);
        }
        return _this;
    }
    /// <summary>
    /// Native entry point that converts its inputs to managed objects, asks the connector host to
    /// delete the objects, and writes the resulting infos back to native memory. Failures are
    /// reported through error instead of being thrown.
    /// </summary>
    internal static void ExecuteDeleteObjects(CContentProviderHost* host, CMF_ExtensionCallInformation* callinfo, uint ulObjVerCount, CMF_ObjVer* pobjverObjVers, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDestroyPermanently, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCancellable, NativeRecord07* arrExtObjectInfos, CManagedError* error)
    {
        global::System.Exception exception = null;
        global::System.Collections.Generic.IEnumerable<global::CyviRel.Common.Types.ExtObjectInfo> extObjectInfos = null;
        try
        {
            // Conversion of the inputs happens inside the try, so a failure while reading
            // ulObjVerCount entries or the call information is also reported through error.
            global::CyviRel.Common.Types.ObjVerCollection objVers = ReadObjVerCollection(ulObjVerCount, pobjverObjVers);
            global::CyviRel.Common.Types.CallInformation callInformation = ReadCallInformation(callinfo);
            // The host object is recovered from the GCHandle stored at the start of the native
            // host. That happens twice in this method, once for the context and once for the call.
            global::CyviRel.ExternalConnectorHost.CallContext callContext = GetRepositoryConnectorHost((NativeRecord52*)host).CreateCallContext(callInformation);
            extObjectInfos = null;
            exception = null;
            // The host reports its results and any error through the ref parameters instead of
            // throwing, which is why both are reset to null just before the call.
            GetRepositoryConnectorHost((NativeRecord52*)host).DeleteObjects(callContext, objVers, bDestroyPermanently, bCancellable, ref extObjectInfos, ref exception);
            // Results are written back before the error is checked, so infos the host produced
            // still reach the native caller when an error is also reported.
            WriteExtObjectInfos(extObjectInfos, arrExtObjectInfos);
            // An exception handed back by the host is reported through error just like a thrown
            // one.
            if (exception != null)
            {
                SetManagedError(error, exception);
            }
        }
        catch (global::System.Exception caught)
        {
            // Any exception thrown here is stored in error, so none propagates to the native
            // caller. If WriteExtObjectInfos throws, this caught exception is the one reported,
            // not the one the host returned.
            SetManagedError(error, caught);
        }
    }
    /// <summary>
    /// Follows the same read, call, write-back and report sequence as ExecuteDeleteObjects, but
    /// calls UndeleteObjects without a permanent-destroy flag.
    /// </summary>
    internal static void ExecuteUndeleteObjects(CContentProviderHost* host, CMF_ExtensionCallInformation* callinfo, uint ulObjVerCount, CMF_ObjVer* pobjverObjVers, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCancellable, NativeRecord07* arrExtObjectInfos, CManagedError* error)
    {
        global::System.Exception exception = null;
        global::System.Collections.Generic.IEnumerable<global::CyviRel.Common.Types.ExtObjectInfo> extObjectInfos = null;
        try
        {
            global::CyviRel.Common.Types.ObjVerCollection objVers = ReadObjVerCollection(ulObjVerCount, pobjverObjVers);
            global::CyviRel.Common.Types.CallInformation callInformation = ReadCallInformation(callinfo);
            global::CyviRel.ExternalConnectorHost.CallContext callContext = GetRepositoryConnectorHost((NativeRecord52*)host).CreateCallContext(callInformation);
            extObjectInfos = null;
            exception = null;
            // UndeleteObjects fills the same kind of ExtObjectInfo results as DeleteObjects, and
            // they are written back the same way.
            GetRepositoryConnectorHost((NativeRecord52*)host).UndeleteObjects(callContext, objVers, bCancellable, ref extObjectInfos, ref exception);
            WriteExtObjectInfos(extObjectInfos, arrExtObjectInfos);
            if (exception != null)
            {
                SetManagedError(error, exception);
            }
        }
        catch (global::System.Exception caught)
        {
            SetManagedError(error, caught);
        }
    }
    /// <summary>
    /// Same sequence as ExecuteDeleteObjects, but the host returns the locked versions as an
    /// ObjVerCollection. That collection is written to arrLockedObjVers through
    /// WriteObjVerCollection.
    /// </summary>
    internal static void ExecuteLockObjects(CContentProviderHost* host, CMF_ExtensionCallInformation* callinfo, uint ulObjVerCount, CMF_ObjVer* pobjverObjVers, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCancellable, NativeRecord22* arrLockedObjVers, CManagedError* error)
    {
        global::System.Exception exception = null;
        global::CyviRel.Common.Types.ObjVerCollection lockedObjVers = null;
        try
        {
            global::CyviRel.Common.Types.ObjVerCollection objVers = ReadObjVerCollection(ulObjVerCount, pobjverObjVers);
            global::CyviRel.Common.Types.CallInformation callInformation = ReadCallInformation(callinfo);
            global::CyviRel.ExternalConnectorHost.CallContext callContext = GetRepositoryConnectorHost((NativeRecord52*)host).CreateCallContext(callInformation);
            lockedObjVers = null;
            exception = null;
            // LockObjects hands its result back through lockedObjVers, which was reset to null
            // just before the call.
            GetRepositoryConnectorHost((NativeRecord52*)host).LockObjects(callContext, objVers, bCancellable, ref lockedObjVers, ref exception);
            WriteObjVerCollection(lockedObjVers, arrLockedObjVers);
            if (exception != null)
            {
                SetManagedError(error, exception);
            }
        }
        catch (global::System.Exception caught)
        {
            SetManagedError(error, caught);
        }
    }
    /// <summary>
    /// Same pattern as ExecuteLockObjects, returning the versions whose locks were released.
    /// </summary>
    internal static void ExecuteReleaseLockForObjects(CContentProviderHost* host, CMF_ExtensionCallInformation* callinfo, uint ulObjVerCount, CMF_ObjVer* pobjverObjVers, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCancellable, NativeRecord22* arrReleasedObjVers, CManagedError* error)
    {
        global::System.Exception exception = null;
        global::CyviRel.Common.Types.ObjVerCollection releasedObjVers = null;
        try
        {
            global::CyviRel.Common.Types.ObjVerCollection objVers = ReadObjVerCollection(ulObjVerCount, pobjverObjVers);
            global::CyviRel.Common.Types.CallInformation callInformation = ReadCallInformation(callinfo);
            global::CyviRel.ExternalConnectorHost.CallContext callContext = GetRepositoryConnectorHost((NativeRecord52*)host).CreateCallContext(callInformation);
            releasedObjVers = null;
            exception = null;
            GetRepositoryConnectorHost((NativeRecord52*)host).ReleaseLockForObjects(callContext, objVers, bCancellable, ref releasedObjVers, ref exception);
            WriteObjVerCollection(releasedObjVers, arrReleasedObjVers);
            if (exception != null)
            {
                SetManagedError(error, exception);
            }
        }
        catch (global::System.Exception caught)
        {
            SetManagedError(error, caught);
        }
    }
    /// <summary>
    /// Same pattern as ExecuteLockObjects, with an extra bForce flag passed straight through to
    /// DiscardLockForObjects.
    /// </summary>
    internal static void ExecuteDiscardLockForObjects(CContentProviderHost* host, CMF_ExtensionCallInformation* callinfo, uint ulObjVerCount, CMF_ObjVer* pobjverObjVers, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bForce, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCancellable, NativeRecord22* arrDiscardedObjVers, CManagedError* error)
    {
        global::System.Exception exception = null;
        global::CyviRel.Common.Types.ObjVerCollection discardedObjVers = null;
        try
        {
            global::CyviRel.Common.Types.ObjVerCollection objVers = ReadObjVerCollection(ulObjVerCount, pobjverObjVers);
            global::CyviRel.Common.Types.CallInformation callInformation = ReadCallInformation(callinfo);
            global::CyviRel.ExternalConnectorHost.CallContext callContext = GetRepositoryConnectorHost((NativeRecord52*)host).CreateCallContext(callInformation);
            discardedObjVers = null;
            exception = null;
            GetRepositoryConnectorHost((NativeRecord52*)host).DiscardLockForObjects(callContext, objVers, bForce, bCancellable, ref discardedObjVers, ref exception);
            WriteObjVerCollection(discardedObjVers, arrDiscardedObjVers);
            if (exception != null)
            {
                SetManagedError(error, exception);
            }
        }
        catch (global::System.Exception caught)
        {
            SetManagedError(error, caught);
        }
    }
    /// <summary>
    /// Casts the record to the matching opaque block type and forwards it to its Destroy function.
    /// The next three Release methods follow the same pattern.
    /// </summary>
    internal static void ReleaseNativeStringList(NativeRecord26* list)
    {
        DestroyNativeStringList((std.OpaqueBlock24N87*)list);
    }
    internal static void ReleaseNativeServiceList(NativeRecord04* list)
    {
        DestroyNativeServiceList((std.OpaqueBlock24N65*)list);
    }
    internal static void ReleaseNativeIterator(NativeRecord27* iterator)
    {
        DestroyNativeIterator((std.OpaqueBlock24N88*)iterator);
    }
    internal static void ReleaseNativeNode(NativeRecord08* node)
    {
        DestroyNativeNode((std.OpaqueBlock24N69*)node);
    }
    /// <summary>
    /// Returns the pointer unchanged. This and the following Pass methods only forward their
    /// argument.
    /// </summary>
    internal static CMF_ObjVer* PassObjVerPointer(CMF_ObjVer* _Arg)
    {
        return _Arg;
    }
    internal static CMF_PropertyValueArray* PassPropertyValueArrayPointer(CMF_PropertyValueArray* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjectVersionEx* PassObjectVersionExPointer(CMF_ObjectVersionEx* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjectVersionExWP* PassObjectVersionExWpPointer(CMF_ObjectVersionExWP* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ExternalView* PassExternalViewPointer(CMF_ExternalView* _Arg)
    {
        return _Arg;
    }
    internal static CMF_FileInfoForFIX* PassFileInfoPointer(CMF_FileInfoForFIX* _Arg)
    {
        return _Arg;
    }
    internal static CMF_FolderData* PassFolderDataPointer(CMF_FolderData* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjectDataForIX* PassObjectDataPointer(CMF_ObjectDataForIX* _Arg)
    {
        return _Arg;
    }
    internal static CMF_RepositoryIndexerOptions* PassIndexerOptionsPointer(CMF_RepositoryIndexerOptions* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ExtObjectInfo* PassExtObjectInfoPointer(CMF_ExtObjectInfo* _Arg)
    {
        return _Arg;
    }
    internal static CMF_VersionVisibilityCheckResult* PassVisibilityResultPointer(CMF_VersionVisibilityCheckResult* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjIDInfoForMIX* PassObjIdInfoPointer(CMF_ObjIDInfoForMIX* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjVerDataForMIX* PassObjVerDataPointer(CMF_ObjVerDataForMIX* _Arg)
    {
        return _Arg;
    }
    internal static CMF_SearchResultsItem* PassSearchResultPointer(CMF_SearchResultsItem* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Recovers the managed host from a native record. The record's first pointer-sized field holds
    /// an IntPtr produced by AllocateRepositoryConnectorHandle.
    /// </summary>
    [global::System.Security.SecuritySafeCriticalAttribute()]
    internal static global::CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.RepositoryConnectorHost GetRepositoryConnectorHost(NativeRecord52* th)
    {
        // The explicit conversion turns the stored IntPtr back into the GCHandle. A slot zeroed by
        // FreeRepositoryConnectorHandle makes this conversion throw InvalidOperationException.
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)(*(global::System.IntPtr*)th);
        // Returns null while no host has been set, because the handle is allocated with a null
        // target.
        return (global::CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.RepositoryConnectorHost)handle.Target;
    }
    /// <summary>
    /// Attaches a host to an already allocated handle. Setting Target on the copied GCHandle value
    /// updates the shared handle, so later Get calls see the new host.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Security.SecurityCriticalAttribute()]
    internal static NativeRecord52* SetRepositoryConnectorHost(NativeRecord52* th, global::CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.RepositoryConnectorHost val)
    {
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)(*(global::System.IntPtr*)th);
        handle.Target = val;
        return th;
    }
    /// <summary>
    /// Releases the handle and zeroes the slot. After this, Get and Set on the same record fail
    /// until a new handle is allocated.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Security.SecurityCriticalAttribute()]
    internal static void FreeRepositoryConnectorHandle(NativeRecord52* th)
    {
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)(*(global::System.IntPtr*)th);
        // Free is what stops the handle from keeping the host alive; zeroing the slot afterwards
        // marks the record as having no handle.
        handle.Free();
        *(global::System.IntPtr*)th = global::System.IntPtr.Zero;
    }
    /// <summary>
    /// Allocates a handle with a null target and stores it in the record's first field; Set then
    /// supplies the host. The order is Allocate, Set, any number of Gets, then Free exactly once.
    /// </summary>
    [global::System.Security.SecuritySafeCriticalAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static NativeRecord52* AllocateRepositoryConnectorHandle(NativeRecord52* th)
    {
        *(global::System.IntPtr*)th = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        // Returns the same record pointer so the call can be chained.
        return th;
    }
    /// <summary>
    /// Returns the opaque block pointer unchanged, as do the next two methods.
    /// </summary>
    internal static std.OpaqueBlock24N69* PassStdNodePointer(std.OpaqueBlock24N69* _Val)
    {
        return _Val;
    }
    internal static std.OpaqueBlock24N88* PassStdIteratorPointer(std.OpaqueBlock24N88* _Val)
    {
        return _Val;
    }
    internal static std.OpaqueBlock24N65* PassStdSetPointer(std.OpaqueBlock24N65* _Val)
    {
        return _Val;
    }
    internal static CMF_ObjectVersionEx* PassObjectVersionExPointerAlt(CMF_ObjectVersionEx* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjectVersionExWP* PassObjectVersionExWpPointerAlt(CMF_ObjectVersionExWP* _Arg)
    {
        return _Arg;
    }
    internal static CMF_FolderData* PassFolderDataPointerAlt(CMF_FolderData* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjectVersionEx* PassObjectVersionExPointerCopy(CMF_ObjectVersionEx* _Arg)
    {
        return _Arg;
    }
    internal static byte* PassBytePointerCopy(byte* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Exchanges the pointer values held in the two slots. The pointed-to objects are not touched,
    /// and both slots must be valid.
    /// </summary>
    internal static void SwapExtensionAuthenticationTargets(CMF_ExtensionAuthenticationTarget** _Left, CMF_ExtensionAuthenticationTarget** _Right)
    {
        CMF_ExtensionAuthenticationTarget* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }
    /// <summary>
    /// Same three-step exchange for ObjectVersionExWP pointers.
    /// </summary>
    internal static void SwapObjectVersionExWps(CMF_ObjectVersionExWP** _Left, CMF_ObjectVersionExWP** _Right)
    {
        CMF_ObjectVersionExWP* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }
    /// <summary>
    /// Same three-step exchange for ACL pointers.
    /// </summary>
    internal static void SwapAcls(CMF_ACL** _Left, CMF_ACL** _Right)
    {
        CMF_ACL* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }
    /// <summary>
    /// Returns the handle pointer unchanged, as do the Pass methods that follow.
    /// </summary>
    internal static NativeValueHandle* PassNativeValueHandle(NativeValueHandle* _Arg)
    {
        return _Arg;
    }
    internal static NativeFlagHandle* PassNativeFlagHandle(NativeFlagHandle* _Arg)
    {
        return _Arg;
    }
    internal static NativeEntryHandle* PassNativeEntryHandle(NativeEntryHandle* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ExtObjectInfo* PassExtObjectInfoPointerAlt(CMF_ExtObjectInfo* _Arg)
    {
        return _Arg;
    }
    internal static CMF_VersionVisibilityCheckResult* PassVisibilityResultPointerAlt(CMF_VersionVisibilityCheckResult* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjVer* PassObjVerPointerAlt(CMF_ObjVer* _Arg)
    {
        return _Arg;
    }
    internal static CMF_PropertyValueArray* PassPropertyValueArrayPointerAlt(CMF_PropertyValueArray* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjectDataForIX* PassObjectDataPointerAlt(CMF_ObjectDataForIX* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjVerDataForMIX* PassObjVerDataPointerAlt(CMF_ObjVerDataForMIX* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ObjIDInfoForMIX* PassObjIdInfoPointerAlt(CMF_ObjIDInfoForMIX* _Arg)
    {
        return _Arg;
    }
    internal static CMF_FileInfoForFIX* PassFileInfoPointerAlt(CMF_FileInfoForFIX* _Arg)
    {
        return _Arg;
    }
    internal static CMF_RepositoryIndexerOptions* PassIndexerOptionsPointerAlt(CMF_RepositoryIndexerOptions* _Arg)
    {
        return _Arg;
    }
    internal static CMF_SearchResultsItem* PassSearchResultPointerAlt(CMF_SearchResultsItem* _Arg)
    {
        return _Arg;
    }
    internal static CMF_ExternalView* PassExternalViewPointerAlt(CMF_ExternalView* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns the buffer pointer unchanged.
    /// </summary>
    internal static std.NativeStdBuffer* PassStdBufferPointer(std.NativeStdBuffer* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Casts the node record to its opaque block type and forwards it to DestroyNativeNodeHandle.
    /// </summary>
    internal static void ReleaseNativeNodeHandle(NativeRecord03* node)
    {
        DestroyNativeNodeHandle((std.OpaqueBlock24N63*)node);
    }
    internal static void ReleaseExternalObjectTypeDs(CExternalObjectTypeDS* _this)
    {
    }
    /// <summary>
    /// Copies the characters of the native buffer, up to the first null character, into a new
    /// managed string and returns it as object.
    /// </summary>
    internal static object ReadExternalIdString(CMF_String* szExtID)
    {
        return new string((char*)GetStringBuffer(szExtID));
    }
    /// <summary>
    /// Matches each native property value to a ColumnValue by property definition ID. It converts
    /// the native value into that ColumnValue and collects every match in array order.
    /// </summary>
    internal static global::System.Collections.Generic.List<global::CyviRel.Extensibility.ExternalObjectTypes.ColumnValue> MapColumnValues(CMF_PropertyValueArray* pvarr, global::System.Collections.Generic.Dictionary<int, global::CyviRel.Extensibility.ExternalObjectTypes.ColumnValue> mdicColumnValueByPropertyDef)
    {
        uint index;
        global::System.Collections.Generic.List<global::CyviRel.Extensibility.ExternalObjectTypes.ColumnValue> result = new global::System.Collections.Generic.List<global::CyviRel.Extensibility.ExternalObjectTypes.ColumnValue>();
        global::CyviRel.Extensibility.ExternalObjectTypes.ColumnValue columnValue = null;
        // The count is fetched again on each iteration, and an empty array yields an empty list.
        for (index = 0u; index < GetPropertyValueCount(pvarr); ++index)
        {
            CMF_PropertyValue* propertyValue = GetPropertyValueAt(pvarr, index);
            columnValue = null;
            // Values whose definition ID is not in the dictionary are skipped. For example, with
            // dictionary keys 100 and 101 and array IDs 101 and 200, only the ColumnValue for 101
            // is returned.
            if (mdicColumnValueByPropertyDef.TryGetValue(GetPropertyDefId(propertyValue), out columnValue))
            {
                // The ColumnValue's current Value is passed along to ConvertPropertyValue.
                object value = ConvertPropertyValue(propertyValue, columnValue.Value);
                // The ColumnValue instance taken from the dictionary is modified in place, so the
                // dictionary entry sees the new Value too.
                columnValue.Value = value;
                // The list holds the same instances as the dictionary. A definition ID that
                // appears twice in the array adds the same object twice, carrying the later
                // conversion.
                result.Add(columnValue);
            }
        }
        // Only matched values are returned, in the order of the native array.
        return result;
    }
    /// <summary>
    /// Returns the mapping pointer unchanged.
    /// </summary>
    internal static CMF_ObjectTypeColumnMapping* PassColumnMappingPointer(CMF_ObjectTypeColumnMapping* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Works like GetRepositoryConnectorHost, but for the ExternalObjectTypeDS kept in a
    /// NativeRecord48.
    /// </summary>
    [global::System.Security.SecuritySafeCriticalAttribute()]
    internal static global::CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting.ExternalObjectTypeDS GetExternalObjectTypeDs(NativeRecord48* th)
    {
        // A zeroed slot makes this conversion throw, and an unset target gives null.
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)(*(global::System.IntPtr*)th);
        return (global::CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting.ExternalObjectTypeDS)handle.Target;
    }
    /// <summary>
    /// Replaces the target of the existing handle; the record must already hold one from
    /// AllocateExternalObjectTypeHandle.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Security.SecurityCriticalAttribute()]
    internal static NativeRecord48* SetExternalObjectTypeDs(NativeRecord48* th, global::CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting.ExternalObjectTypeDS val)
    {
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)(*(global::System.IntPtr*)th);
        // Assigning through the copied GCHandle value updates the shared handle, so later Get
        // calls see val.
        handle.Target = val;
        return th;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot, ending the handle's hold on the object it referred to.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Security.SecurityCriticalAttribute()]
    internal static void FreeExternalObjectTypeHandle(NativeRecord48* th)
    {
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)(*(global::System.IntPtr*)th);
        // Free must run only once per allocation. The slot is zeroed right after Free.
        handle.Free();
        *(global::System.IntPtr*)th = global::System.IntPtr.Zero;
    }
    /// <summary>
    /// Stores a newly allocated handle with a null target in the record's first field. It must
    /// precede Set and Get, and Free must pair with it.
    /// </summary>
    [global::System.Security.SecuritySafeCriticalAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static NativeRecord48* AllocateExternalObjectTypeHandle(NativeRecord48* th)
    {
        *(global::System.IntPtr*)th = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        // Returns the same record pointer so the call can be chained.
        return th;
    }
}
