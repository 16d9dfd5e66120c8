namespace PRIVITOR
{
    /// <summary>
    /// Defines the response formatting.
    /// </summary>
    public enum SerializedType
    {
        /// <summary>
        /// The default response type will be JSON.
        /// </summary>
        JSON,
        /// <summary>
        /// The response type will be XML.
        /// </summary>
        XML,
        /// <summary>
        /// The response will be a raw stream. In this case, the serialization method doesn't matter.
        /// </summary>
        RAW
    }
}
