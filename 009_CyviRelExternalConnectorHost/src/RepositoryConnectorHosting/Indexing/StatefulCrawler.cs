using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
    /// <summary>
    /// Base class for stateful crawler. It tracks the position of the crawler via CurrentPosition variable.
    /// </summary>
    public abstract class StatefulCrawler : IDisposable
    {
        /// <summary>
        /// Structure for string positions.
        /// </summary>
        public struct Position
        {
            /// <summary>
            /// Crawler position value.
            /// </summary>
            public string Value { get; set; }

            /// <summary>
            /// True if value contains a value different than null or empty.
            /// </summary>
            public bool HasValue
            {
                get
                {
                    // Null and empty are both treated as "no position", so two positions of null
                    // and "" compare equal.
                    return !string.IsNullOrEmpty(Value);
                }                
            }

            /// <summary>
            /// Constructs a position from string.
            /// </summary>
            /// <param name="position"></param>
            public static Position Create(string position)
            {
                return new Position
                {
                    Value = position
                };
            }

            /// <summary>
            /// Equals are based on string type equals.
            /// <see cref="string.Equals(object)"/>
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                if(obj is Position == false)
                {
                    return false;
                }
                var target = (Position)obj;

                if(HasValue != target.HasValue)
                {
                    return false;
                }

                if(HasValue)
                {
                    // Ordinal, case-sensitive string comparison.
                    return Value.Equals(target.Value);
                }
                
                return true;
            }

            /// <summary>
            /// HashCode are based on string type HashCode.
            /// <see cref="string.GetHashCode"/>
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                if(HasValue)
                {
                    return Value.GetHashCode();
                }
                // Matches Equals: every valueless position compares equal, so all of them share
                // hash 0.
                return 0;
            }

            /// <summary>
            /// String value of the crawler position.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                if(HasValue)
                {
                    return Value;
                }
                return "";
            }
        }

        /// <summary>
        /// The actual crawler instance whose position this class tracks.
        /// The crawler moving can lead to inconsistencies if moved and used simultaneously which MUST
        /// be avoided.
        /// </summary>
        protected abstract ICrawler Crawler { get; }

        /// <summary>
        /// Constructor for stateful crawlers
        /// </summary>
        protected StatefulCrawler() { }

        /// <see cref="ICrawler.HasMoreObjects"/>
        public bool HasMoreObjects(Position position)
        {
            if(!EnsureCorrectPosition(position))
            {
                throw new InvalidCrawlerPositionException(position);
            }
            // Throws on an empty position (ArgumentNullException) or on a failed move
            // (InvalidCrawlerPositionException).
            return this.Crawler.HasMoreObjects;
        }

        /// <see cref="ICrawler.CanReturnRemovedObjects"/>
        public bool CanReturnRemovedObjects => this.Crawler.CanReturnRemovedObjects;

        /// <summary>
        /// See <see cref="ICrawler" />.GetCurrentPositionAsString
        /// Returns stored position if defined.
        /// </summary>
        /// <returns></returns>
        public Position GetCurrentPosition()
        {
            if(!CurrentPosition.HasValue)
            {
                // Caches the crawler's reported position so later calls skip the remote query
                // until the next batch or move.
                CurrentPosition = Position.Create(Crawler.GetCurrentPositionAsString());
            }
            return CurrentPosition;
        }

        /// <summary>
        /// <see cref="ICrawler.GetNextBatch(int)"/>
        /// Resets current position when done.
        /// </summary>
        public CrawlerResponse GetNextBatch(Position position, int preferredBatchSize)
        {
            if(!EnsureCorrectPosition(position))
            {
                throw new InvalidCrawlerPositionException(position);
            }

            CrawlerResponse result;
            try
            {
                result = Crawler.GetNextBatch(preferredBatchSize);
                // Fetching a batch advances the crawler, so the cached position is cleared whether
                // the call succeeds or fails.
                CurrentPosition = default(Position);
            }
            catch(Exception)
            {
                CurrentPosition = default(Position);
                throw;
            }
            return result;
        }

        /// <summary>
        /// See <see cref="ICrawler" />.MoveToPosition
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public bool MoveToPosition(Position position)
        {
            return EnsureCorrectPosition(position);
        }

        /// <summary>
        /// Moves the crawler only when the current position has not been set, or it differs from the expected position.
        /// </summary>
        /// <param name="expectedPosition"></param>
        /// <returns>
        /// True when successful.
        /// False if the crawler could not be moved to the expected position; the current position is then cleared.
        /// </returns>
        private bool EnsureCorrectPosition(Position expectedPosition)
        {
            var result = false;

            if(!expectedPosition.HasValue)
            {
                // An empty position cannot be moved to, so it is rejected before the crawler is
                // touched.
                throw new ArgumentNullException(nameof(expectedPosition));
            }

            if(!CurrentPosition.HasValue)
            {
                result = Crawler.MoveToPosition(expectedPosition.Value);
                if(result)
                {
                    CurrentPosition = expectedPosition;
                }
                else
                {
                    CurrentPosition = default(Position);
                }
                return result;
            }
            else
            {
                // The crawler is skipped when it already sits at the expected position, avoiding a
                // repeated move.
                if(!CurrentPosition.Equals(expectedPosition))
                {
                    result = Crawler.MoveToPosition(expectedPosition.Value);
                    if(result)
                    {
                        CurrentPosition = expectedPosition;
                    }
                    else
                    {
                        // After a failed move the real position is unknown, so it is not kept.
                        CurrentPosition = default(Position);
                    }
                    return result;
                }
                else
                {
                    return true;
                }
                
            }
        }

        /// <summary>
        /// Gets or sets current position of the crawler. If it has no value, the position is unknown
        /// and the crawler's GetCurrentPositionAsString() method must be called to get the crawler position.
        /// </summary>
        protected Position CurrentPosition { get; set; }

        #region Disposing
        /// <summary>
        /// Track whether Dispose has been called,
        /// so we can avoid multiple calls to dispose.
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Disposes the internal resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if(!disposedValue)
            {
                if(disposing)
                {
                    // Call dispose on tracked crawler, to mark it as not safe for moving.
                    ((IDisposable)Crawler).Dispose();
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// Dispose internal variables.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
