using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
    /// <summary>
    /// Class for converting both delta and full crawler positions to JSON
    /// </summary>
    [DataContract]
    public class CrawlerPositions
    {
        /// <summary>
        /// Gets or sets Position of the delta crawler
        /// </summary>
        [DataMember(Name = "deltaCrawlerPosition", IsRequired = false)]
        public string DeltaCrawlerPosition { get; set; }

        /// <summary>
        /// Gets or sets Position of the full crawler
        /// </summary>
        [DataMember(Name = "fullCrawlerPosition", IsRequired = false)]
        public string FullCrawlerPosition { get; set; }
    }
}
