using System;
using System.Collections.Generic;

namespace CyviRel.Extensibility.Authentication
{
	/// <summary>An authentication a connector supports: the plugin that provides it and its configuration.</summary>
	[Serializable]
	public class AuthenticationInfo
	{
		public string Name { get; set; }
		/// <summary>The authentication plugin (provider) that performs it.</summary>
		public string ProviderName { get; set; }
		public bool IsDefault { get; set; }
		public Dictionary<string, string> Configuration { get; set; } = new Dictionary<string, string>();
	}

	[Serializable]
	public class AuthenticationInfoCollection : List<AuthenticationInfo>
	{
	}

	/// <summary>The values an authentication gave, as the connector's plugin reads them.</summary>
	[Serializable]
	public class AuthenticationProperties : Dictionary<string, string>
	{
		public AuthenticationProperties()
		{
		}

		public AuthenticationProperties(IDictionary<string, string> properties) : base(properties)
		{
		}

		protected AuthenticationProperties(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>A user's authentication to a connection: the authentication configuration it was made with and its values.</summary>
	[Serializable]
	public class AuthenticationData
	{
		public AuthenticationData(string configurationName, AuthenticationProperties properties)
		{
			ConfigurationName = configurationName;
			Properties = properties;
		}

		public string ConfigurationName { get; }
		public AuthenticationProperties Properties { get; }
		public string AuthenticationProvider => ConfigurationName;
		public AuthenticationProperties Data => Properties;
	}
}

namespace CyviRel.Extensibility.Authentication
{
	/// <summary>The special users an application may ask the server's authentication of.</summary>
	public enum ExtensionAuthenticationSpecialUserType
	{
		VaultOwners = 0,
		NonInteractiveUsers = 1,
		EveryoneThatCanLogIn = 2,
		AdminsOrVaultOwners = 3,
	}
}
