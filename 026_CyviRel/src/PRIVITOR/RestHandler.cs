using System;
using System.Web;
using MivaLia;

namespace PRIVITOR
{
    /// <summary>
    /// The base of the REST handlers: one instance serves one call, with the request's HTTP context and the
    /// logic context acquired for it.
    /// </summary>
    public abstract class RestHandler
    {
        /// <summary>
        /// Marks a method as the handler of the REST path template for an HTTP method (GET by default).
        /// In the template, "(name)" matches one path segment, "(path)" the rest of the path, "(int:name)" a number,
        /// "(:name)" one segment, and any other group is a regular expression; the matches are the method's
        /// first arguments in order, and a further argument is read from the JSON body.
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
        public class RestMethodAttribute : Attribute
        {
            public RestMethodAttribute(string template)
            {
                Template = template;
            }

            public string Template { get; }
            public string Method { get; set; } = "GET";
            /// <summary>The method writes the response itself; its return value is not serialized.</summary>
            public bool RawOutput { get; set; }
            public bool RequiresWriteLock { get; set; }
            public string Extension { get; set; }
            public bool Deprecated { get; set; }
            public bool CaseSensitiveParameters { get; set; }
        }

        private LogicContext logicContext;
        private RestParser parser;

        public HttpContext HttpContext { get; internal set; }

        public LogicContext LogicContext
        {
            get => logicContext ?? (logicContext = LogicContext.Acquire(HttpContext));
            internal set => logicContext = value;
        }

        public RestParser Parser => parser ?? (parser = new RestParser(this));

        /// <summary>Information on the method that serves the current call (null when called in-process).</summary>
        public RestMethodInfo Method { get; internal set; }

        /// <summary>The query-string parameter, or <paramref name="defaultValue"/> where the request has none.</summary>
        public string GetParameter(string name, string defaultValue)
        {
            string value = HttpContext.Request.QueryString[name];
            if (value == null && Method != null && !Method.Attribute.CaseSensitiveParameters)
            {
                foreach (string key in HttpContext.Request.QueryString.AllKeys)
                    if (key != null && string.Equals(key, name, StringComparison.OrdinalIgnoreCase))
                        return HttpContext.Request.QueryString[key];
            }
            return value ?? defaultValue;
        }

        public bool GetBooleanParameter(string name, bool defaultValue) =>
            Parser.ParseBoolean(GetParameter(name, defaultValue ? "true" : "false"), name);

        /// <summary>A handler of the given type for an in-process call on the current request.</summary>
        public static T Acquire<T>(HttpContext context) where T : RestHandler, new()
        {
            var handler = new T { HttpContext = context };
            if (context.Items[typeof(LogicContext)] is LogicContext current)
                handler.LogicContext = current;
            return handler;
        }
    }
}
