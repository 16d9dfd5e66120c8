internal partial class Module1 {
    /// <summary>
    /// Reads the first eight bytes of the native record as the integer form of a GCHandle, turns it
    /// back into the handle and casts its target to an ExternalObjectTypeConnection. The slot must
    /// hold a value produced by AllocateObjectTypeConnectionHandle that has not yet been passed to
    /// FreeObjectTypeConnectionHandle. If the target is still null from allocation, null is
    /// returned. A target of another type makes the cast throw InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting.ExternalObjectTypeConnection GetObjectTypeConnectionFromHandle(NativeRecord47* handle) {
        // The slot is read as a 64-bit value, so the handle must sit at offset zero of the record
        // and fill eight bytes.
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting.ExternalObjectTypeConnection)gcHandle.Target;
    }
    /// <summary>
    /// Points the GCHandle already stored in the slot at a new object instead of allocating another
    /// handle. The native record therefore keeps the same handle value, and the new connection
    /// stays reachable through it. Returns the same record pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeRecord47* SetObjectTypeConnectionHandle(NativeRecord47* handle, CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting.ExternalObjectTypeConnection value) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)value;
        return handle;
    }
    /// <summary>
    /// Frees the GCHandle and then zeroes the slot, so the record no longer carries the released
    /// handle value. Once nothing else references the old target, it can be collected.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObjectTypeConnectionHandle(NativeRecord47* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates a GCHandle with a null target and writes its integer form into the record's first
    /// field. A later SetObjectTypeConnectionHandle call fills in the target. Each allocation needs
    /// exactly one matching free, or the handle stays in the runtime's handle table.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeRecord47* AllocateObjectTypeConnectionHandle(NativeRecord47* handle) {
        // GCHandle.Alloc without a type argument gives a Normal handle, which keeps any target it
        // is given alive until the handle is freed.
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)handle = pointer.ToPointer();
        return handle;
    }
    /// <summary>
    /// Identity helper: it returns its argument unchanged. The other PassThrough methods in this
    /// class do the same for their own pointer types.
    /// </summary>
    internal static unsafe ATL.CComBSTR* PassThroughBstrPointer(ATL.CComBSTR* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_ObjectTypeColumnMapping* PassThroughColumnMapping(CMF_ObjectTypeColumnMapping* _Arg) {
        return _Arg;
    }
    internal static unsafe ATL.CComBSTR* PassThroughBstrRef(ATL.CComBSTR* _Arg) {
        return _Arg;
    }
    internal static unsafe ATL.CComBSTR* PassThroughBstrValue(ATL.CComBSTR* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Releases the string held in the CComBSTR's first field with SysFreeString. It deletes the
    /// eight-byte CComBSTR block itself only when bit 0 of flags is set. With flags 0 only the
    /// string is released, and the block stays valid for the caller. Returns the block pointer in
    /// both cases.
    /// </summary>
    internal static unsafe void* FreeBstrAndBlock(ATL.CComBSTR* bstr, uint flags) {
        SysFreeString(*(char**)bstr);
        if ((flags & 1u) != 0u) {
            delete((void*)bstr, 8ul);
        }
        return (void*)bstr;
    }
    /// <summary>
    /// Returns a new BSTR holding a copy of the string, or null when the wrapper holds none. The
    /// copy uses the byte length from SysStringByteLen rather than a character count, so embedded
    /// null characters and odd byte counts carry over. The caller owns the returned string and
    /// releases it with SysFreeString.
    /// </summary>
    internal static unsafe char* CopyBstrToChars(ATL.CComBSTR* bstr) {
        char* chars = *(char**)bstr;
        if (chars == null) {
            return null;
        }
        uint byteLength = SysStringByteLen(chars);
        return SysAllocStringByteLen((sbyte*)chars, byteLength);
    }
    /// <summary>
    /// The CComBSTR's first field is its BSTR, so the wrapper's address is also the address of that
    /// field. Writing through the result replaces the string without freeing the old one.
    /// </summary>
    internal static unsafe char** ReinterpretBstrAsCharPointers(ATL.CComBSTR* bstr) {
        return (char**)bstr;
    }
    /// <summary>
    /// Moves the variant into pDest. A null pDest returns E_POINTER (0x80004003). Otherwise pDest
    /// is cleared with VariantClear; if that fails, its HRESULT is returned and nothing is copied.
    /// On success the 24 raw bytes are copied and the source's type field is set to VT_EMPTY. Any
    /// string or interface inside now belongs to pDest, and the source will not release it again.
    /// </summary>
    internal static unsafe int CopyVariantToDestination(ATL.CComVariant* variant, tagVARIANT* pDest) {
        if (pDest == null) {
            return -2147467261;
        }
        int hr = VariantClear(pDest);
        if (hr >= 0) {
            // A copy result of 12 raises a memory exception. A result of 80 is accepted like 0.
            // Any other nonzero result raises an invalid-argument exception, the same handling
            // CopyMemoryChecked uses.
            int copyResult = akav((void*)pDest, 24ul, (void*)variant, 24ul);
            if (copyResult == 12) {
                AfxThrowMemoryException();
            } else if (copyResult != 0 && copyResult != 80) {
                AfxThrowInvalidArgException();
            }
            *(short*)variant = 0;
            hr = 0;
        }
        return hr;
    }
    internal static unsafe CMF_ExternalObjectTypePluginInfo* PassThroughPluginInfo(CMF_ExternalObjectTypePluginInfo* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Uses the same handle-slot scheme as the ObjectTypeConnection helpers above, for
    /// ExternalObjectTypeHost. The slot's eight bytes are the GCHandle, and its target is cast to
    /// the host type. A null target yields null, and a target of another type throws.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting.ExternalObjectTypeHost GetObjectTypeHost(NativeRecord49* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting.ExternalObjectTypeHost)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the existing handle at the new host; the record keeps its handle value, and no
    /// handle is allocated.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeRecord49* SetObjectTypeHost(NativeRecord49* handle, CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting.ExternalObjectTypeHost value) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)value;
        return handle;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot; the old handle value must not be used after this.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObjectTypeHost(NativeRecord49* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates a null-target handle for a later SetObjectTypeHost call; pair each call with
    /// exactly one FreeObjectTypeHost.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe NativeRecord49* AllocateObjectTypeHostHandle(NativeRecord49* handle) {
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)handle = pointer.ToPointer();
        return handle;
    }
    internal static unsafe CMF_ExternalObjectTypePluginInfo* PassThroughPluginInfoRef(CMF_ExternalObjectTypePluginInfo* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Returns the FileTransferSession that the record's handle points to.
    /// GetFileTransferSessionTarget below does exactly the same steps.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.FileTransferSession GetFileTransferSession(NativeRecord51* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.FileTransferSession)gcHandle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.FileTransferSession GetFileTransferSessionTarget(NativeRecord51* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.FileTransferSession)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the record's existing handle at the given session; no new handle is allocated
    /// here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeRecord51* SetFileTransferSession(NativeRecord51* handle, CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.FileTransferSession value) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)value;
        return handle;
    }
    /// <summary>
    /// Frees the session handle and zeroes the slot so the released value is not left behind.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFileTransferSession(NativeRecord51* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    internal static unsafe CObjectIndexerServiceHost** PassThroughIndexerHostPointers(CObjectIndexerServiceHost** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Forwards both arguments unchanged to aobi.
    /// </summary>
    internal static unsafe void ConstructGeneratedWrappers(System.Collections.Generic.List<CyviRel.ExternalConnectorHost.ApplicationServiceHosts.IServiceHost> serviceHosts, NativeRecord40* arrServiceHosts) {
        aobi(serviceHosts, arrServiceHosts);
    }
    /// <summary>
    /// Uses the same slot scheme for ObjectIndexerServiceHost: it rebuilds the handle from the
    /// first eight bytes and casts its target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe CyviRel.ExternalConnectorHost.ApplicationServiceHosts.ObjectIndexerServiceHost GetObjectIndexerServiceHost(NativeRecord46* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (CyviRel.ExternalConnectorHost.ApplicationServiceHosts.ObjectIndexerServiceHost)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the existing handle at the given indexer host and returns the same record.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeRecord46* SetObjectIndexerServiceHost(NativeRecord46* handle, CyviRel.ExternalConnectorHost.ApplicationServiceHosts.ObjectIndexerServiceHost value) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)value;
        return handle;
    }
    /// <summary>
    /// Frees the indexer host handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObjectIndexerServiceHost(NativeRecord46* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates a null-target handle for SetObjectIndexerServiceHost to fill.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeRecord46* AllocateObjectIndexerServiceHandle(NativeRecord46* handle) {
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)handle = pointer.ToPointer();
        return handle;
    }
    /// <summary>
    /// Hands the exception to aoca, together with the value from axow, only when axox returns a
    /// value above zero for this error. Otherwise the exception is not recorded at all.
    /// </summary>
    internal static unsafe void AddExceptionToManagedError(CManagedError* error, System.Exception ex) {
        if (axox((std.OpaqueBlock16N61*)error) > 0ul) {
            aoca(axow((std.OpaqueBlock16N61*)error), ex);
        }
    }
    /// <summary>
    /// Frees the heap block stored in the buffer's first field, and skips the call when that field
    /// is null.
    /// </summary>
    internal static unsafe void FreeOkBuffer(ATL.ok* buffer) {
        void* data = *(void**)buffer;
        if (data != null) {
            free(data);
        }
    }
    /// <summary>
    /// The following helpers work on the first pointer-sized field of small ATL holder types. The
    /// Reinterpret variants return the field's address, and the Read variants return its current
    /// value.
    /// </summary>
    internal static unsafe ATL.om* ReadOlPointer(ATL.ol* holder) {
        return *(ATL.om**)holder;
    }
    internal static unsafe IGetMotiveErrorInfo** ReinterpretOlAsInterfacePointers(ATL.ol* holder) {
        return (IGetMotiveErrorInfo**)holder;
    }
    internal static unsafe IGetMotiveErrorInfo* ReadOlInterfacePointer(ATL.ol* holder) {
        return *(IGetMotiveErrorInfo**)holder;
    }
    /// <summary>
    /// Zeroes the holder's eight-byte field without releasing whatever it pointed to.
    /// </summary>
    internal static unsafe ATL.of* ClearOfPointer(ATL.of* holder) {
        *(long*)holder = 0L;
        return holder;
    }
    internal static unsafe ATL.oo* ReadJhPointer(ATL.jh* holder) {
        return *(ATL.oo**)holder;
    }
    internal static unsafe ISetMotiveErrorInfo** ReinterpretJhAsSetErrorInfoPointers(ATL.jh* holder) {
        return (ISetMotiveErrorInfo**)holder;
    }
    internal static unsafe ISetMotiveErrorInfo* ReadJhSetErrorInfo(ATL.jh* holder) {
        return *(ISetMotiveErrorInfo**)holder;
    }
    internal static unsafe ATL.op* ReadFvPointer(ATL.fv* holder) {
        return *(ATL.op**)holder;
    }
    /// <summary>
    /// Forwards to axpf with the container reinterpreted as OpaqueBlock8N52, then returns the
    /// container pointer.
    /// </summary>
    internal static unsafe std.OpaqueBlock8N54* ConstructErrorLineContainer(std.OpaqueBlock8N54* container, CManagedError.CManagedException.CErrorLineData* lineData, std._Container_base0* containerBase) {
        axpf((std.OpaqueBlock8N52*)container, lineData, containerBase);
        return container;
    }
    internal static unsafe std.OpaqueBlock24N56* PassThroughJjValue(std.OpaqueBlock24N56* _Val) {
        return _Val;
    }
    internal static unsafe std.OpaqueBlock24N56* PassThroughJjValueB(std.OpaqueBlock24N56* _Val) {
        return _Val;
    }
    internal static unsafe CManagedError.CManagedException.CErrorLineData* PassThroughErrorLineData(CManagedError.CManagedException.CErrorLineData* _Arg) {
        return _Arg;
    }
    internal static unsafe CManagedError.CManagedException* PassThroughManagedException(CManagedError.CManagedException* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Releases pBuff only when it is not the fixed buffer, so the fixed buffer is never passed to
    /// free. nFixedBufferLength plays no part in the decision.
    /// </summary>
    internal static unsafe void FreeIfNotFixedBuffer(byte* pBuff, byte* pszFixedBuffer, int nFixedBufferLength) {
        if ((nint)pBuff != (nint)pszFixedBuffer) {
            free((void*)pBuff);
        }
    }
    /// <summary>
    /// Forwards to axpg with the container reinterpreted as OpaqueBlock8N04, then returns the
    /// container.
    /// </summary>
    internal static unsafe std.OpaqueBlock8N02* ConstructStringContainer(std.OpaqueBlock8N02* container, std.OpaqueBlock88N03* first, std.OpaqueBlock16N05* second) {
        axpg((std.OpaqueBlock8N04*)container, first, second);
        return container;
    }
    internal static unsafe CManagedError.CManagedException.CErrorLineData* PassThroughErrorLineDataB(CManagedError.CManagedException.CErrorLineData* _Arg) {
        return _Arg;
    }
    internal static unsafe CManagedError.CManagedException.CErrorLineData* PassThroughErrorLineDataC(CManagedError.CManagedException.CErrorLineData* _Arg) {
        return _Arg;
    }
    internal static unsafe CManagedError.CManagedException* PassThroughManagedExceptionB(CManagedError.CManagedException* _Arg) {
        return _Arg;
    }
    internal static unsafe std.OpaqueBlock8N02* PassThroughOtPointer(std.OpaqueBlock8N02* _Arg) {
        return _Arg;
    }
    internal static unsafe std.OpaqueBlock16N05* PassThroughIqValue(std.OpaqueBlock16N05* _Val) {
        return _Val;
    }
    /// <summary>
    /// Copies nElements bytes through MemMoveWithChecks, passing the count as both sizes so the
    /// size check there always passes. Only a null pointer with a nonzero count can fail; it yields
    /// 22 and then AfxThrowInvalidArgException. A count of 0 copies nothing and succeeds even with
    /// null pointers.
    /// </summary>
    internal static unsafe void CopyMemoryChecked(byte* pDest, byte* pSrc, ulong nElements) {
        int result = MemMoveWithChecks((void*)pDest, nElements, (void*)pSrc, nElements);
        // A result of 12 leads to a memory exception, and 80 counts as success, matching
        // CopyVariantToDestination.
        if (result == 12) {
            AfxThrowMemoryException();
        } else if (result != 0 && result != 80) {
            AfxThrowInvalidArgException();
        }
    }
    internal static unsafe std.OpaqueBlock8N52* PassThroughOeValue(std.OpaqueBlock8N52* _Arg) {
        return _Arg;
    }
    internal static unsafe ATL.CComBSTR* PassThroughBstrValueB(ATL.CComBSTR* _Val) {
        return _Val;
    }
    /// <summary>
    /// Converts the thread's last Win32 error to an HRESULT and passes it to zlx. Values that are
    /// zero or negative as a signed int pass through unchanged. Any other value keeps its low 16
    /// bits under 0x80070000, so error 5 becomes 0x80070005 and error 0 stays 0.
    /// </summary>
    internal static void ThrowLastWin32Error() {
        uint lastError = GetLastError();
        uint hr;
        if ((int)lastError <= 0) {
            hr = lastError;
        } else {
            hr = lastError & 65535u | 2147942400u;
        }
        zlx((int)hr);
    }
    /// <summary>
    /// Returns 3 on every call.
    /// </summary>
    internal static uint GetConstantThree() {
        return 3u;
    }
    /// <summary>
    /// Detaches the string. It returns the BSTR and zeroes the wrapper's field, so the caller now
    /// owns the string and the wrapper will not free it.
    /// </summary>
    internal static unsafe char* TakeBstrPointer(ATL.CComBSTR* bstr) {
        char* chars = *(char**)bstr;
        *(long*)bstr = 0L;
        return chars;
    }
    /// <summary>
    /// Returns true only when VarBstrCmp returns 1 (VARCMP_EQ). The comparison uses locale 1024
    /// (LOCALE_USER_DEFAULT) and no flags, so differences in case count as unequal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreBstrsEqual(ATL.CComBSTR* bstr, ATL.CComBSTR* bstrSrc) {
        return (byte)(VarBstrCmp(*(char**)bstr, *(char**)bstrSrc, 1024u, 0u) == 1 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Negation of AreBstrsEqual: any VarBstrCmp result other than 1 gives true, so both less-than
    /// and greater-than count as not equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreBstrsNotEqual(ATL.CComBSTR* bstr, ATL.CComBSTR* bstrSrc) {
        return (byte)((byte)(VarBstrCmp(*(char**)bstr, *(char**)bstrSrc, 1024u, 0u) == 1 ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Tests only whether the wrapper holds no string at all. The second argument is ignored, and
    /// an allocated empty string counts as not null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBstrNull(ATL.CComBSTR* bstr, void* other) {
        return (byte)(*(long*)bstr == 0L ? 1 : 0) != 0;
    }
    /// <summary>
    /// Returns the byte pointer stored in the holder's first field.
    /// </summary>
    internal static unsafe byte* ReadOqPointer(ATL.oq* holder) {
        return *(byte**)holder;
    }
    /// <summary>
    /// The checks run in this order. A zero source size returns 0 before any pointer is examined. A
    /// null destination or source sets errno to 22 (EINVAL). A destination smaller than the source
    /// sets errno to 34 (ERANGE). Each failure also calls _invalid_parameter_noinfo and returns its
    /// code. Otherwise memmove copies the bytes, so overlapping ranges are handled. Example: an
    /// 8-byte destination and a 16-byte source give 34, and nothing is copied.
    /// </summary>
    internal static unsafe int MemMoveWithChecks(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize) {
        if (_SourceSize == 0ul) {
            return 0;
        }
        if (_Destination == null) {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// Zeroes the holder's field without releasing its previous value.
    /// </summary>
    internal static unsafe ATL.jf* ClearJfPointer(ATL.jf* holder) {
        *(long*)holder = 0L;
        return holder;
    }
    /// <summary>
    /// Returns the BSTR without detaching it, so the wrapper still owns the string.
    /// </summary>
    internal static unsafe char* ReadBstrChars(ATL.CComBSTR* bstr) {
        return *(char**)bstr;
    }
    /// <summary>
    /// Frees the GCHandle stored in a NativeRecord44 slot and zeroes the slot; the target is never
    /// read.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGenericHandle(NativeRecord44* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Uses the same slot scheme for IntelligenceServiceHost: it rebuilds the handle from the
    /// record's first eight bytes and casts its target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe CyviRel.ExternalConnectorHost.IntelligenceServiceHosting.IntelligenceServiceHost GetIntelligenceServiceHost(NativeRecord50* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (CyviRel.ExternalConnectorHost.IntelligenceServiceHosting.IntelligenceServiceHost)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the existing handle at the given intelligence host and returns the same record.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeRecord50* SetIntelligenceServiceHost(NativeRecord50* handle, CyviRel.ExternalConnectorHost.IntelligenceServiceHosting.IntelligenceServiceHost value) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)value;
        return handle;
    }
    /// <summary>
    /// Frees the intelligence host handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeIntelligenceServiceHost(NativeRecord50* handle) {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates a null-target handle for SetIntelligenceServiceHost to fill; pair it with one
    /// FreeIntelligenceServiceHost.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe NativeRecord50* AllocateIntelligenceServiceHandle(NativeRecord50* handle) {
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)handle = pointer.ToPointer();
        return handle;
    }
    /// <summary>
    /// Walks the exception and its InnerException chain, passing each one to aobv on the scope.
    /// When the chain ends on a SerializationException, it asks CrossDomainExceptionStorage for the
    /// exception stored behind it. If one is found, the walk continues into that exception's chain
    /// before ending.
    /// </summary>
    internal static unsafe void RecordExceptionChain(CManagedErrorScope* scope, System.Exception ex) {
        System.Exception current;
        System.Exception stored = null;
        current = ex;
        while (current != null) {
            aobv((CManagedError*)scope, current);
            System.Exception last = current;
            current = current.InnerException;
            if (current == null) {
                try {
                    // Reset on every pass so that TryGetException never receives a value left over
                    // from an earlier lookup.
                    stored = null;
                    System.Runtime.Serialization.SerializationException serializationException = last as System.Runtime.Serialization.SerializationException;
                    if (serializationException != null && CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain.CrossDomainExceptionStorage.TryGetException(serializationException, ref stored)) {
                        // If the stored exception has the same message as the last one, it is
                        // added through AddExceptionToManagedError and the walk resumes at its
                        // inner exception. Otherwise the stored exception itself becomes the next
                        // one, so aobv records it on the following pass. A null stored exception
                        // ends the walk.
                        if (stored != null && stored.Message == last.Message) {
                            AddExceptionToManagedError((CManagedError*)scope, stored);
                            current = stored.InnerException;
                        } else {
                            current = stored;
                        }
                        // Resets CrossDomainExceptionStorage.Local to null after every successful
                        // lookup.
                        CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain.CrossDomainExceptionStorage.Local.Set((CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain.ExceptionFrame)null);
                    }
                } catch (System.Exception) {
                }
                // The empty catch above swallows any exception thrown during the lookup, so
                // recording the chain still completes. After that, if the chain ended on a
                // SerializationException and a next exception was found, its message is also
                // recorded through aobw. It uses HRESULT 0x80131500, the default HResult of
                // System.Exception.
                if (last is System.Runtime.Serialization.SerializationException) {
                    if (current != null) {
                        aobw((CManagedError*)scope, current.Message, -2146233088);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Passes the module to arfu as a CAtlModule and returns the same pointer.
    /// </summary>
    internal static unsafe ATL.pf* UnregisterAtlModule(ATL.pf* module) {
        arfu((ATL.CAtlModule*)module);
        return module;
    }
    internal static unsafe RegisterServerHelper.KeyValuePair* PassThroughKeyValuePair(RegisterServerHelper.KeyValuePair* _Arg) {
        return _Arg;
    }
    internal static unsafe RegisterServerHelper.KeyValuePair* PassThroughKeyValuePairB(RegisterServerHelper.KeyValuePair* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Calls axpu on the pair, then deletes the 16-byte block only when bit 0 of flags is set.
    /// Returns the pair pointer in both cases.
    /// </summary>
    internal static unsafe void* FreeKeyValuePairBlock(RegisterServerHelper.KeyValuePair* pair, uint flags) {
        axpu(pair);
        if ((flags & 1u) != 0u) {
            delete((void*)pair, 16ul);
        }
        return (void*)pair;
    }
    internal static unsafe RegisterServerHelper.KeyValuePair** PassThroughKeyValuePairPointers(RegisterServerHelper.KeyValuePair** _Arg) {
        return _Arg;
    }
    internal static unsafe uint* PassThroughUintPointer(uint* _Val) {
        return _Val;
    }
    internal static unsafe RegisterServerHelper.KeyValuePair* PassThroughKeyValuePairC(RegisterServerHelper.KeyValuePair* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Returns 5000 for any app; the argument is not read.
    /// </summary>
    internal static unsafe uint GetDefaultTimeoutMs(CWinApp* app) {
        return 5000u;
    }
    /// <summary>
    /// Returns null for any app.
    /// </summary>
    internal static unsafe void* GetNullWinAppValue(CWinApp* app) {
        return null;
    }
    /// <summary>
    /// Returns 0 for any app.
    /// </summary>
    internal static unsafe uint GetZeroWinAppValue(CWinApp* app) {
        return 0u;
    }
    internal static unsafe uint** PassThroughUintPointers(uint** _Arg) {
        return _Arg;
    }
    internal static unsafe uint* PassThroughUintPointerB(uint* _Arg) {
        return _Arg;
    }
    internal static unsafe uint* PassThroughUintPointerC(uint* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Always returns E_NOTIMPL (0x80004001) and leaves *ppvObject untouched, so callers must not
    /// read it afterwards.
    /// </summary>
    internal static unsafe int ReturnNotImplemented(ATL.CRegObject* regObject, _GUID* riid, void** ppvObject) {
        return -2147467263;
    }
    /// <summary>
    /// Returns 1 for any regObject; GetRegObjectZero below returns 0 in the same way.
    /// </summary>
    internal static unsafe uint GetRegObjectOne(ATL.CRegObject* regObject) {
        return 1u;
    }
    internal static unsafe uint GetRegObjectZero(ATL.CRegObject* regObject) {
        return 0u;
    }
    /// <summary>
    /// Forwards the holder to arge.
    /// </summary>
    internal static unsafe void ReleasePhHandle(ATL.ph* holder) {
        arge(holder);
    }
    /// <summary>
    /// Passes the stored 64-bit value to awrf, then zeroes the field so the same value is not
    /// passed again.
    /// </summary>
    internal static unsafe void FreeWrappedPj(ATL.pj* holder) {
        awrf(*(long*)holder);
        *(long*)holder = 0L;
    }
    /// <summary>
    /// Does nothing with either argument.
    /// </summary>
    internal static unsafe void NoOpCharPointers(void* context, char** values) {
    }
    /// <summary>
    /// Frees the block in the first field; the field keeps its old value, so the buffer must not be
    /// freed a second time.
    /// </summary>
    internal static unsafe void FreePkBuffer(ATL.pk* buffer) {
        free(*(void**)buffer);
    }
    /// <summary>
    /// Forwards every argument unchanged to FindActCtxSectionStringW and returns its result.
    /// </summary>
    internal static unsafe int IsolationAwareFindActCtxSectionStringW(uint dwFlags, _GUID* lpExtensionGuid, uint ulSectionId, char* lpStringToFind, tagACTCTX_SECTION_KEYED_DATA* ReturnedData) {
        return FindActCtxSectionStringW(dwFlags, lpExtensionGuid, ulSectionId, lpStringToFind, ReturnedData);
    }
    /// <summary>
    /// Stores a malloc block of nBytes in the holder's first field. When malloc returns null,
    /// E_OUTOFMEMORY (0x8007000E) goes to zlx before the store.
    /// </summary>
    internal static unsafe void AllocatePkBuffer(ATL.pk* buffer, ulong nBytes) {
        char* data = (char*)malloc(nBytes);
        if (data == null) {
            zlx(-2147024882);
        }
        *(char**)buffer = data;
    }
    /// <summary>
    /// Uses the same conversion as ThrowLastWin32Error but returns the HRESULT instead of passing
    /// it on; error 2 gives 0x80070002.
    /// </summary>
    internal static int GetLastErrorAsHResult() {
        uint lastError = GetLastError();
        uint hr;
        if ((int)lastError <= 0) {
            hr = lastError;
        } else {
            hr = lastError & 65535u | 2147942400u;
        }
        return (int)hr;
    }
    /// <summary>
    /// Multiplies in 64 bits, where two 32-bit values cannot overflow. If the product exceeds
    /// uint.MaxValue, it returns null without allocating. Example: 65536 by 65536 is 4294967296,
    /// one past the limit, so the result is null. 1000 by 24 allocates 24000 bytes. A zero count
    /// asks CoTaskMemAlloc for 0 bytes.
    /// </summary>
    internal static unsafe void* AllocateCoTaskMemArray(uint nCount, uint nSize) {
        ulong total = (ulong)nCount * (ulong)nSize;
        uint size;
        if (total <= 4294967295ul) {
            size = (uint)total;
        } else {
            return null;
        }
        return CoTaskMemAlloc(size);
    }
    /// <summary>
    /// Uses the same size check as AllocateCoTaskMemArray. On overflow it returns null and leaves
    /// pvMemory as it was, so the caller still owns that block.
    /// </summary>
    internal static unsafe void* ReallocateCoTaskMemArray(void* pvMemory, uint nCount, uint nSize) {
        ulong total = (ulong)nCount * (ulong)nSize;
        uint size;
        if (total <= 4294967295ul) {
            size = (uint)total;
        } else {
            return null;
        }
        return CoTaskMemRealloc(pvMemory, size);
    }
    /// <summary>
    /// Frees the block in the first field and leaves the field unchanged.
    /// </summary>
    internal static unsafe void FreePpBuffer(ATL.pp* buffer) {
        free(*(void**)buffer);
    }
    /// <summary>
    /// Same as AllocatePkBuffer for the pp holder: on a null malloc result, E_OUTOFMEMORY goes to
    /// zlx before the store.
    /// </summary>
    internal static unsafe void AllocatePpBuffer(ATL.pp* buffer, ulong nBytes) {
        char* data = (char*)malloc(nBytes);
        if (data == null) {
            zlx(-2147024882);
        }
        *(char**)buffer = data;
    }
    /// <summary>
    /// Frees the block in the first field and leaves the field unchanged.
    /// </summary>
    internal static unsafe void FreePrBuffer(ATL.pr* buffer) {
        free(*(void**)buffer);
    }
    /// <summary>
    /// Same as AllocatePkBuffer, but for a byte buffer in the pr holder.
    /// </summary>
    internal static unsafe void AllocatePrBuffer(ATL.pr* buffer, ulong nBytes) {
        byte* data = (byte*)malloc(nBytes);
        if (data == null) {
            zlx(-2147024882);
        }
        *(byte**)buffer = data;
    }
    /// <summary>
    /// Returns tLeft times tRight when the product fits in 64 bits. A zero left operand returns 0
    /// before the division, which would otherwise divide by zero. The test ulong.MaxValue / tLeft
    /// &gt;= tRight holds exactly when the product fits. For 2^32 by 2^32 the quotient is 2^32 - 1,
    /// less than 2^32, so 0x80070216 (HRESULT_FROM_WIN32 of error 534) goes to zlx and the product
    /// stays 0.
    /// </summary>
    internal static ulong MultiplyChecked(ulong tLeft, ulong tRight) {
        ulong product = default;
        if (tLeft == 0ul) {
            product = 0ul;
        } else if (ulong.MaxValue / tLeft >= tRight) {
            product = tLeft * tRight;
        } else {
            zlx(-2147024362);
        }
        return product;
    }
    /// <summary>
    /// Maps one hex digit to a value from 0 to 15. 'A' (65) minus 55 gives 10, 'a' (97) minus 87
    /// gives 10, and 'f' gives 15. Any other character returns 0, which cannot be told apart from
    /// '0'.
    /// </summary>
    internal static byte HexDigitToValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char ch) {
        if (ch >= '0' && ch <= '9') {
            return (byte)(ch - '0');
        }
        if (ch >= 'A' && ch <= 'F') {
            return (byte)(ch - 55);
        }
        if (ch >= 'a' && ch <= 'f') {
            return (byte)(ch - 87);
        }
        return 0;
    }
    /// <summary>
    /// Standard HRESULT_FROM_WIN32 mapping. Zero and values negative as a signed int, which are
    /// already HRESULTs, return unchanged. Any other value keeps its low 16 bits under 0x80070000,
    /// so 5 becomes 0x80070005.
    /// </summary>
    internal static int ToHResultFromWin32(uint nError) {
        uint hr;
        if ((int)nError <= 0) {
            hr = nError;
        } else {
            hr = nError & 65535u | 2147942400u;
        }
        return (int)hr;
    }
    /// <summary>
    /// Does nothing with the module.
    /// </summary>
    internal static unsafe void NoOpAtlModule(ATL._ATL_MODULE70* module) {
    }
    /// <summary>
    /// Raises the exception with no arguments: an argument count of 0 and a null argument array.
    /// </summary>
    internal static unsafe void RaiseNativeException(uint dwExceptionCode, uint dwExceptionFlags) {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
    }
    /// <summary>
    /// Forwards the wrapper to axry, reinterpreted as OpaqueBlock24N78.
    /// </summary>
    internal static unsafe void ReleaseQdWrapper(NativeRecord17* wrapper) {
        axry((std.OpaqueBlock24N78*)wrapper);
    }
    /// <summary>
    /// Forwards the wrapper to axrb, reinterpreted as OpaqueBlock24N97.
    /// </summary>
    internal static unsafe void ReleaseQlWrapper(NativeRecord36* wrapper) {
        axrb((std.OpaqueBlock24N97*)wrapper);
    }
    internal static unsafe CMF_ObjID* PassThroughObjId(CMF_ObjID* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_ExternalQuickIndexingObject* PassThroughQuickIndexingObject(CMF_ExternalQuickIndexingObject* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_RepositoryACLSubject* PassThroughAclSubject(CMF_RepositoryACLSubject* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_RepositoryUserGroup* PassThroughUserGroup(CMF_RepositoryUserGroup* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_ItemSearchParameters* PassThroughItemSearchParameters(CMF_ItemSearchParameters* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_RepositoryConnection* PassThroughRepositoryConnection(CMF_RepositoryConnection* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Calls axtj on items, then deletes the 16-byte block only when bit 0 of flags is set. Returns
    /// the items pointer in both cases.
    /// </summary>
    internal static unsafe void* FreeValueListItemArray(CMF_ValueListItemArray* items, uint flags) {
        axtj(items);
        if ((flags & 1u) != 0u) {
            delete((void*)items, 16ul);
        }
        return (void*)items;
    }
    internal static unsafe CMF_RepositoryConnection* PassThroughRepositoryConnectionB(CMF_RepositoryConnection* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_RepositoryUserGroup* PassThroughUserGroupB(CMF_RepositoryUserGroup* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_ItemSearchParameters* PassThroughItemSearchParametersB(CMF_ItemSearchParameters* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_ExternalQuickIndexingObject* PassThroughQuickIndexingObjectB(CMF_ExternalQuickIndexingObject* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_RepositoryACLSubject* PassThroughAclSubjectB(CMF_RepositoryACLSubject* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_ObjID* PassThroughObjIdB(CMF_ObjID* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_ObjID* PassThroughObjIdC(CMF_ObjID* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_RepositoryConnection* PassThroughRepositoryConnectionC(CMF_RepositoryConnection* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_ExternalQuickIndexingObject* PassThroughQuickIndexingObjectC(CMF_ExternalQuickIndexingObject* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_RepositoryUserGroup* PassThroughUserGroupC(CMF_RepositoryUserGroup* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_ItemSearchParameters* PassThroughItemSearchParametersC(CMF_ItemSearchParameters* _Arg) {
        return _Arg;
    }
    internal static unsafe CMF_RepositoryACLSubject* PassThroughAclSubjectC(CMF_RepositoryACLSubject* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Placement form of delete; it does nothing with either pointer.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, d.__clr_placement_new_t placement) {
    }
    /// <summary>
    /// Passes the stored value to awrf. Unlike FreeWrappedPj, it does not zero the field
    /// afterwards.
    /// </summary>
    internal static unsafe void FreeRbWrapper(msclr.interop.details.rb* wrapper) {
        awrf(*(long*)wrapper);
    }
    /// <summary>
    /// Calls axto on the block, then deletes its 16 bytes only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* FreeFnBlock(rapidjson.fn* block, uint flags) {
        axto(block);
        if ((flags & 1u) != 0u) {
            delete((void*)block, 16ul);
        }
        return (void*)block;
    }
    /// <summary>
    /// Compares the pointed-to values and returns the pointer to the smaller one. On a tie the left
    /// pointer wins, so *_Left = *_Right = 3 gives _Left.
    /// </summary>
    internal static unsafe int* MinIntPointer(int* _Left, int* _Right) {
        int* smaller;
        if (*_Right >= *_Left) {
            smaller = _Left;
        } else {
            smaller = _Right;
        }
        return smaller;
    }
    /// <summary>
    /// Returns the value in the holder's first field.
    /// </summary>
    internal static unsafe ATL.rt* ReadRsPointer(ATL.rs* holder) {
        return *(ATL.rt**)holder;
    }
    /// <summary>
    /// Returns the holder's address as the address of its IStream pointer field.
    /// </summary>
    internal static unsafe IStream** ReinterpretRsAsIStreamPointers(ATL.rs* holder) {
        return (IStream**)holder;
    }
    internal static unsafe IStream* ReadRsStreamPointer(ATL.rs* holder) {
        return *(IStream**)holder;
    }
    /// <summary>
    /// Zeroes the holder's field without releasing its previous value.
    /// </summary>
    internal static unsafe ATL.rq* ClearRqPointer(ATL.rq* holder) {
        *(long*)holder = 0L;
        return holder;
    }
    internal static unsafe ATL.cq* PassThroughCq(ATL.cq* _Arg) {
        return _Arg;
    }
    internal static unsafe ATL.cq* PassThroughCqB(ATL.cq* _Arg) {
        return _Arg;
    }
    internal static unsafe std.OpaqueBlock24N64* PassThroughOjValue(std.OpaqueBlock24N64* _Val) {
        return _Val;
    }
    internal static unsafe std.OpaqueBlock24N58* PassThroughEwValue(std.OpaqueBlock24N58* _Val) {
        return _Val;
    }
    internal static unsafe int** PassThroughIntPointers(int** _Arg) {
        return _Arg;
    }
    internal static unsafe std.ou* PassThroughOu(std.ou* _Arg) {
        return _Arg;
    }
    internal static unsafe _COMExpected* PassThroughComExpected(_COMExpected* _Arg) {
        return _Arg;
    }
    internal static unsafe _COMExpected** PassThroughComExpectedPointers(_COMExpected** _Arg) {
        return _Arg;
    }
    internal static unsafe CMErrorLayer** PassThroughErrorLayerPointers(CMErrorLayer** _Arg) {
        return _Arg;
    }
    internal static unsafe std.ou* PassThroughOuB(std.ou* _Arg) {
        return _Arg;
    }
    internal static unsafe ATL.CComBSTR** PassThroughBstrPointers(ATL.CComBSTR** _Arg) {
        return _Arg;
    }
    internal static unsafe int* PassThroughIntPointer(int* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Swaps the two pointers, not the CComBSTR objects they point to.
    /// </summary>
    internal static unsafe void SwapBstrPointers(ATL.CComBSTR** _Left, ATL.CComBSTR** _Right) {
        ATL.CComBSTR* left = *_Left;
        *_Left = *_Right;
        *_Right = left;
    }
    internal static unsafe _COMExpected* PassThroughComExpectedB(_COMExpected* _Arg) {
        return _Arg;
    }
    internal static unsafe ATL.CComBSTR** PassThroughBstrPointersB(ATL.CComBSTR** _Arg) {
        return _Arg;
    }
    internal static unsafe _COMExpected* PassThroughComExpectedC(_COMExpected* _Arg) {
        return _Arg;
    }
    internal static unsafe _COMExpected*** PassThroughComExpectedTriplePointer(_COMExpected*** _Arg) {
        return _Arg;
    }
    internal static unsafe _COMExpected** PassThroughComExpectedPointersB(_COMExpected** _Val) {
        return _Val;
    }
    internal static unsafe CMErrorLayer*** PassThroughErrorLayerTriplePointer(CMErrorLayer*** _Arg) {
        return _Arg;
    }
    internal static unsafe CMErrorLayer** PassThroughErrorLayerPointersB(CMErrorLayer** _Val) {
        return _Val;
    }
    internal static unsafe ATL.CComBSTR* PassThroughBstrB(ATL.CComBSTR* _Arg) {
        return _Arg;
    }
    internal static unsafe int* PassThroughIntPointerB(int* _Val) {
        return _Val;
    }
    /// <summary>
    /// The template ID is cut to 16 bits before widening, so only its low word reaches avll; 65637
    /// (0x10065) becomes 101 (0x65).
    /// </summary>
    internal static unsafe int ShowDialogWithTemplateId(CDialog* dialog, uint nIDTemplate, CWnd* pParentWnd) {
        return avll(dialog, (ulong)(uint)(ushort)nIDTemplate, pParentWnd);
    }
    /// <summary>
    /// Returns axtt's result for the window, narrowed to int; lpCreateStruct is not read.
    /// </summary>
    internal static unsafe int GetCreateWindowResult(CWnd* window, tagCREATESTRUCTW* lpCreateStruct) {
        return (int)axtt(window);
    }
}
