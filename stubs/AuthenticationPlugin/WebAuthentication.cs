// Stand-in for the web part of the server's SCIM authentication plugin: a sign-in service that can't be had here.
using CyviRel.AuthenticationProviders;

namespace AuthenticationPlugin
{
	/// <summary>The plugin as the web app asks it: it has no identity provider to sign out of.</summary>
	public class WebAuthentication : IWebAuthentication
	{
		public string GetLogoutEndpoint(StringDictionary configuration, string endpoint) => null;
	}
}
