using System.Web;
using MivaLia;
using PRIVITOR;
using PRIVITOR.HttpHandlers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PRIVITOR.RestHandlers
{
    /// <summary>
    /// Refresh of the metadata structure cache
    /// </summary>
    public enum MFRefreshStatus
    {
        /// <summary>
        /// Default, no refresh
        /// </summary>
        None,

        /// <summary>
        /// Quick and clean, no repository match.
        /// </summary>
        Quick,

        /// <summary>
        /// Slow and incremental, recreates repository matches
        /// </summary>
        Full
    }
}
