/*
 * Pairs a handler method with its route: the constructor turns the attribute's template into an
 * anchored, case-insensitive regular expression and settles the method's security, Match tests a
 * request path against it and returns the decoded captures, and Specificity ranks templates so
 * that the more literal one can be preferred where several match.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using PRIVITOR.RestFilters;

namespace PRIVITOR
{
    /// <summary>
    /// A REST method: the handler method, its [RestMethod] attribute, the template's regular expression and the
    /// method's security.
    /// </summary>
    public class RestMethodInfo
    {
        public RestMethodInfo(MethodInfo method, RestHandler.RestMethodAttribute attribute)
        {
            MethodInfo = method;
            Attribute = attribute;
            // The method's own security attribute wins over its declaring class's; with neither,
            // the method needs Vault security.
            var security = method.GetCustomAttribute<MethodSecurityAttribute>() ?? method.DeclaringType.GetCustomAttribute<MethodSecurityAttribute>();
            Security = security?.Security ?? MethodSecurity.Vault;
            // The optional trailing slash lets "objects/(id)/" match just as "objects/(id)" does.
            Pattern = new Regex("^" + ToRegex(attribute.Template, out int groups) + "/?$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            TemplateGroups = groups;
        }

        public MethodInfo MethodInfo { get; }
        /// <summary>
        /// ReflectedType is the type the method was taken from, which can be a class deriving from
        /// the one that declares it.
        /// </summary>
        public Type HandlerType => MethodInfo.ReflectedType;
        public RestHandler.RestMethodAttribute Attribute { get; }
        public MethodSecurity Security { get; }
        public Regex Pattern { get; }
        public int TemplateGroups { get; }
        /// <summary>
        /// Upper-cased so it compares with the request's method whatever case the attribute uses.
        /// </summary>
        public string HttpMethod => Attribute.Method.ToUpperInvariant();
        /// <summary>How specific the template is: its literal characters less its groups.</summary>
        public int Specificity => Regex.Replace(Attribute.Template, @"\([^)]*\)", "").Length - TemplateGroups;

        /// <summary>
        /// Escapes the template's literal text and replaces each "(...)" group: "path" captures the
        /// rest, slashes included, "int:..." a signed integer, a plain or ":"-prefixed name one
        /// path segment, and anything else is used as its own pattern with doubled backslashes made
        /// single; "objects/(int:type)/(path)" becomes "objects/(-?\d+)/(.+)" with 2 groups.
        /// </summary>
        private static string ToRegex(string template, out int groups)
        {
            var pattern = new StringBuilder();
            groups = 0;
            int i = 0;
            while (i < template.Length)
            {
                int open = template.IndexOf('(', i);
                if (open < 0)
                {
                    pattern.Append(Regex.Escape(template.Substring(i)));
                    break;
                }
                pattern.Append(Regex.Escape(template.Substring(i, open - i)));
                int close = template.IndexOf(')', open);
                string group = template.Substring(open + 1, close - open - 1);
                if (group == "path")
                    pattern.Append("(.+)");
                else if (group.StartsWith("int:"))
                    pattern.Append(@"(-?\d+)");
                else if (Regex.IsMatch(group, @"^:?\w+$"))
                    pattern.Append("([^/]+)");
                else
                    pattern.Append("(").Append(group.Replace(@"\\", @"\")).Append(")");
                groups++;
                i = close + 1;
            }
            return pattern.ToString();
        }

        /// <summary>The template's matches in the path, decoded; null where the path does not match.</summary>
        public string[] Match(string path)
        {
            var match = Pattern.Match(path);
            if (!match.Success)
                return null;
            // Captures are percent-decoded, so "a%20b" reaches the handler as "a b".
            return Enumerable.Range(1, match.Groups.Count - 1).Select(g => Uri.UnescapeDataString(match.Groups[g].Value)).ToArray();
        }
    }
}
