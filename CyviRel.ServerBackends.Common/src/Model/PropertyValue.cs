namespace CyviRel.ServerBackends.Common.Model
{
    /// <summary>
    /// A property and its value as text.
    /// </summary>
    public class PropertyValue
    {
        public int PropertyDefId { get; set; }
        public string Value { get; set; }
    }
}
