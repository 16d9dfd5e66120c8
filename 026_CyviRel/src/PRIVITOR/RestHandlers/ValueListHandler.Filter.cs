using CyviRelAPI;

namespace PRIVITOR.RestHandlers
{
    public partial class ValueListHandler
    {
        /// <summary>
        /// How a name filter matches: a text with a single trailing '*' names the start ("ab*": starts with "ab"), one
        /// with other wildcards ('*', '?') is a pattern, any other text is contained.
        /// </summary>
        private static string GetFilteringType(string filter, out MFConditionType conditionType)
        {
            string stem = filter.TrimEnd('*');
            if (stem.Length < filter.Length && stem.IndexOfAny(new[] { '*', '?' }) < 0)
            {
                conditionType = MFConditionType.MFConditionTypeStartsWith;
                return stem;
            }
            conditionType = filter.IndexOfAny(new[] { '*', '?' }) >= 0 ? MFConditionType.MFConditionTypeMatchesWildcardPattern : MFConditionType.MFConditionTypeContains;
            return filter;
        }
    }
}
