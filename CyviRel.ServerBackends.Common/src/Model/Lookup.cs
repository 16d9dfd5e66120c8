namespace CyviRel.ServerBackends.Common.Model
{
    /// <summary>
    /// A reference to a value-list item.
    /// </summary>
    public class Lookup
    {
        public int ValueListId { get; set; }
        public int ItemId { get; set; }
        public string Name { get; set; }
    }
}
