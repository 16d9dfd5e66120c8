/*
 * Event data pairing a connection id with an EffectiveUser; both are set once in the constructor
 * and are read-only afterwards.
 */
using System;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    public class UserAuthenticationChangeEventArgs : EventArgs
    {
        public string ConnectionId { get; private set; }
        public EffectiveUser User { get; private set; }

        public UserAuthenticationChangeEventArgs(string connectionId, EffectiveUser user)
        {
            this.ConnectionId = connectionId;
            this.User = user;
        }
    }
}
