using CyviRel.Extensibility.ExternalRepositories;
using System;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    /// <summary>
    /// Provides methods for validating ObjectVersionData in the external repository code.
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// Asserts that the <see cref="FolderData"/> is valid.
        /// </summary>
        /// <param name="data">The folderdata to check.</param>
        /// <exception cref="ArgumentException">The folder is not valid.</exception>
        public static void AssertValidity(this FolderData data)
        {
            // IsValid is an extension method, so a null data reaches it rather than failing at the
            // call site; the exception carries only the parameter name, not the reason.
            if(!data.IsValid())
            {
                throw new ArgumentException("data");
            }
        }

        /// <summary>
        /// Asserts that the <see cref="ObjectVersionData"/> is valid.
        /// </summary>
        /// <param name="data">The data to check.</param>
        /// <exception cref="ArgumentException">The data is not valid.</exception>
        public static void AssertValidity(this ObjectVersionData data)
        {
            // Same rule as the folder overload: any data that fails IsValid is rejected before it
            // is used further.
            if(!data.IsValid())
            {
                throw new ArgumentException("data");
            }
        }
    }
}
