using System;
using System.Security.Principal;
using System.Web;
using CyviRel.API.Authentication;
using CyviRel.Web.Service.Structs.Input;
using CyviRelAPI;
using MivaLia;

namespace CyviRel.Web.Service.Context.Connection
{
    /// <summary>A connection an authentication plugin made: the plugin and the data it authenticated with.</summary>
    public class PluginConnection : BasicConnection
    {
        private readonly NamedValues authenticationData;

        public PluginConnection(CyviRelServerApplication application, Options options, PluginInfo plugin, string hostname, NamedValues authenticationData)
            : base(hostname, new CombinedAuthenticationResult(application, new AuthenticationResult { Plugin = plugin.Name }, false),
                  new Authentication { AuthenticationType = "plugin", Plugin = plugin.Name, AuthenticationData = authenticationData?["Token"] as string })
        {
            Plugin = plugin;
            this.authenticationData = authenticationData;
        }

        public PluginInfo Plugin { get; }

        /// <summary>The token the plugin's identity provider issued for the login.</summary>
        public string GetPluginIdToken() => authenticationData?["Token"] as string;
    }

    /// <summary>A connection as the request's Windows user (single sign-on).</summary>
    public class WindowsConnection : BasicConnection
    {
        public WindowsConnection(string hostname, Options options) : base(hostname, options)
        {
        }

        /// <summary>The Windows user's token, to act as that user.</summary>
        public IntPtr Token => (HttpContext.Current?.User?.Identity as WindowsIdentity)?.Token ?? IntPtr.Zero;

        public MFServerConnection Connect(Authentication auth)
        {
            auth.authenticationType = Authentication.AuthType.Windows;
            return Connect(auth, new Settings().SystemLevel, false);
        }
    }

    /// <summary>A connection to a vault session that is open on the server already (its ID in a session token).</summary>
    public class ExistingVaultSessionConnection : BasicConnection, IConnection
    {
        private readonly string sessionID;

        public ExistingVaultSessionConnection(Options options, string sessionID) : this(Open(options, sessionID), sessionID)
        {
        }

        private ExistingVaultSessionConnection((CyviRelServerApplication application, Vault vault) session, string sessionID)
            : base("", new CombinedAuthenticationResult(session.application, new AuthenticationResult(), false, session.vault), new Authentication { ExistingVaultSessionID = sessionID })
        {
            this.sessionID = sessionID;
            Vault = session.vault;
        }

        private static (CyviRelServerApplication, Vault) Open(Options options, string sessionID)
        {
            var application = new CyviRelServerApplicationClass();
            application.ConnectWithoutLoginEx3(PRIVITOR.Utils.Helper.CreateConnectionData(null, options.ProtocolSequence, options.Server, options.Endpoint, false, "", true, false, "", ""));
            return (application, application.LogInWithExistingSession(sessionID));
        }

        /// <summary>The session's token: its ID, nothing else.</summary>
        public new Authentication AuthenticationToken => new Authentication { AuthenticationType = "existingvaultsession", ExistingVaultSessionID = sessionID, VaultGuid = Vault?.GetGUID() };
    }
}
