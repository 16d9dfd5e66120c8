namespace DaltaDex.BL.Enums
{
    /// <summary>
    /// Defines the different bootstrap request types.
    /// </summary>
    public enum BootstrapRequestType
    {
        /// <summary>
        /// Default
        /// </summary>
        None,

        /// <summary>
        /// Members below None have values in declaration order, so reordering them changes their
        /// numbers.
        /// </summary>
        Bootstrap,

        NewAccessToken,

        RootContainer
    }
}
