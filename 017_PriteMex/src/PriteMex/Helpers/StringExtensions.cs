namespace PriteMex.Helpers
{
    /// <summary>
    /// Defines string extensions
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Formats the string to Vault or Host objectID format
        /// </summary>
        /// <param name="data">The string that needs to be formatted</param>
        /// <returns>The formated string</returns>
        public static string FormattedVaultString(this string data)
        {
            // Braces are added unless both are present: "abc" becomes "{abc}", "{abc}" is kept,
            // and "{abc" becomes "{{abc}". A null string throws.
            return !(data.StartsWith("{") && data.EndsWith("}")) ? $"{{{data}}}" : data;
        }
    }
}
