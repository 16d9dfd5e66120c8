namespace CyviRel.ServerBackends.Common.Model
{
    /// <summary>
    /// What a property's value holds, beyond its data type. Its name travels to the service as the content type name.
    /// </summary>
    public enum PropertyContentType
    {
        Generic = 0
    }
}
