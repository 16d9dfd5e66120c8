using System;
using System.Collections.Generic;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>Which properties of the vault a connector's property is synchronized to.</summary>
	public enum MetadataSynchronizationMode
	{
		Enabled = 0,
		Disabled = 1,
		EnabledReadOnly = 2,
	}

	/// <summary>An external property mapped to a property definition of the vault.</summary>
	[Serializable]
	public class PropertyDeclaration
	{
		public string ExternalProperty { get; set; }
		public int? PropertyDefId { get; set; }
		public MetadataSynchronizationMode MetadataSynchronizationMode { get; set; }
	}

	/// <summary>File extensions, separated with ';'.</summary>
	[Serializable]
	public class ObjectFilteringOption
	{
		public string Extension { get; set; }
	}

	/// <summary>An external object type mapped to an object type of the vault ("*" maps every other type).</summary>
	[Serializable]
	public class ObjectTypeDeclaration
	{
		public string ExternalType { get; set; }
		public int? ObjectTypeId { get; set; }
		public List<PropertyDeclaration> Properties { get; set; } = new List<PropertyDeclaration>();
		public List<ObjectFilteringOption> FilteringOptions { get; set; } = new List<ObjectFilteringOption>();
		public List<ObjectFilteringOption> Whitelist { get; set; }
	}

	public enum NamedAclUsage
	{
		None = 0,
		Fallback = 1,
		Only = 2,
		ByCyviRelData = 3,
		Unsupported = 4,
	}

	/// <summary>How a connection's permissions become the vault's: by the connector's permissions, a named ACL of the vault, or both.</summary>
	[Serializable]
	public class AclOptions
	{
		public NamedAclUsage NamedAclUsage { get; set; }
		public int? NamedAclId { get; set; }
		public bool EnforceAcls { get; set; }
		public bool IndependentAclForManagedObjects { get; set; }
	}

	public enum LoggingSensitivityLevel
	{
		Normal = 0,
		Everything = 1,
	}

	public static class LoggingSensitivityLevelExtensions
	{
		public static bool CanLogData(this LoggingSensitivityLevel level, LoggingSensitivityLevel dataLevel) => level >= dataLevel;

		public static bool IsLoggingSensitiveDataAllowed(this LoggingSensitivityLevel level) => level >= LoggingSensitivityLevel.Everything;
	}

	/// <summary>Whether a connection writes a trace log, and what may go into it.</summary>
	[Serializable]
	public class LoggingOptions
	{
		public bool Enabled { get; set; }
		public LoggingSensitivityLevel SensitivityLevel { get; set; }
		public LoggingLevel LoggingLevel { get; set; }
	}

	public enum LoggingLevel
	{
		Error = 0,
		Warning = 1,
		Info = 2,
		Verbose = 3,
	}

	/// <summary>Logging options as a connection has them before it is configured: off.</summary>
	[Serializable]
	public class DefaultLoggingOptions : LoggingOptions
	{
	}

	[Serializable]
	public class DebugOptions
	{
		public LoggingOptions LoggingOptions { get; set; } = new LoggingOptions();
		public bool TreatAllErrorsAsGeneric { get; set; }
		public bool ShowErrorsInsteadOfIncompleteMetadata { get; set; }
	}

	public enum LoginGroupAssociation
	{
		SyncWithServerLogin = 0,
		EveryLogin = 1,
	}

	[Serializable]
	public class AssociationMethod
	{
		public string Name { get; set; }
		public bool Enabled { get; set; }
	}

	/// <summary>How users and groups of the repository are associated with the vault's.</summary>
	[Serializable]
	public class AssociationOptions
	{
		public bool LoginUserAssociation { get; set; }
		public LoginGroupAssociation LoginGroupAssociation { get; set; }
		public bool GroupReplication { get; set; }
		public List<AssociationMethod> AssociationMethods { get; set; } = new List<AssociationMethod>();
	}

	/// <summary>Whether and how often the host checks that a connection answers.</summary>
	[Serializable]
	public class ResponsivenessCheckOptions
	{
		public bool Enabled { get; set; }
		public int TimeoutInSeconds { get; set; } = 30;
		public int PeriodInSeconds { get; set; } = 60;
		public bool ReportErrors { get; set; }
	}

	/// <summary>How a connection authenticates users: not at all, per user, or with one account for all. Each has the spellings its callers use.</summary>
	public enum ExtensionAuthenticationMode
	{
		Anonymous = 0,
		NoAuthentication = Anonymous,
		UsePersonalAuthentication = 1,
		UserSpecific = UsePersonalAuthentication,
		Combined = UsePersonalAuthentication,
		UseSingleAuthenticationForAll = 2,
	}

	/// <summary>A connection's configuration: what it maps and how the host treats it.</summary>
	[Serializable]
	public class RepositoryConnectorDeclaration
	{
		public string DisplayName { get; set; }
		public List<ObjectTypeDeclaration> ObjectTypes { get; set; } = new List<ObjectTypeDeclaration>();
		public SearchIndexOptions SearchIndexOptions { get; set; } = new SearchIndexOptions();
		public AclOptions AclOptions { get; set; } = new AclOptions();
		public DebugOptions DebugOptions { get; set; } = new DebugOptions();
		public AssociationOptions AssociationOptions { get; set; } = new AssociationOptions();
		public ResponsivenessCheckOptions ResponsivenessCheck { get; set; } = new ResponsivenessCheckOptions();
		public ExtensionAuthenticationMode AuthenticationMode { get; set; }
		public bool TruncateTooLongTexts { get; set; }
		public bool RemoveInvalidCredentials { get; set; }

		/// <summary>How long an unused session stays cached; 0 keeps it for ever.</summary>
		public int MaxCachedSessionAgeInMinutes { get; set; }

		/// <summary>The connection is configured to be in use.</summary>
		public bool Enabled { get; set; }
	}

	/// <summary>A repository connector's declaration copied into a form that crosses remoting boundaries.</summary>
	[Serializable]
	public class SerializableRepositoryConnectorDeclaration : RepositoryConnectorDeclaration
	{
		public SerializableRepositoryConnectorDeclaration()
		{
		}

		public SerializableRepositoryConnectorDeclaration(RepositoryConnectorDeclaration declaration)
		{
			this.DisplayName = declaration.DisplayName;
			this.ObjectTypes = declaration.ObjectTypes;
			this.SearchIndexOptions = declaration.SearchIndexOptions;
			this.AclOptions = declaration.AclOptions;
			this.DebugOptions = declaration.DebugOptions;
			this.AssociationOptions = declaration.AssociationOptions;
			this.ResponsivenessCheck = declaration.ResponsivenessCheck;
			this.AuthenticationMode = declaration.AuthenticationMode;
			this.TruncateTooLongTexts = declaration.TruncateTooLongTexts;
			this.RemoveInvalidCredentials = declaration.RemoveInvalidCredentials;
			this.MaxCachedSessionAgeInMinutes = declaration.MaxCachedSessionAgeInMinutes;
			this.Enabled = declaration.Enabled;
		}
	}

	[Flags]
	public enum FilteringCapabilities
	{
		None = 0,
		PerObjectType = 1,
		NeverFiltered = 2,
	}

	/// <summary>Whether an object can lie in several folders.</summary>
	public enum MultipleLocationCapabilities
	{
		None = 0,
		Supported = 1,
	}

	[Serializable]
	public class IndexingCapabilities
	{
		/// <summary>Does the connector tell when what the index holds of an object changed?</summary>
		public bool SupportsIndexingInfo { get; set; }
	}

	[Serializable]
	public class PermissionsCapabilities
	{
		public enum PermissionsSupport
		{
			Unsupported = 0,
			Supported = 1,
		}

		public PermissionsSupport SupportedForObjects { get; set; }
	}

	[Serializable]
	public class AccountCapabilities
	{
		/// <summary>Does every account see the permissions of all objects (no separate permissions session needed)?</summary>
		public bool AnyAccountCanFetchAllPermissions { get; set; }
	}

	/// <summary>A configured connection's own information.</summary>
	[Serializable]
	public class ConnectionInfo
	{
		public ConnectionInfo()
		{
		}

		public ConnectionInfo(string iconId, string rootFolderId)
		{
			this.IconId = iconId;
			this.RootFolderId = rootFolderId;
		}

		public string IconId { get; set; }
		public string RootFolderId { get; set; }
		public IndexingCapabilities IndexingCapabilities { get; set; } = new IndexingCapabilities();
		public PermissionsCapabilities PermissionsCapabilities { get; set; } = new PermissionsCapabilities();
		public AccountCapabilities AccountCapabilities { get; set; } = new AccountCapabilities();
		public FilteringCapabilities FilteringCapabilities { get; set; }
		public MultipleLocationCapabilities MultipleLocationCapabilities { get; set; }
		public FolderCrawlerOptions FolderCrawlerOptions { get; set; } = new FolderCrawlerOptions();
	}
}
