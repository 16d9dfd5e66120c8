namespace CyviRel.ServerBackends.Common.Model
{
    /// <summary>
    /// A file of an object version.
    /// </summary>
    public class ObjectFile
    {
        public int ID { get; set; }
        public int Version { get; set; }
        public string Title { get; set; }
        public string Extension { get; set; }
        public long Size { get; set; }
    }
}
