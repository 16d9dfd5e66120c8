using System.Web;
using PRIVITOR.HttpHandlers;

namespace PRIVITOR.RestFilters
{
    /// <summary>
    /// Defines the security approach for secured methods.
    /// </summary>
    public enum MethodSecurity
    {
        /// <summary>
        /// Static security definition, does not do any additional filtering.
        /// </summary>
        None,

        /// <summary>
        /// Authenticates the application.
        /// </summary>
        Application,

        /// <summary>
        /// Authenticates the application for current vault.
        /// </summary>
        Vault,

        /// <summary>
        /// Authenticates the application as a vault application admin.
        /// </summary>
        ApplicationAdmin,

        /// <summary>
        /// Authenticates the vault for reading a file.
        /// </summary>
        GetFile
    }
}
