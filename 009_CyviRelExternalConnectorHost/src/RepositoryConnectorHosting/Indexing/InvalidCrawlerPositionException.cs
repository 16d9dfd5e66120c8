using System;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
    /// <summary>
    /// Exception that is thrown when the crawler can't be moved to a position.
    /// </summary>
    [Serializable()]
    public class InvalidCrawlerPositionException : Exception
    {


        /// <summary>
        /// Constructor for <see cref="InvalidCrawlerPositionException"/>.
        /// </summary>
        /// <param name="invalidPosition">The position that couldn't be moved to</param>
        public InvalidCrawlerPositionException(StatefulCrawler.Position invalidPosition) : base(string.Format(ErrorStrings.FailedMoveToPosition, invalidPosition)) { }

        /// <summary>
        /// Constructor for <see cref="InvalidCrawlerPositionException"/> with a string.
        /// </summary>
        /// <param name="invalidPosition">The position that couldn't be moved to</param>
        public InvalidCrawlerPositionException(string invalidPosition) : base(string.Format(ErrorStrings.FailedMoveToPosition, invalidPosition)) { }
    }
}
