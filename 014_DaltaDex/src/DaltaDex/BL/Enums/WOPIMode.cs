namespace DaltaDex.BL.Enums
{
    /// <summary>
    /// WOPI Modes to open documents.
    /// </summary>
    public enum WOPIMode
    {
        /// <summary>
        /// Opens document for reading purpose
        /// </summary>
        Read,

        /// <summary>
        /// Opens document for editing purpose
        /// </summary>
        Edit,
        
        /// <summary>
        /// Opens document for co-authoring
        /// </summary>
        CoAuthoring
    }
}
