using System;

namespace CyviRel.ClientLib
{
    /// <summary>
    /// Interface for dealing with using disposing scopes for disconnecting properly from a <see cref="CyviRelClient"/>
    /// </summary>
    /// <example>
    /// Serves as a replacement for following style:
    /// <code>
    /// try
    /// {
    /// }
    /// finaly
    /// {
    ///    _client.Disconnect();
    /// }
    /// </code>
    ///
    /// For example:
    /// <code>
    /// using (new CyviRelClientScope(_client))
    /// {
    ///     //rest of the code.
    /// }
    /// </code>
    /// </example>
    public class CyviRelClientScope :IDisposable
    {
        /// <summary>
        /// Disconnects the given client on dispose; the scope does not create or own any other
        /// resources.
        /// </summary>
        private CyviRelClient Client { get; }
        public CyviRelClientScope(CyviRelClient client)
        {
            Client = client;
        }
      
        public void Dispose()
        {
            Client.Disconnect();
        }
    }
}
