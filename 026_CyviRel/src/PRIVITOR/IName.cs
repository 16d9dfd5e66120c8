namespace PRIVITOR
{
    /// <summary>
    /// An object that has a name.
    /// </summary>
    public interface IName
    {
        /// <summary>
        /// Gets the name of this instance.
        /// </summary>
        string Name { get; }
    }
}
