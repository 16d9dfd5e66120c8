using CyviRel.Win32Api;
using System;
using System.ComponentModel;
using System.Linq;

namespace CyviRel.Extensibility.Applications
{
	public static class ErrorHelper
	{
		private const uint SeverityError = 0x1;
		private const uint FacilityItf = 0x4;
		/// <summary>
		/// Equals 0x80040000: severity bit 31 plus facility ITF (4) in bits 16 to 26.
		/// </summary>
		private const uint BaseCode = (SeverityError << 31) | (FacilityItf << 16);

		/// <summary>
		/// Does this exception likely indicate a transient problem that we could re-try?
		/// </summary>
		/// <param name="ex">The exception to check.</param>
		/// <returns>True for transient problems.</returns>
		public static bool IsLikelyExternallyTransientError(this Exception ex)
		{
			// Timeouts, cancellations and aborts are treated as transient.
			// Win32 errors are transient only for a set of network related errors.
			bool isTransient;
			if (ex is System.TimeoutException
				|| ex is System.OperationCanceledException)
			{
				isTransient = true;
			}
			else if (ex is System.ComponentModel.Win32Exception win32Ex)
			{
				// Win32Exception is checked before the HRESULT tests because its error code is
				// carried in NativeErrorCode.
				isTransient = IsLikelyExternallyTransientWin32Error(win32Ex.NativeErrorCode);
			}
			else if (ex.HResult == unchecked((int)0x80004004))
			{
				// 0x80004004: Operation aborted.
				isTransient = true;
			}
			else
			{
				// Other exceptions count when their HRESULT wraps a Win32 code that is a transient
				// network error.
				isTransient = ex.TryGetWin32Error(out int win32ErrorCode) && IsLikelyExternallyTransientWin32Error(win32ErrorCode);
			}
			if (isTransient)
			{
				return true;
			}

			// Recurse into inner exceptions.
			if (ex is AggregateException aggregate)
			{
				// An aggregate is transient if any inner exception is; its single InnerException
				// alone is not enough.
				return aggregate.InnerExceptions.Any(e => e.IsLikelyExternallyTransientError());
			}
			return ex.InnerException != null && ex.InnerException.IsLikelyExternallyTransientError();
		}

		/// <summary>
		/// Check if the given exception is of the specified type or is derived from it.
		/// </summary>
		/// <typeparam name="TException">The type to look for.</typeparam>
		/// <param name="ex">The exception to check.</param>
		/// <returns>True if the exception is a <typeparamref name="TException"/> or is derived from it.</returns>
		public static bool HasException<TException>(this Exception ex)
		{
			if (ex is TException)
			{
				return true;
			}
			if (ex is AggregateException aggregate)
			{
				return aggregate.InnerExceptions.Any(e => HasException<TException>(e));
			}
			return ex.InnerException != null && HasException<TException>(ex.InnerException);
		}

		public static bool TryGetMFilesError(this Exception ex, out int errorCode)
		{
			// Matching compares the severity bit and the whole facility field; the low 16 bits
			// are the code, for example 0x8004000A gives 10.
			if ((unchecked((uint)ex.HResult) & 0x87FF0000u) == BaseCode)
			{
				errorCode = 0xFFFF & ex.HResult;
				return true;
			}
			else
			{
				errorCode = 0;
				return false;
			}
		}

		private static bool TryGetWin32Error(this Exception ex, out int errorCode)
		{
			const uint WindowsCodeFacility = 7;
			const uint Severity = 0x80000000;
			// Equals 0x80070000, the HRESULT_FROM_WIN32 prefix; for example 0x80070035 yields
			// Win32 code 0x35.
			const int BaseCode = unchecked((int)(Severity | (WindowsCodeFacility << 16)));

			if ((ex.HResult & unchecked((int)0x87FF0000)) == BaseCode)
			{
				errorCode = 0xFFFF & ex.HResult;
				return true;
			}
			else
			{
				errorCode = 0;
				return false;
			}
		}

		private static bool IsLikelyExternallyTransientWin32Error(int win32ErrorCode)
		{
			return SystemErrorCodes.IsLikelyTransientNetworkError(win32ErrorCode);
		}
	}
}
