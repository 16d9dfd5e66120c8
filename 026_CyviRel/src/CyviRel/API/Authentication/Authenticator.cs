using System;
using System.Collections.Generic;
using System.Linq;
using CyviRelAPI;

namespace CyviRel.API.Authentication
{
    /// <summary>Where the authenticator runs: in a client, or in a server (the web app) logging in on a user's behalf.</summary>
    public enum AuthenticatorSide
    {
        Client,
        Server,
    }

    /// <summary>The login that succeeded: its kind and credentials (or the plugin's name).</summary>
    public class AuthenticationResult
    {
        public MFAuthType AuthType { get; set; }
        public string Plugin { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
    }

    /// <summary>A connection to the server: the application, the login that made it and the vaults it may open.</summary>
    public class CombinedAuthenticationResult
    {
        private readonly Vault existingSession;

        public CombinedAuthenticationResult(CyviRelServerApplication application, AuthenticationResult activeResult, bool anonymous, Vault existingSession = null)
        {
            Application = application;
            ActiveResult = activeResult;
            Anonymous = anonymous;
            this.existingSession = existingSession;
        }

        public CyviRelServerApplication Application { get; }
        public AuthenticationResult ActiveResult { get; }
        public bool Anonymous { get; }

        /// <summary>The vaults of the login (the existing session's vault only, for a connection made from one).</summary>
        public IEnumerable<VaultOnServer> Vaults => existingSession != null || Anonymous ? Enumerable.Empty<VaultOnServer>() : Application.GetVaults().Cast<VaultOnServer>().ToList();

        /// <summary>Opens a session on the vault of the login.</summary>
        public Vault LogIn(string guid)
        {
            if (existingSession != null && Guid.Parse(existingSession.GetGUID()) == Guid.Parse(guid))
                return existingSession;
            var vault = Vaults.FirstOrDefault(v => Guid.TryParse(guid, out var g) && Guid.Parse(v.GUID) == g)
                ?? throw new UnauthorizedAccessException($"The vault {guid} is not one of the vaults this login may open.");
            return vault.LogIn();
        }
    }

    /// <summary>
    /// Logs in to the server with a user's credentials, trying the login kinds allowed (vault login account, Windows
    /// account) in the order preferred; with no user name and anonymous connections allowed, connects anonymously.
    /// </summary>
    public class Authenticator
    {
        private readonly string server;
        private readonly string endpoint;
        private readonly string protocolSequence;

        public Authenticator(string server, string endpoint, string protocolSequence, AuthenticatorSide side)
        {
            this.server = server;
            this.endpoint = endpoint;
            this.protocolSequence = protocolSequence;
            Side = side;
        }

        public AuthenticatorSide Side { get; }
        public bool IncludeWindowsLogin { get; set; } = true;
        public bool IncludeMFilesLogin { get; set; } = true;
        public bool PreferWindowsLogin { get; set; }
        public string ComputerName { get; set; }

        public CombinedAuthenticationResult Connect(string username, string password, ConnectionData connectionData) =>
            Connect(username, password, null, connectionData);

        public CombinedAuthenticationResult Connect(string username, string password, string domain, ConnectionData connectionData)
        {
            connectionData.ProtocolSequence = connectionData.ProtocolSequence ?? protocolSequence;
            connectionData.NetworkAddress = string.IsNullOrEmpty(connectionData.NetworkAddress) ? server : connectionData.NetworkAddress;
            connectionData.Endpoint = string.IsNullOrEmpty(connectionData.Endpoint) ? endpoint : connectionData.Endpoint;
            connectionData.LocalComputerName = ComputerName;
            if (string.IsNullOrEmpty(username) && connectionData.AllowAnonymousConnection)
            {
                var anonymous = new CyviRelServerApplicationClass();
                anonymous.ConnectWithoutLoginEx3(connectionData);
                return new CombinedAuthenticationResult(anonymous, new AuthenticationResult { AuthType = MFAuthType.MFAuthTypeUnknown }, true);
            }
            var kinds = new List<MFAuthType>();
            if (IncludeMFilesLogin)
                kinds.Add(MFAuthType.MFAuthTypeSpecificMFilesUser);
            if (IncludeWindowsLogin)
                kinds.Insert(PreferWindowsLogin ? 0 : kinds.Count, MFAuthType.MFAuthTypeSpecificWindowsUser);
            Exception failure = new UnauthorizedAccessException("No kind of login is allowed.");
            foreach (var kind in kinds)
            {
                try
                {
                    var application = new CyviRelServerApplicationClass();
                    application.ConnectEx7(connectionData, kind, username, password, domain, null);
                    return new CombinedAuthenticationResult(application,
                        new AuthenticationResult { AuthType = kind, Username = username, Password = password, Domain = domain }, false);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            }
            throw failure;
        }
    }
}
