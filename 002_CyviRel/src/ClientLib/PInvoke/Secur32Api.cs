using System;
using System.Runtime.InteropServices;

namespace CyviRel.ClientLib.PInvoke
{
	/// <summary>
	/// Mirrors the native SecBuffer record field for field. It is copied to unmanaged memory with
	/// StructureToPtr, so the field order and types must stay as they are.
	/// </summary>
	internal struct SecBuffer : IDisposable
	{
		/// <summary>
		/// Also written into SecBufferDesc.ulVersion by both SecBufferDesc constructors.
		/// </summary>
		public const int SECBUFFER_VERSION = 0;

		public int cbBuffer;
		public SecBufferType BufferType;
		public IntPtr pvBuffer;

		public SecBuffer(SecBufferType type, int bufferSize)
		{
			this.cbBuffer = bufferSize;
			this.BufferType = type;
			// AllocHGlobal does not clear memory, so the buffer starts with arbitrary bytes.
			// cbBuffer claims the whole size until native code rewrites it.
			this.pvBuffer = Marshal.AllocHGlobal(bufferSize);
		}

		public SecBuffer(SecBufferType bufferType, byte[] data)
		{
			this.cbBuffer = data.Length;
			this.BufferType = bufferType;
			// The copy holds exactly data.Length bytes. A null array throws on the line above,
			// before anything is allocated.
			this.pvBuffer = Marshal.AllocHGlobal(cbBuffer);
			Marshal.Copy(data, 0, pvBuffer, cbBuffer);
		}

		///<summary>Convert this into an unmanaged pointer</summary>
		///<remarks>
		///NOTE: Ownership of the memory is transferred to the recipient, do not use this object afterwards!
		///</remarks>
		public IntPtr IntoIntPtr()
		{
			// The returned block holds only the struct record. pvBuffer inside it still points at
			// the data block, so whoever frees the record must free that data block too.
			var pBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(this));
			Marshal.StructureToPtr(this, pBuffer, false);
			// Only this instance's pointer is cleared, so this instance's Dispose skips the free.
			this.pvBuffer = IntPtr.Zero;
			return pBuffer;
		}

		public void Dispose()
		{
			// The zero check makes a repeated Dispose a no-op.
			if (pvBuffer != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(pvBuffer);
				pvBuffer = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Native descriptor record: a version, a count and a pointer to an array of SecBuffer records.
	/// Both constructors build a one-entry array.
	/// </summary>
	internal struct SecBufferDesc : IDisposable
	{
		public int ulVersion;
		public int cBuffers;
		public IntPtr pBuffers;

		public SecBufferDesc(SecBufferType type, int bufferSize)
		{
			this.ulVersion = SecBuffer.SECBUFFER_VERSION;
			this.cBuffers = 1;

			var buffer = new SecBuffer(type, bufferSize);
			try
			{
				this.pBuffers = buffer.IntoIntPtr();
			}
			finally
			{
				buffer.Dispose();
			}
		}

		public SecBufferDesc(SecBufferType type, byte[] data)
		{
			this.ulVersion = SecBuffer.SECBUFFER_VERSION;
			this.cBuffers = 1;

			var buffer = new SecBuffer(type, data);
			try
			{
				this.pBuffers = buffer.IntoIntPtr();
			}
			finally
			{
				buffer.Dispose();
			}
		}

		public SecBufferRef GetBuffer()
		{
			// Only single-buffer descriptors are handled here. Zero and several buffers are
			// rejected rather than guessed at.
			if (cBuffers == 0)
				throw new InvalidOperationException("No buffer");

			if (cBuffers != 1)
				throw new InvalidOperationException("Multiple buffers");

			return SecBufferRef.Wrap(pBuffers);
		}

		public void Dispose()
		{
			// A zeroed descriptor, including one still at its default value, owns nothing.
			if (pBuffers == IntPtr.Zero)
				return;

			for (int i = 0; i < cBuffers; i++)
			{
				// The stride is the marshalled size of SecBuffer. For example, with a 16-byte
				// record, entry 2 starts 32 bytes past pBuffers.
				var pBuffer = pBuffers + Marshal.SizeOf(typeof(SecBuffer)) * i;
				var buffer = Marshal.PtrToStructure<SecBuffer>(pBuffer);
				// Frees each entry's data block before the array that points to it. Reversing this
				// order would read freed memory.
				buffer.Dispose();
			}

			Marshal.FreeHGlobal(pBuffers);
			// Clearing the pointer lets a later Dispose return early instead of freeing twice.
			pBuffers = IntPtr.Zero;
		}
	}

	internal class Secur32Api
	{
		/// <summary>
		/// PreserveSig = false turns a failing status into a thrown exception, so callers get no
		/// return value to check.
		/// </summary>
		[DllImport("secur32.dll", SetLastError = true, PreserveSig = false)]
		public static extern void QuerySecurityPackageInfo(
			string pszPackage,
			out IntPtr ppPackageInfo
			);

		[DllImport("secur32.dll", SetLastError = true)]
		public static extern int FreeContextBuffer(IntPtr buffer);

		[DllImport("secur32.dll", SetLastError = true, PreserveSig = false)]
		public static extern void AcquireCredentialsHandle(
			string pszPrincipal, //name of principal
			string pszPackage, //name of package
			CredentialUse fCredentialUse, //flags indicating use
			IntPtr pLogonId, //pointer to logon ID
			IntPtr pAuthData, //pointer to authentication data
			IntPtr pGetKeyFn, //pointer to function for retrieving credential key
			IntPtr pvGetKeyArgument, //value to pass to GetKey function
			ref SecHandle phCredentials, //(out) cred handle
			ref SECURITY_INTEGER ptsExpiry //(out) lifetime (optional)
			);

		/// <summary>
		/// Unlike its neighbours, this keeps PreserveSig, so the caller gets the raw status. It
		/// must compare that status against the SEC_I_* constants below instead of treating
		/// non-zero as failure.
		/// </summary>
		[DllImport("secur32.dll", SetLastError = true)]
		public static extern int InitializeSecurityContext(
			ref SecHandle phCredential, //cred to base context
			IntPtr phContext, //existing context (OPT)
			string pszTargetName, //name of target
			int fContextReq, //context requirements
			int Reserved1, //reserved, MBZ
			int TargetDataRep, //data rep of target
			IntPtr pInput, //input buffer
			int Reserved2, //reserved, MBZ
			out SecHandle phNewContext, //(out) new context handle
			out SecBufferDesc pOutput, //(inout) output buffers
			out uint pfContextAttr, //(out) context attributes
			out SECURITY_INTEGER ptsExpiry //(out) life span (OPT)
			);

		///<summary>Completes an authentication token.</summary>
		///<remarks>Used on connection oriented protocols.</remarks>
		[DllImport("secur32.dll", SetLastError = true, PreserveSig = false)]
		public static extern void CompleteAuthToken(
			ref SecHandle phContext, // Pointer to the context we want to complete
			ref SecBufferDesc pToken // Pointer to the token we want to complete, with.
			);

		[DllImport("secur32.dll", SetLastError = true, PreserveSig = false)]
		public static extern void FreeCredentialsHandle(
			ref SecHandle phCredentials // Handle to free
			);

		/// <summary>
		/// These positive codes are informational statuses that mean another step is needed, not
		/// errors.
		/// </summary>
		public const int SEC_I_CONTINUE_NEEDED = 0x00090312;
		public const int SEC_I_COMPLETE_NEEDED = 0x00090313;
		public const int SEC_I_COMPLETE_AND_CONTINUE = 0x00090314;
	}

	internal struct SecHandle
	{
		public IntPtr LowPart;
		public IntPtr HighPart;

		/// <summary>
		/// An all-zero handle is treated as "not acquired".
		/// </summary>
		public bool IsZero()
		{
			return LowPart == IntPtr.Zero && HighPart == IntPtr.Zero;
		}
	}
}
