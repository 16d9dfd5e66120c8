using System;

namespace CyviRel.Native.Core.Exceptions
{
	/// <summary>An error of the server, by its error code (its HRESULT is 0x8004xxxx).</summary>
	[Serializable]
	public class CyviRelInternalHRException : Exception
	{
		public CyviRelInternalHRException(uint errorCode) : base($"The server's error {errorCode}.")
		{
			this.ErrorCode = errorCode;
			this.HResult = unchecked((int)(0x80040000u | (errorCode & 0xFFFFu)));
		}

		protected CyviRelInternalHRException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public uint ErrorCode { get; }
	}
}
