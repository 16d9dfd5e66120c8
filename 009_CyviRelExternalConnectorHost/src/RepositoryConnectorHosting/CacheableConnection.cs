/*
 * Wraps a cross-domain handle to a repository connection and keeps local copies of the values that
 * rarely change. The constructor reads the connection info and a serializable copy of the
 * declaration once; later calls to GetConnectionInfo and Declaration return these copies without
 * calling the target. Supported authentications are fetched once per reason and then kept in a
 * concurrent dictionary. Session, terminology and icon calls are forwarded to the target on each
 * call. Crawling calls go through the target cast to ICustomCrawling.
 */
using CyviRel.Extensibility;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.Terminologies;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using System;
using System.Collections.Concurrent;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    public class CacheableConnection :
        IRepositoryConnection,
        ICustomCrawling
    {
        private RemoteRef<IRepositoryConnection> Handle { get; }
        private ConnectionInfo Info { get; }
        private SerializableRepositoryConnectorDeclaration SerializableDeclaration { get; set; }

        public bool IsNull => Handle == null;

        

        #region ICustomCrawling

        /// <summary>
        /// Checks whether custom crawling operations are supported.
        /// </summary>
        public bool HasCustomCrawlingSupported => CustomCrawling != null;

        /// <summary>
        /// Gets the custom crawling object.
        /// </summary>
        public ICustomCrawling CustomCrawling => Handle.Target as ICustomCrawling;

        #endregion ICustomCrawling



        public TimeSpan MaxCachedSessionAge { get; }

        public CacheableConnection(RemoteRef<IRepositoryConnection> connection)
        {
            Handle = connection;
            Info = connection.Target.GetConnectionInfo();
            // This must come before the next lines, because Declaration reads
            // SerializableDeclaration.
            SerializableDeclaration = new SerializableRepositoryConnectorDeclaration(connection.Target.Declaration);

            // Calculate max session duration
            var maxMinutes = Declaration.MaxCachedSessionAgeInMinutes;
            if (maxMinutes == 0)
            {
                // 0 means "never"
                MaxCachedSessionAge = TimeSpan.MaxValue;
            }
            else
            {
                // Example: a declared 30 gives a 30-minute TimeSpan.
                MaxCachedSessionAge = TimeSpan.FromMinutes(maxMinutes);
            }

            // The mapped declaration is built from the serializable copy, not from the remote
            // declaration.
            this.MappedDeclaration = new MappedRepositoryConnectorDeclaration(this.Declaration);
        }

        /// <summary>
        /// Entries last as long as this object does, so only the first call for each reason reaches
        /// the target.
        /// </summary>
        private ConcurrentDictionary<AuthenticationReason, AuthenticationInfoCollection> AuthenticationPlugins { get; } =
            new ConcurrentDictionary<AuthenticationReason, AuthenticationInfoCollection>();

        public bool CanOpenSessions
        {
            get { return Handle.Target.CanOpenSessions; }
        }

        public IRepositorySession Open(RepositorySessionInformation sessionInformation)
        {
            return Handle.Target.Open(sessionInformation);
        }

        public ITerminology GetTerminology(AuthenticationData authenticationData)
        {
            return Handle.Target.GetTerminology(authenticationData);
        }

        public RepositoryConnectorDeclaration Declaration
        {
            get
            {
                return this.SerializableDeclaration;
            }
        }

        public MappedRepositoryConnectorDeclaration MappedDeclaration { get; }


        public AuthenticationInfoCollection GetSupportedAuthentications(AuthenticationReason reason)
        {
            AuthenticationInfoCollection authenticationInfos = null;

            if (AuthenticationPlugins.TryGetValue(reason, out authenticationInfos))
                return authenticationInfos;

            // Two concurrent first calls for the same reason can both reach this line; each
            // returns its own result, and the dictionary keeps whichever one was written last.
            authenticationInfos = Handle.Target.GetSupportedAuthentications(reason);
            AuthenticationPlugins.AddOrUpdate(reason, authenticationInfos, (key, oldValue) => { return authenticationInfos; });
            return authenticationInfos;
        }

        public ConnectionInfo GetConnectionInfo()
        {
            return this.Info;
        }

        public RepositoryIcon GetConnectionIcon()
        {
            return Handle.Target.GetConnectionIcon();
        }

        public bool IsCrawlingAllowed(string instanceName)
        {
            return CustomCrawling.IsCrawlingAllowed(instanceName);
        }

        public IDeltaCrawler CreateDeltaCrawler(RepositorySessionInformation sessionInformation)
        {
            return CustomCrawling.CreateDeltaCrawler(sessionInformation);
        }

        public IFullCrawler CreateFullCrawler(RepositorySessionInformation sessionInformation)
        {
            return CustomCrawling.CreateFullCrawler(sessionInformation);
        }
    }
}
