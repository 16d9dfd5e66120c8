/*
 * Bridges native memory and managed connector objects through static helpers that work only on
 * pointers handed in by callers. One group manages COM and ATL-style values in place: string and
 * variant slots, interface-pointer slots, a critical section whose failure becomes an HRESULT, and
 * deleting routines that run a destroy step and optionally free a fixed number of bytes. Another
 * group keeps a managed ApplicationHost reachable from native memory by storing a GCHandle in the
 * first eight bytes of a record; that slot must be allocated before it is set or read, and it is
 * zeroed when freed. The rest convert data: Read methods build or fill managed objects from native
 * structures, mostly by delegating to ahsy, and flag methods pack or unpack bit words, one
 * property per bit. Pointer exchange and swap helpers trade stored addresses without touching the
 * pointed-to objects.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using MFilesAPIExternalConnectors;

internal partial class Module1
{
	/// <summary>
	/// Passes every argument straight to zks and appends a trailing 0L; the U1 marshalling sends
	/// bSuppressUI across as a single byte, where zero means false.
	/// </summary>
	internal static unsafe int LoadResourceLibraries(HINSTANCE__* hInstance, [MarshalAs(UnmanagedType.U1)] bool bSuppressUI, HINSTANCE__** phResDLL, HINSTANCE__** phNeutralResDLL, char* ptszMFResPath)
	{
		return zks(hInstance, bSuppressUI, phResDLL, phNeutralResDLL, ptszMFResPath, 0L);
	}

	/// <summary>
	/// Hands b to zkw and does nothing else.
	/// </summary>
	internal static unsafe void DestroyCoInitCaller(CCoInitCaller* b)
	{
		zkw(b);
	}

	/// <summary>
	/// Returns 0 without doing any work.
	/// </summary>
	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// Has an empty body, so nothing is released for b here.
	/// </summary>
	internal static unsafe void DestroyCriticalSection(ATL.CComCriticalSection* b)
	{
	}

	/// <summary>
	/// Returns 0 on success. When awqq returns zero, the thread's last Win32 error is turned into
	/// an HRESULT. A value that is zero or negative as an int passes through unchanged. A positive
	/// code keeps its low 16 bits and gains the 0x80070000 prefix, following the HRESULT_FROM_WIN32
	/// pattern: error 8 becomes 0x80070008, returned as a negative int. A last error of 0 therefore
	/// yields 0, the same value as success.
	/// </summary>
	internal static unsafe int InitCriticalSection(ATL.CComCriticalSection* b)
	{
		uint lastError;
		int result = 0;
		if (awqq((_RTL_CRITICAL_SECTION*)b, 0u, 0u) == 0)
		{
			// Read right after the failed call, before any other call can overwrite the thread's
			// last error.
			lastError = GetLastError();
			uint hresult;
			if ((int)lastError <= 0)
			{
				hresult = lastError;
			}
			else
			{
				hresult = ((lastError & 0xFFFF) | 0x80070000u);
			}
			result = (int)hresult;
		}
		return result;
	}

	/// <summary>
	/// Zeroes the leading 16-bit type field so the variant starts out empty (type 0) before zlf is
	/// called with lpszSrc.
	/// </summary>
	internal static unsafe ATL.CComVariant* ConstructVariant(ATL.CComVariant* b, char* lpszSrc)
	{
		*(short*)b = 0;
		zlf(b, lpszSrc);
		return b;
	}

	/// <summary>
	/// Starts the string slot as a null pointer, so a DestroyBstr before any assignment passes null
	/// to SysFreeString, which ignores it.
	/// </summary>
	internal static unsafe ATL.CComBSTR* ConstructBstr(ATL.CComBSTR* b)
	{
		*(long*)b = 0L;
		return b;
	}

	/// <summary>
	/// Returns the HRESULT from VariantClear, unlike DestroyVariant, which discards it.
	/// </summary>
	internal static unsafe int ClearVariant(ATL.CComVariant* b)
	{
		return VariantClear((tagVARIANT*)b);
	}

	internal static unsafe void DestroyVariant(ATL.CComVariant* b)
	{
		VariantClear((tagVARIANT*)b);
	}

	/// <summary>
	/// Takes over the string pointer from src and nulls src's slot, so only b holds the string and
	/// destroying both slots frees it once.
	/// </summary>
	internal static unsafe ATL.CComBSTR* MoveConstructBstr(ATL.CComBSTR* b, ATL.CComBSTR* src)
	{
		*(long*)b = *(long*)src;
		*(long*)src = 0L;
		return b;
	}

	/// <summary>
	/// Frees whatever pointer the slot holds; a slot that was moved from or never assigned holds
	/// zero, for which SysFreeString does nothing.
	/// </summary>
	internal static unsafe void DestroyBstr(ATL.CComBSTR* b)
	{
		SysFreeString(*(long*)b);
	}

	/// <summary>
	/// This hook and the assert and dump hooks below all have empty bodies.
	/// </summary>
	internal static unsafe void SerializeObject(CObject* b, CArchive* ar)
	{
	}

	internal static unsafe void AssertValidObject(CObject* b)
	{
	}

	internal static unsafe void DumpObject(CObject* b, CDumpContext* dc)
	{
	}

	/// <summary>
	/// Returns 1 without reading or changing b, A_0 or A_1.
	/// </summary>
	internal static unsafe int UnlockSyncObject(CSyncObject* b, int A_0, int* A_1)
	{
		return 1;
	}

	/// <summary>
	/// Sends the single value -2147024882 to the memory exception. Every other value, success codes
	/// included, goes to AfxThrowOleException. Because AfxThrowMemoryException throws, the OLE call
	/// runs only for the other values.
	/// </summary>
	internal static void ThrowHResult(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal static unsafe void DestroySingleLock(CSingleLock* b)
	{
		awrd(b);
	}

	/// <summary>
	/// Each Forward, Move, AddressOf and Unfancy helper in this class returns its argument
	/// unchanged and neither reads nor writes the memory it points to.
	/// </summary>
	internal static unsafe CEventProvider** ForwardEventProvider(CEventProvider** _Arg)
	{
		return _Arg;
	}

	internal static unsafe _GUID** ForwardGuid(_GUID** _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint* ForwardUInt(uint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe byte* ForwardByte(byte* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ulong* ForwardULong(ulong* _Arg)
	{
		return _Arg;
	}

	internal static unsafe _EVENT_FILTER_DESCRIPTOR** ForwardFilterDescriptor(_EVENT_FILTER_DESCRIPTOR** _Arg)
	{
		return _Arg;
	}

	internal static unsafe _EVENT_DATA_DESCRIPTOR* ForwardDataDescriptor(_EVENT_DATA_DESCRIPTOR* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.cn* ForwardStdCn(std.cn* _Arg)
	{
		return _Arg;
	}

	internal static unsafe _EVENT_DATA_DESCRIPTOR* MoveDataDescriptor(_EVENT_DATA_DESCRIPTOR* _Val)
	{
		return _Val;
	}

	internal static unsafe _EVENT_DATA_DESCRIPTOR** ForwardDataDescriptorPointer(_EVENT_DATA_DESCRIPTOR** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns long.MaxValue, which is 9223372036854775807.
	/// </summary>
	internal static long MaxInt64()
	{
		return long.MaxValue;
	}

	/// <summary>
	/// Compares the two pointed-to values and returns the pointer, not the value, of the smaller
	/// one. On a tie the left pointer wins, because the test is right &gt;= left. With 7 on the
	/// left and 3 on the right it returns _Right; with 5 and 5 it returns _Left.
	/// </summary>
	internal static unsafe ulong* MinUInt64(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static unsafe CExternalObjectTypeDS** ForwardExternalObjectTypeDS(CExternalObjectTypeDS** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the interface pointer stored in the first eight bytes of b without changing it.
	/// </summary>
	internal static unsafe IErrorInfo* GetErrorInfoPointer(ATL.fv* b)
	{
		return *(IErrorInfo**)b;
	}

	/// <summary>
	/// Returns the address of that same slot, so a caller can fill it as an out parameter.
	/// </summary>
	internal static unsafe IErrorInfo** GetErrorInfoAddress(ATL.fv* b)
	{
		return (IErrorInfo**)b;
	}

	/// <summary>
	/// Zeroes the eight-byte pointer slot so the holder starts out empty.
	/// </summary>
	internal static unsafe ATL.fw* ConstructComPointer(ATL.fw* b)
	{
		*(long*)b = 0L;
		return b;
	}

	internal static unsafe IUnknown* PassUnknown(IUnknown* b)
	{
		return b;
	}

	/// <summary>
	/// Runs awsj on b, then frees 8 bytes only when bit 0 of A_0 is set. With an even A_0 the
	/// object is destroyed but its memory stays allocated. The original address is returned either
	/// way, so after a freeing call it must not be dereferenced. Every DeleteInstance overload
	/// follows this shape and differs only in its destroy routine and the byte count passed to
	/// delete.
	/// </summary>
	internal static unsafe void* DeleteInstance(ATL.cq* b, uint A_0)
	{
		awsj(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 8uL);
		}
		return b;
	}

	/// <summary>
	/// CharUpperW uppercases a wide-character buffer in place. Here that buffer is the one awto
	/// returns when given b and awss's result. awtn is then called on b with -1. All three calls
	/// treat the feature record as an ATL.cp.
	/// </summary>
	internal static unsafe void MakeFeatureUpper(ContentPackage.CPackageFeature* b)
	{
		CharUpperW(awto((ATL.cp*)b, awss((ATL.cp*)b)));
		awtn((ATL.cp*)b, -1);
	}

	internal static unsafe void* DeleteInstance(CMF_RepositoryConnection* b, uint A_0)
	{
		awtl(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 16uL);
		}
		return b;
	}

	/// <summary>
	/// Reinterprets the record as OpaqueBlock24N94 and hands it to awtb; the other DestroyRecord
	/// overloads do the same with their own block type and routine.
	/// </summary>
	internal static unsafe void DestroyRecord(NativeRecord33* b)
	{
		awtb((OpaqueBlock24N94*)b);
	}

	internal static unsafe void DestroyRecord(NativeRecord34* b)
	{
		awsy((OpaqueBlock24N95*)b);
	}

	/// <summary>
	/// Reads the GCHandle stored in the record's first eight bytes and returns its target as an
	/// ApplicationHost. A handle whose target is still null yields null, and a target of another
	/// type makes the cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ApplicationHost GetApplicationHost(NativeRecord45* b)
	{
		return (ApplicationHost)((GCHandle)(IntPtr)(*(long*)b)).Target;
	}

	/// <summary>
	/// Changes the target of the existing handle instead of allocating a new one, so the handle
	/// value in the record stays the same and AllocateApplicationHost must have run first. Setting
	/// Target on the local copy still changes the stored handle, because the copy refers to the
	/// same handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe NativeRecord45* SetApplicationHost(NativeRecord45* b, ApplicationHost t)
	{
		GCHandle handle = (GCHandle)(IntPtr)(*(long*)b);
		handle.Target = t;
		return b;
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot, so the record no longer names a handle; any later
	/// Get or Set needs a fresh AllocateApplicationHost.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeApplicationHost(NativeRecord45* b)
	{
		((GCHandle)(IntPtr)(*(long*)b)).Free();
		*(long*)b = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its raw value in the record. The
	/// handle keeps whatever Set later assigns alive for the garbage collector until
	/// FreeApplicationHost runs.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe NativeRecord45* AllocateApplicationHost(NativeRecord45* b)
	{
		*(void**)b = ((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return b;
	}

	internal static unsafe OpaqueBlock24N95* MoveOpaqueBlock(OpaqueBlock24N95* _Val)
	{
		return _Val;
	}

	internal static unsafe OpaqueBlock24N94* MoveOpaqueBlock(OpaqueBlock24N94* _Val)
	{
		return _Val;
	}

	internal static unsafe std.ey* ForwardStdEy(std.ey* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the pointer read from _New_val into *_Val and returns the pointer that was there
	/// before. _New_val is left unchanged, so the same address ends up held in both places.
	/// </summary>
	internal static unsafe int* ExchangeIntPointer(int** _Val, void** _New_val)
	{
		int* previous = *_Val;
		*_Val = (int*)*_New_val;
		return previous;
	}

	internal static unsafe int** ForwardIntPointer(int** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ig* ForwardStdIg(std.ig* _Arg)
	{
		return _Arg;
	}

	internal static unsafe OpaqueBlock8N04* ForwardOpaqueBlock(OpaqueBlock8N04* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ey* AddressOfStdEy(std.ey* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Trades the two stored pointers through a temporary; the pointed-to objects are neither
	/// copied nor destroyed.
	/// </summary>
	internal static unsafe void SwapIndexingOptions(CMF_RepositoryConnectionIndexingOptions** _Left, CMF_RepositoryConnectionIndexingOptions** _Right)
	{
		CMF_RepositoryConnectionIndexingOptions* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	internal static unsafe void SwapRepositoryConnection(CMF_RepositoryConnection** _Left, CMF_RepositoryConnection** _Right)
	{
		CMF_RepositoryConnection* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	internal static unsafe CManagedError.CManagedException* MoveManagedException(CManagedError.CManagedException* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Returns the old pointer and copies the new one in. ReplaceBlockPointer does the same, and
	/// ResetBlockPointer differs only in reading the new value through a void pointer.
	/// </summary>
	internal static unsafe OpaqueBlock88N03* ExchangeBlockPointer(OpaqueBlock88N03** _Val, OpaqueBlock88N03** _New_val)
	{
		OpaqueBlock88N03* previous = *_Val;
		*_Val = *_New_val;
		return previous;
	}

	/// <summary>
	/// Exchanges the 64-bit value by reinterpreting both sides as long. The bit pattern is
	/// preserved, so a value above long.MaxValue comes back unchanged.
	/// </summary>
	internal static unsafe ulong ExchangeULong(ulong* _Val, ulong* _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (ulong)previous;
	}

	internal static unsafe int** AddressOfIntPointer(int** _Arg)
	{
		return _Arg;
	}

	internal static unsafe id* ForwardId(id* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ie* ForwardIe(ie* _Arg)
	{
		return _Arg;
	}

	internal static unsafe OpaqueBlock88N03* ReplaceBlockPointer(OpaqueBlock88N03** _Val, OpaqueBlock88N03** _New_val)
	{
		OpaqueBlock88N03* previous = *_Val;
		*_Val = *_New_val;
		return previous;
	}

	internal static unsafe CManagedError.CManagedException* ForwardManagedException(CManagedError.CManagedException* _Arg)
	{
		return _Arg;
	}

	internal static unsafe OpaqueBlock88N03** MoveBlockPointer(OpaqueBlock88N03** _Val)
	{
		return _Val;
	}

	internal static unsafe OpaqueBlock88N03** ForwardBlockPointer(OpaqueBlock88N03** _Arg)
	{
		return _Arg;
	}

	internal static unsafe OpaqueBlock88N03** AddressOfBlockPointer(OpaqueBlock88N03** _Arg)
	{
		return _Arg;
	}

	internal static unsafe OpaqueBlock88N03** UnfancyBlockPointer(OpaqueBlock88N03** _Arg)
	{
		return _Arg;
	}

	internal static unsafe OpaqueBlock88N03* ResetBlockPointer(OpaqueBlock88N03** _Val, void** _New_val)
	{
		OpaqueBlock88N03* previous = *_Val;
		*_Val = (OpaqueBlock88N03*)*_New_val;
		return previous;
	}

	/// <summary>
	/// Destroys through abrp and, when bit 0 of A_0 is set, frees 72 bytes.
	/// </summary>
	internal static unsafe void* DeleteInstance(CManagedError.CManagedException* b, uint A_0)
	{
		abrp(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 72uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_RepositoryConnectionIndexingOptions* b, uint A_0)
	{
		awtk(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 24uL);
		}
		return b;
	}

	internal static unsafe std.jg* ForwardStdJg(std.jg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CManagedError.CManagedException.CErrorLineData** ForwardErrorLinePointer(CManagedError.CManagedException.CErrorLineData** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CManagedError.CManagedException.CErrorLineData** AddressOfErrorLinePointer(CManagedError.CManagedException.CErrorLineData** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CManagedError.CManagedException.CErrorLineData* ForwardErrorLine(CManagedError.CManagedException.CErrorLineData* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* DeleteInstance(CManagedError.CManagedException.CErrorLineData* b, uint A_0)
	{
		abrq(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 40uL);
		}
		return b;
	}

	/// <summary>
	/// Reads the IVault pointer held in the first eight bytes of b.
	/// </summary>
	internal static unsafe IVault* GetVaultPointer(ATL.jt* b)
	{
		return *(IVault**)b;
	}

	internal static unsafe ATL.jq* ConstructComPointer(ATL.jq* b)
	{
		*(long*)b = 0L;
		return b;
	}

	/// <summary>
	/// Reinterprets b as OpaqueBlock8N53, lets awtv build it from A_0 and A_1, and returns b.
	/// </summary>
	internal static unsafe OpaqueBlock8N55* ConstructOpaqueBlock(OpaqueBlock8N55* b, IUnknown** A_0, std._Container_base0* A_1)
	{
		awtv((OpaqueBlock8N53*)b, A_0, A_1);
		return b;
	}

	internal static unsafe OpaqueBlock24N57* MoveOpaqueBlock(OpaqueBlock24N57* _Val)
	{
		return _Val;
	}

	internal static unsafe void* DeleteInstance(CMF_PropertyValueArray* b, uint A_0)
	{
		awso(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 16uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_ObjectVersionEx* b, uint A_0)
	{
		awun(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 376uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_ObjectVersionExWP* b, uint A_0)
	{
		awul(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 416uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_ExternalView* b, uint A_0)
	{
		awum(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 72uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_ObjVer* b, uint A_0)
	{
		awuo(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 56uL);
		}
		return b;
	}

	/// <summary>
	/// Hands back the stored pointer and zeroes the slot, so the holder no longer refers to it.
	/// </summary>
	internal static unsafe IErrorInfo* DetachErrorInfo(ATL.fv* b)
	{
		IErrorInfo* previous = *(IErrorInfo**)b;
		*(long*)b = 0L;
		return previous;
	}

	internal static unsafe CContentProviderHost** ForwardContentProviderHost(CContentProviderHost** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CFileContent** ForwardFileContent(CFileContent** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IUnknown** ForwardUnknownPointer(IUnknown** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IUnknown** AddressOfUnknownPointer(IUnknown** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* DeleteInstance(CMF_ExtensionAuthenticationTarget* b, uint A_0)
	{
		awue(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 48uL);
		}
		return b;
	}

	/// <summary>
	/// Frees 824 bytes when bit 0 is set, the largest size passed to delete in this class.
	/// </summary>
	internal static unsafe void* DeleteInstance(CMF_ObjectDataForIX* b, uint A_0)
	{
		awui(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 824uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_ObjVerDataForMIX* b, uint A_0)
	{
		awub(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 328uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_ObjIDInfoForMIX* b, uint A_0)
	{
		awuc(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 320uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_FileInfoForFIX* b, uint A_0)
	{
		awuk(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 312uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_RepositoryIndexerOptions* b, uint A_0)
	{
		awuh(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 208uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_FolderData* b, uint A_0)
	{
		awuj(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 352uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_ExtObjectInfo* b, uint A_0)
	{
		awug(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 744uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_VersionVisibilityCheckResult* b, uint A_0)
	{
		awuf(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 72uL);
		}
		return b;
	}

	internal static unsafe void* DeleteInstance(CMF_SearchResultsItem* b, uint A_0)
	{
		awud(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 408uL);
		}
		return b;
	}

	internal static unsafe CExternalObjectTypeHost** ForwardExternalObjectTypeHost(CExternalObjectTypeHost** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* DeleteInstance(CMF_ExternalObjectTypePluginInfo* b, uint A_0)
	{
		awuq(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 80uL);
		}
		return b;
	}

	internal static unsafe CIntelligenceServiceHost** ForwardIntelligenceServiceHost(CIntelligenceServiceHost** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyRecord(NativeRecord10* b)
	{
		axhf((OpaqueBlock24N71*)b);
	}

	internal static unsafe void* DeleteInstance(CMF_ExternalQuickIndexingObject* b, uint A_0)
	{
		axjq(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 40uL);
		}
		return b;
	}

	internal static unsafe void DestroyRecord(NativeRecord15* b)
	{
		axhd((OpaqueBlock24N76*)b);
	}

	internal static unsafe void* DeleteInstance(CMF_Folder* b, uint A_0)
	{
		axjp(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 176uL);
		}
		return b;
	}

	internal static unsafe void DestroyRecord(NativeRecord28* b)
	{
		axgw((OpaqueBlock24N89*)b);
	}

	internal static unsafe void* DeleteInstance(CMF_PluginInfo* b, uint A_0)
	{
		axjk(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 96uL);
		}
		return b;
	}

	internal static unsafe void DestroyRecord(NativeRecord13* b)
	{
		axgt((OpaqueBlock24N74*)b);
	}

	internal static unsafe void* DeleteInstance(CMF_FileID* b, uint A_0)
	{
		axji(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 16uL);
		}
		return b;
	}

	internal static unsafe void DestroyRecord(NativeRecord12* b)
	{
		axgn((OpaqueBlock24N73*)b);
	}

	internal static unsafe void* DeleteInstance(CMF_File* b, uint A_0)
	{
		axjf(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 168uL);
		}
		return b;
	}

	internal static unsafe void DestroyRecord(NativeRecord31* b)
	{
		axft((OpaqueBlock24N92*)b);
	}

	internal static unsafe void* DeleteInstance(CMF_PropertyValueSuggestion* b, uint A_0)
	{
		axiz(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 184uL);
		}
		return b;
	}

	internal static unsafe void DestroyRecord(NativeRecord32* b)
	{
		axfp((OpaqueBlock24N93*)b);
	}

	internal static unsafe void* DeleteInstance(CMF_RepositoryACLSubject* b, uint A_0)
	{
		axiy(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 48uL);
		}
		return b;
	}

	internal static unsafe void DestroyRecord(NativeRecord05* b)
	{
		axfl((OpaqueBlock24N66*)b);
	}

	/// <summary>
	/// Creates an empty collection and lets the array overload of ahsy fill it from count native
	/// elements starting at sourceArray.
	/// </summary>
	internal static unsafe ExternalQuickIndexingObjectCollection ReadExternalQuickIndexingObjects(uint count, CMF_ExternalQuickIndexingObject* sourceArray)
	{
		ExternalQuickIndexingObjectCollection externalQuickIndexingObjectCollection = new ExternalQuickIndexingObjectCollection();
		ahsy(count, sourceArray, externalQuickIndexingObjectCollection);
		return externalQuickIndexingObjectCollection;
	}

	/// <summary>
	/// Creates a fresh ExternalRepositoryID and lets ahsy copy the native fields into it. The
	/// single-object Read factories below follow the same create, fill and return steps.
	/// </summary>
	internal static unsafe ExternalRepositoryID ReadExternalRepositoryId(CMF_ExternalRepositoryID* source)
	{
		ExternalRepositoryID externalRepositoryID = new ExternalRepositoryID();
		ahsy(source, externalRepositoryID);
		return externalRepositoryID;
	}

	internal static unsafe void* DeleteInstance(CMF_AuxObjectIndexerSettings* b, uint A_0)
	{
		axjn(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 120uL);
		}
		return b;
	}

	internal static unsafe AuxObjectIndexerSettings ReadAuxObjectIndexerSettings(CMF_AuxObjectIndexerSettings* source)
	{
		AuxObjectIndexerSettings auxObjectIndexerSettings = new AuxObjectIndexerSettings();
		ahsy(source, auxObjectIndexerSettings);
		return auxObjectIndexerSettings;
	}

	internal static unsafe CallInformation ReadCallInformation(CMF_ExtensionCallInformation* source)
	{
		CallInformation callInformation = new CallInformation();
		ahsy(source, callInformation);
		return callInformation;
	}

	internal static unsafe Class ReadClass(CMF_Class* source)
	{
		Class classObject = new Class();
		ahsy(source, classObject);
		return classObject;
	}

	internal static unsafe ExtensionAuthenticationResponse ReadExtensionAuthenticationResponse(CMF_ExtensionAuthenticationResponse* source)
	{
		ExtensionAuthenticationResponse extensionAuthenticationResponse = new ExtensionAuthenticationResponse();
		ReadExtensionAuthenticationResponse(source, extensionAuthenticationResponse);
		return extensionAuthenticationResponse;
	}

	/// <summary>
	/// The first eight bytes of the native response hold a wide-string pointer; a null pointer
	/// yields a null ConfigurationName rather than an empty string. The Output collection already
	/// on target is filled in place from the part awzc locates.
	/// </summary>
	internal static unsafe void ReadExtensionAuthenticationResponse(CMF_ExtensionAuthenticationResponse* source, ExtensionAuthenticationResponse target)
	{
		object name;
		char* text = *(char**)source;
		if (text != null)
		{
			name = new string(text);
		}
		else
		{
			name = null;
		}
		target.ConfigurationName = (string)name;
		NamedValueCollection output = target.Output;
		ahsy(awzc(source), output);
	}

	/// <summary>
	/// Reads bits 0, 1 and 2 into three booleans and ignores all higher bits. A word of 5 (binary
	/// 101) sets FolderInfoRequested and AclRequested and clears LocationRequested.
	/// </summary>
	internal static unsafe void ReadFolderDataRequestFlags(uint* source, FolderDataRequestFlags target)
	{
		byte bit0 = (byte)(*source & 1u);
		target.FolderInfoRequested = (bit0 != 0);
		byte bit1 = (byte)((*source >> 1) & 1u);
		target.LocationRequested = (bit1 != 0);
		byte bit2 = (byte)((*source >> 2) & 1u);
		target.AclRequested = (bit2 != 0);
	}

	internal static unsafe IndexingRequest ReadIndexingRequest(CMF_IndexingRequest* source)
	{
		IndexingRequest indexingRequest = new IndexingRequest();
		ahsy(source, indexingRequest);
		return indexingRequest;
	}

	/// <summary>
	/// Reads only bits 0 and 1; a word of 2 gives AcceptModifications false and AcceptDestructions
	/// true.
	/// </summary>
	internal static unsafe void ReadIndexingRequestFlags(uint* source, IndexingRequestFlags target)
	{
		byte bit0 = (byte)(*source & 1u);
		target.AcceptModifications = (bit0 != 0);
		byte bit1 = (byte)((*source >> 1) & 1u);
		target.AcceptDestructions = (bit1 != 0);
	}

	/// <summary>
	/// A null source sets target to null, dropping any object passed in. Otherwise target is
	/// reused, or a new ItemID is created when it is null, and it is filled in two steps. First
	/// ahsy receives the part awuw locates, with the ItemID passed as an ExternalRepositoryID. Then
	/// ID is read from the record's first four bytes.
	/// </summary>
	internal static unsafe void ReadItemId(CMF_ItemID* psource, ref ItemID target)
	{
		if (psource == null)
		{
			target = null;
			return;
		}
		if (target == null)
		{
			target = new ItemID();
		}
		ItemID itemID = target;
		ahsy(awuw(psource), (ExternalRepositoryID)itemID);
		target.ID = *(int*)psource;
	}

	internal static unsafe void* DeleteInstance(CMF_ItemSearchParameters* b, uint A_0)
	{
		axjb(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 24uL);
		}
		return b;
	}

	/// <summary>
	/// Applies the same string rule as the response reader: the pointer in the first eight bytes
	/// becomes Name, or null when it is null. The TypedValue already on target is then filled in
	/// place from the part awwl locates.
	/// </summary>
	internal static unsafe void ReadNamedValue(CMF_NamedValue* source, NamedValue target)
	{
		object name;
		char* text = *(char**)source;
		if (text != null)
		{
			name = new string(text);
		}
		else
		{
			name = null;
		}
		target.Name = (string)name;
		TypedValue value = target.Value;
		ahsy(awwl(source), value);
	}

	/// <summary>
	/// Clears the whole word before setting bits, so no earlier bits survive. Each true property
	/// sets one bit, from 0x1 up to 0x4000, in the order ReadObjectCapabilityFlags reads them back,
	/// so a round trip keeps all fifteen values. With only CanBeDeleted and CanBeRenamed true, the
	/// word becomes 8 | 0x40 = 0x48.
	/// </summary>
	internal static unsafe void WriteObjectCapabilityFlags(ObjectCapabilityFlags source, uint* target)
	{
		*(int*)target = 0;
		if (source.CanHaveHistory)
		{
			*(int*)target |= 1;
		}
		if (source.CanHaveRelationships)
		{
			*(int*)target |= 2;
		}
		if (source.EditableOldVersionDetails)
		{
			*(int*)target |= 4;
		}
		if (source.CanBeDeleted)
		{
			*(int*)target |= 8;
		}
		if (source.CanBeDestroyed)
		{
			*(int*)target |= 0x10;
		}
		if (source.CanBeUndeleted)
		{
			*(int*)target |= 0x20;
		}
		if (source.CanBeRenamed)
		{
			*(int*)target |= 0x40;
		}
		if (source.EditableMetadata)
		{
			*(int*)target |= 0x80;
		}
		if (source.EditableAssignments)
		{
			*(int*)target |= 0x100;
		}
		if (source.EditableWorkflows)
		{
			*(int*)target |= 0x200;
		}
		if (source.EditableFiles)
		{
			*(int*)target |= 0x400;
		}
		if (source.EditableVersionComments)
		{
			*(int*)target |= 0x800;
		}
		if (source.SingleFileMultiFileConversion)
		{
			*(int*)target |= 0x1000;
		}
		if (source.AddAndRemoveFiles)
		{
			*(int*)target |= 0x2000;
		}
		if (source.CanChangeFileType)
		{
			*(int*)target |= 0x4000;
		}
	}

	/// <summary>
	/// Unpacks bits 0 through 14, one property each, and ignores bits 15 and above. The word 0x48
	/// gives CanBeDeleted and CanBeRenamed true and every other property false.
	/// </summary>
	internal static unsafe void ReadObjectCapabilityFlags(uint* source, ObjectCapabilityFlags target)
	{
		byte bit0 = (byte)(*source & 1u);
		target.CanHaveHistory = (bit0 != 0);
		byte bit1 = (byte)((*source >> 1) & 1u);
		target.CanHaveRelationships = (bit1 != 0);
		byte bit2 = (byte)((*source >> 2) & 1u);
		target.EditableOldVersionDetails = (bit2 != 0);
		byte bit3 = (byte)((*source >> 3) & 1u);
		target.CanBeDeleted = (bit3 != 0);
		byte bit4 = (byte)((*source >> 4) & 1u);
		target.CanBeDestroyed = (bit4 != 0);
		byte bit5 = (byte)((*source >> 5) & 1u);
		target.CanBeUndeleted = (bit5 != 0);
		byte bit6 = (byte)((*source >> 6) & 1u);
		target.CanBeRenamed = (bit6 != 0);
		byte bit7 = (byte)((*source >> 7) & 1u);
		target.EditableMetadata = (bit7 != 0);
		byte bit8 = (byte)((*source >> 8) & 1u);
		target.EditableAssignments = (bit8 != 0);
		byte bit9 = (byte)((*source >> 9) & 1u);
		target.EditableWorkflows = (bit9 != 0);
		byte bit10 = (byte)((*source >> 10) & 1u);
		target.EditableFiles = (bit10 != 0);
		byte bit11 = (byte)((*source >> 11) & 1u);
		target.EditableVersionComments = (bit11 != 0);
		byte bit12 = (byte)((*source >> 12) & 1u);
		target.SingleFileMultiFileConversion = (bit12 != 0);
		byte bit13 = (byte)((*source >> 13) & 1u);
		target.AddAndRemoveFiles = (bit13 != 0);
		byte bit14 = (byte)((*source >> 14) & 1u);
		target.CanChangeFileType = (bit14 != 0);
	}

	/// <summary>
	/// Reads bits 0 to 2 into three booleans; higher bits are ignored.
	/// </summary>
	internal static unsafe void ReadObjectDataRequestFlags(uint* source, ObjectDataRequestFlags target)
	{
		byte bit0 = (byte)(*source & 1u);
		target.ObjectInfoRequested = (bit0 != 0);
		byte bit1 = (byte)((*source >> 1) & 1u);
		target.PropertyValuesRequested = (bit1 != 0);
		byte bit2 = (byte)((*source >> 2) & 1u);
		target.AclRequested = (bit2 != 0);
	}

	internal static unsafe ObjectTypeBasic ReadObjectTypeBasic(CMF_ObjectTypeBasic* source)
	{
		ObjectTypeBasic objectTypeBasic = new ObjectTypeBasic();
		ahsy(source, objectTypeBasic);
		return objectTypeBasic;
	}

	/// <summary>
	/// Reads bits 0 through 7, one property per bit from CanHaveFiles to DisallowAsGroupingLevel; a
	/// word of 0x05 sets CanHaveFiles and IsExternal.
	/// </summary>
	internal static unsafe void ReadObjectTypeFlags(uint* source, ObjectTypeFlags target)
	{
		byte bit0 = (byte)(*source & 1u);
		target.CanHaveFiles = (bit0 != 0);
		byte bit1 = (byte)((*source >> 1) & 1u);
		target.AllowAdding = (bit1 != 0);
		byte bit2 = (byte)((*source >> 2) & 1u);
		target.IsExternal = (bit2 != 0);
		byte bit3 = (byte)((*source >> 3) & 1u);
		target.ShowCreationCommandInTaskPane = (bit3 != 0);
		byte bit4 = (byte)((*source >> 4) & 1u);
		target.ExternalConnectionDisabled = (bit4 != 0);
		byte bit5 = (byte)((*source >> 5) & 1u);
		target.IsTranslatable = (bit5 != 0);
		byte bit6 = (byte)((*source >> 6) & 1u);
		target.SeparatePropertyStorage = (bit6 != 0);
		byte bit7 = (byte)((*source >> 7) & 1u);
		target.DisallowAsGroupingLevel = (bit7 != 0);
	}

	/// <summary>
	/// Locates both destination fields first with aysr and aysq. It then writes the object ID
	/// through WriteObjId and the file version through ahsz.
	/// </summary>
	internal static unsafe void WriteObjFileVer(ObjFileVer source, CMF_ObjFileVer* target)
	{
		CMF_FileVer* fileVer = aysr(target);
		CMF_ObjID* objId = aysq(target);
		WriteObjId(source.ObjId, objId);
		ahsz(source.FileVer, fileVer);
	}

	/// <summary>
	/// Creates a fresh ObjFileVer and fills it through the overload that takes an existing target.
	/// </summary>
	internal static unsafe ObjFileVer ReadObjFileVer(CMF_ObjFileVer* source)
	{
		ObjFileVer objFileVer = new ObjFileVer();
		ReadObjFileVer(source, objFileVer);
		return objFileVer;
	}

	/// <summary>
	/// Passes the ObjId and FileVer objects that target already holds, not new ones, to ReadObjId
	/// and ahsy.
	/// </summary>
	internal static unsafe void ReadObjFileVer(CMF_ObjFileVer* source, ObjFileVer target)
	{
		ObjID objId = target.ObjId;
		ReadObjId(awzr(source), objId);
		FileVer fileVer = target.FileVer;
		ahsy(awzs(source), fileVer);
	}

	/// <summary>
	/// Fills a new ObjVerCollection with count native entries that ahsy reads starting at
	/// sourceArray.
	/// </summary>
	internal static unsafe ObjVerCollection ReadObjVers(uint count, CMF_ObjVer* sourceArray)
	{
		ObjVerCollection objVerCollection = new ObjVerCollection();
		ahsy(count, sourceArray, objVerCollection);
		return objVerCollection;
	}

	/// <summary>
	/// Gathers all five destination addresses in target before writing, then copies each managed
	/// part into its slot. The comment history goes through WritePropertyValue, and the other four
	/// parts go through ahsz overloads.
	/// </summary>
	internal static unsafe void WriteObjVerDataForMIX(ObjVerDataForMIX source, CMF_ObjVerDataForMIX* target)
	{
		CMF_FolderArray** repositoryPath = axdt(target);
		CMF_PropertyValue* commentHistory = axds(target);
		CMF_PropertyValueArray* propertyValues = axdr(target);
		CMF_ObjectVersionEx** objectData = axdq(target);
		CMF_ObjVerInfoForMIX* objVerInfo = axdp(target);
		ahsz(source.ObjVerInfoForMIX, objVerInfo);
		ahsz(source.ObjectData, objectData);
		ahsz(source.PropertyValues, propertyValues);
		WritePropertyValue(source.VersionCommnentHistory, commentHistory);
		ahsz(source.RepositoryPath, repositoryPath);
	}

	internal static unsafe AutomaticMetadataRequest ReadAutomaticMetadataRequest(CMF_AutomaticMetadataRequest* source)
	{
		AutomaticMetadataRequest automaticMetadataRequest = new AutomaticMetadataRequest();
		ahsy(source, automaticMetadataRequest);
		return automaticMetadataRequest;
	}

	internal static unsafe FileVer ReadFileVer(CMF_FileVer* source)
	{
		FileVer fileVer = new FileVer();
		ahsy(source, fileVer);
		return fileVer;
	}

	/// <summary>
	/// Clears the word, then sets one bit per true property: 0x1 through 0x10, then 0x40, 0x80 and
	/// 0x100. No property here sets 0x20. IsNormal together with HasExternalData gives 0x40 | 0x100
	/// = 0x140.
	/// </summary>
	internal static unsafe void WriteItemFlags(ItemFlags source, uint* target)
	{
		*(int*)target = 0;
		if (source.IsStub)
		{
			*(int*)target |= 1;
		}
		if (source.IsDeleted)
		{
			*(int*)target |= 2;
		}
		if (source.IsAccessedByValid)
		{
			*(int*)target |= 4;
		}
		if (source.HasSharedFiles)
		{
			*(int*)target |= 8;
		}
		if (source.IsConflict)
		{
			*(int*)target |= 0x10;
		}
		if (source.IsNormal)
		{
			*(int*)target |= 0x40;
		}
		if (source.IsView)
		{
			*(int*)target |= 0x80;
		}
		if (source.HasExternalData)
		{
			*(int*)target |= 0x100;
		}
	}
}
