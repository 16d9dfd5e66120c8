using System.Collections.Concurrent;
using System.Collections.Generic;
using CyviRel.Web.Service.Structs.Input;
using CyviRelAPI;

namespace CyviRel.Web.Service.Context.Connection
{
    /// <summary>A session's connection to the vault server and the vaults it opened.</summary>
    public interface IConnection
    {
        /// <summary>The connected server application, or null before the connection is made.</summary>
        CyviRelServerApplication Application { get; }

        /// <summary>The vault in use, or null.</summary>
        Vault Vault { get; }

        /// <summary>The vaults of the server that the login may open.</summary>
        IEnumerable<VaultOnServer> Vaults { get; }

        /// <summary>The authentication that repeats this connection's login.</summary>
        Authentication AuthenticationToken { get; }

        /// <summary>Opens a new session on the vault.</summary>
        Vault GetVault(string guid);

        /// <summary>Makes the vault the one in use, opening it where the connection has no live session on it.</summary>
        Vault GetActiveVault(string guid);

        ConcurrentDictionary<string, Vault> GetAllActiveVaults();

        void SetComputerName(string name);
    }
}
