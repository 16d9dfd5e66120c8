using System;

namespace CyviRel.Extensibility.Common.Exceptions
{
	/// <summary>Access errors of the vault server, as numbered in its error codes.</summary>
	public enum MFAccessErrors : uint
	{
		MFAccessErrorsLogonFailed = 1,
		MFAccessErrorsAdministratorNotAllowed = 2,
		MFAccessErrorsInteractiveLogonRequired = 3,
	}

	/// <summary>An error of the vault server.</summary>
	[Serializable]
	public class CyviRelException : Exception
	{
		/// <summary>The HRESULT of a server error code: severity error, facility interface (0x8004xxxx).</summary>
		public static int GetCyviRelErrorCode(uint errorCode) => unchecked((int)(0x80040000u | (errorCode & 0xFFFFu)));
	}
}

namespace CyviRel.Extensibility.Common.ServerCapabilities
{
	/// <summary>What the host of repository connectors can do, as told to connectors.</summary>
	[Serializable]
	public abstract class RepositoryConnectorCapabilities
	{
		/// <summary>Can the host report a connection's status?</summary>
		public abstract bool HostCanReportConnectionStatus { get; }

		/// <summary>Can the host show data of crawlers?</summary>
		public abstract bool CrawlerDisplayData { get; }
	}

	/// <summary>What the host of intelligence services can do, as told to services.</summary>
	[Serializable]
	public abstract class IntelligenceServiceCapabilities
	{
	}

	/// <summary>What the host of external object types can do, as told to services.</summary>
	[Serializable]
	public abstract class ExternalObjectTypeCapabilities
	{
		public abstract bool HostSupportsSomething { get; }

		/// <summary>Can the host refresh an object type's items in batches?</summary>
		public abstract bool BatchedRefresh { get; }
	}
}
