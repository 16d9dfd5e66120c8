namespace CyviRel.AinoMetadataClient.Model
{
    /// <summary>
    /// Common base for every request, so each call carries the vault application version.
    /// </summary>
    public abstract class BaseRequest
    {
        /// <summary>
        /// The version of the subscribing application.
        /// </summary>
        public string VaultApplicationVersion { get; set; }
    }
}
