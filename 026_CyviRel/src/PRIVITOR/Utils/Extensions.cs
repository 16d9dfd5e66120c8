namespace PRIVITOR.Utils
{
    public static class Extensions
    {
        /// <summary>The text for a log: its first and last characters kept, the rest masked with '*'.</summary>
        public static string ToPartiallyMasked(this string text, int keepStart = 4, int keepEnd = 4)
        {
            if (string.IsNullOrEmpty(text) || text.Length <= keepStart + keepEnd)
                return new string('*', text?.Length ?? 0);
            return text.Substring(0, keepStart) + new string('*', text.Length - keepStart - keepEnd) + text.Substring(text.Length - keepEnd);
        }
    }
}
