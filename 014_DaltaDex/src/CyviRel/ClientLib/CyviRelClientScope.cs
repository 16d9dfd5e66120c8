namespace CyviRel.ClientLib
{
    using System;

    /// <summary>
    /// This is to be used in a "using" statement to dispose the client automatically.
    /// </summary>
    public class CyviRelClientScope : IDisposable
    {
        private CyviRelClient Client { get; }

        /// <summary>
        /// Disposing the scope shuts down the client's channel but does not log out first.
        /// </summary>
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
