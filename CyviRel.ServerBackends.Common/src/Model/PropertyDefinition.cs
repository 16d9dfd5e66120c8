namespace CyviRel.ServerBackends.Common.Model
{
    /// <summary>
    /// A vault property as the metadata services see it.
    /// </summary>
    public class PropertyDefinition
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public PropertyDataType DataType { get; set; }
        public PropertyContentType? ContentType { get; set; }

        /// <summary>
        /// The value list of a lookup property; null for other data types.
        /// </summary>
        public int? ValueListId { get; set; }
    }
}
