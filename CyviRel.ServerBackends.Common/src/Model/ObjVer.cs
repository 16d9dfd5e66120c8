namespace CyviRel.ServerBackends.Common.Model
{
    /// <summary>
    /// One version of a vault object.
    /// </summary>
    public class ObjVer
    {
        public int Type { get; set; }
        public int ID { get; set; }
        public int Version { get; set; }
        public string ExternalRepositoryName { get; set; }
        public string ExternalRepositoryObjectId { get; set; }
    }
}
