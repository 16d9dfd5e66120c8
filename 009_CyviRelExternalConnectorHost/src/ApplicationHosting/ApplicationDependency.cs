using CyviRel.Extensibility.Applications;
using System;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting
{
    /// <summary>
    /// Information about a supporting object.
    /// </summary>
    [Serializable]
    public class ApplicationDependency
    {
        /// <summary>
        /// Guid of the application.
        /// </summary>
        public Guid Guid { get; }

        /// <summary>
        /// Name of the application.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Version of the application.
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="guid">Dependency Guid.</param>
        /// <param name="name">Dependency name.</param>
        /// <param name="version">Dependency version.</param>
        public ApplicationDependency(Guid guid, string name, string version)
        {
            // Just stores the three values; nothing is checked, so null names or versions stay
            // null.
            Guid = guid;
            Name = name;
            Version = version;
        }
    }
}
