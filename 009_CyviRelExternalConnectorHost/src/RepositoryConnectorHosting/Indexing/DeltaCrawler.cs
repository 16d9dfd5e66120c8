using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
    /// <summary>
    /// Encapsulates an <see cref="IDeltaCrawler"/> instance for crawling.
    /// Tracks the crawler position, so moving of crawler can be avoided if the current position is known.
    /// </summary>
    public class DeltaCrawler : StatefulCrawler
    {
        /// <summary>
        /// Reference to the wrapped delta crawler.
        /// </summary>
        private RemoteRef<IDeltaCrawler> DeltaCrawlerRef { get; set; }

        protected override ICrawler Crawler => this.DeltaCrawlerRef?.Target;

        /// <summary>
        /// Constructor for passing the delta crawler.
        /// </summary>
        /// <param name="deltaCrawler"></param>
        public DeltaCrawler(IDeltaCrawler deltaCrawler)
        {
            // Wrapped as a remote reference so Dispose can release it explicitly.
            this.DeltaCrawlerRef = RemoteRef.Wrap(deltaCrawler);
        }

        /// <summary>
        /// Moves the delta crawler to the latest position: AND ONLY delta crawlers may call this.
        /// Moving a <see cref="IFullCrawler" /> will cause it to only return the objects that are deleted!
        /// </summary>
        public void MoveToLatestPosition()
        {
            // After this the position is unknown, so the next GetCurrentPosition asks the crawler
            // again.
            this.DeltaCrawlerRef?.Target.MoveToLatestPosition();
            // Invalidate the current position since it is now unknown.
            this.CurrentPosition = default(Position);
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The base Dispose runs first because it disposes the crawler through the Crawler
            // property, which is null once the reference is cleared.
            this.DeltaCrawlerRef?.Release();
            this.DeltaCrawlerRef = null;
        }
    }
}
