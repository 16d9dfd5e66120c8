using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
    /// <summary>
    /// Encapsulates an <see cref="IFullCrawler"/> instance for crawling.
    /// Tracks the crawler position, so moving of crawler can be avoided if the current position is known.
    /// </summary>
    public class FullCrawler : StatefulCrawler
    {
        private RemoteRef<IFullCrawler> FullCrawlerRef { get; set; }

        protected override ICrawler Crawler => this.FullCrawlerRef?.Target;
        
        /// <summary>
        /// Constructor for passing the full crawler.
        /// </summary>
        /// <param name="FullCrawler"></param>
        public FullCrawler(IFullCrawler FullCrawler)
        {
            this.FullCrawlerRef = RemoteRef.Wrap(FullCrawler);
        }

        /// <summary>
        /// Moves the full crawler to the first position: AND ONLY full crawlers may call this.
        /// Moving a <see cref="IDeltaCrawler" /> will cause it to thinks its position is the first
        /// position of a fresh full crawler, but is not since is actually at the latest position,
        /// and will not return any objects.
        /// </summary>
        public void MoveToFirstPosition()
        {
            // The position is cleared first so GetCurrentPosition queries the crawler instead of
            // returning the stale cached value.
            this.FullCrawlerRef?.Target.MoveToFirstPosition();
            // Invalidate the current position since it is now unknown.
            CurrentPosition = default(Position);
            // Track the position, since we know it when moving to first.
            CurrentPosition = GetCurrentPosition();
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Runs after base disposal, which still needs FullCrawlerRef to reach the crawler.
            this.FullCrawlerRef?.Release();
            this.FullCrawlerRef = null;
        }
    }
}
