/*
 * The table of REST methods is built once, on first use, by reflecting over every concrete
 * RestHandler type's public instance methods and their RestMethod attributes. Each request is
 * matched against that table and gets a fresh RestCall, or an ErrorCall when nothing matches. A
 * RestCall creates the handler and runs a snapshot of the shared filter list in order. It then
 * binds the arguments, invokes the method inside the session lock and serializes the result. Any
 * exception is turned into a RESTError whose status comes from StatusOf and is written as JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using MivaLia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PRIVITOR.HttpHandlers;
using PRIVITOR.RestFilters;

namespace PRIVITOR
{
    /// <summary>
    /// Routes a REST call to the handler method whose [RestMethod] template and HTTP method match it: runs the
    /// filters, binds the template's matches and the JSON body to the method's arguments, calls it under the
    /// session's lock and writes its result as JSON (XML where the client accepts only XML; nothing for raw output).
    /// </summary>
    public static class RestHandlerFactory
    {
        /// <summary>
        /// The list is shared by all request threads, so every read or write of it is locked.
        /// Filters added with PrependFilter run before SecurityFilter, and the most recently
        /// prepended filter runs first.
        /// </summary>
        private static readonly List<IRestFilter> filters = new List<IRestFilter> { new SecurityFilter() };
        /// <summary>
        /// The Lazy default mode is thread-safe, so concurrent first requests still run the
        /// reflection scan only once.
        /// </summary>
        private static readonly Lazy<RestMethodInfo[]> methods = new Lazy<RestMethodInfo[]>(FindMethods);

        /// <summary>Runs the filter before the others.</summary>
        public static void PrependFilter(IRestFilter filter)
        {
            // This locks the same object that RestCall locks while copying the list, so an insert
            // never overlaps a snapshot.
            lock (filters)
                filters.Insert(0, filter);
        }

        /// <summary>
        /// A new serializer is made per call. Null members are written as null rather than dropped,
        /// and dates are converted to UTC.
        /// </summary>
        public static JsonSerializer GetJsonSerializer() => JsonSerializer.Create(new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Include,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
        });

        /// <summary>The handler of the call; one answering 404 (or 405) where no method matches it.</summary>
        public static IHttpHandler GetRestHandlerInfo(string path, string httpMethod, HttpContext context)
        {
            // A "_method" query parameter overrides the request's verb. For example, a POST to
            // "...?_method=delete" is routed as "DELETE".
            string method = (context.Request.QueryString["_method"] ?? httpMethod).ToUpperInvariant();
            // Every known method is tried. Match yields null for a path it doesn't fit, or else
            // the template's captured values.
            var matching = methods.Value.Select(m => (info: m, args: m.Match(path))).Where(m => m.args != null).ToList();
            // Among the path matches for this verb, the highest Specificity wins. On a tie, the
            // first in scan order wins, because OrderByDescending keeps the original order of
            // equal items.
            var call = matching.Where(m => m.info.HttpMethod == method).OrderByDescending(m => m.info.Specificity).FirstOrDefault();
            // With no verb match the tuple is default, so its info is null.
            if (call.info != null)
                return new RestCall(call.info, call.args);
            // The path exists but not for this verb.
            if (matching.Count > 0)
                return new ErrorCall(405, $"The method {method} is not allowed for '{path}'.");
            return new ErrorCall(404, $"No REST method at '{path}'.");
        }

        /// <summary>
        /// Only the assembly that defines RestHandler is scanned. A method with several RestMethod
        /// attributes yields one entry per attribute.
        /// </summary>
        private static RestMethodInfo[] FindMethods() =>
            typeof(RestHandler).Assembly.GetTypes()
                .Where(t => typeof(RestHandler).IsAssignableFrom(t) && !t.IsAbstract)
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Instance))
                .SelectMany(m => m.GetCustomAttributes<RestHandler.RestMethodAttribute>().Select(a => new RestMethodInfo(m, a)))
                .ToArray();

        /// <summary>The status of an exception that a call threw.</summary>
        internal static int StatusOf(Exception ex)
        {
            // Cases are checked in order, so the first type that fits decides. ArgumentException
            // also covers its subclasses. A COMException whose extracted code is neither of the
            // two listed falls through to 500.
            switch (ex)
            {
                case WebAccessException web: return web.StatusCode;
                case HttpException http: return http.GetHttpCode();
                case System.Runtime.InteropServices.COMException com when Utils.ErrorHelper.ExtractMFilesErrorCode(com.Message) == 0x20: return 404;
                case System.Runtime.InteropServices.COMException com when Utils.ErrorHelper.ExtractMFilesErrorCode(com.Message) == 0x0B: return 403;
                case AuthenticationFailedException _: return 401;
                case ForbiddenException _: return 403;
                case UnauthorizedAccessException _: return 403;
                case NotFoundException _: return 404;
                case ArgumentException _: return 400;
                case FormatException _: return 400;
                case JsonException _: return 400;
                default: return 500;
            }
        }

        internal static void WriteError(HttpContext context, RESTError error)
        {
            var response = context.Response;
            // Clearing drops any output the method already buffered, so the body holds only the
            // error JSON.
            response.Clear();
            response.StatusCode = error.Status;
            response.ContentType = "application/json";
            using (var writer = new StringWriter())
            {
                GetJsonSerializer().Serialize(writer, error);
                response.Write(writer.ToString());
            }
        }

        private class ErrorCall : IHttpHandler
        {
            private readonly int status;
            private readonly string message;

            public ErrorCall(int status, string message)
            {
                this.status = status;
                this.message = message;
            }

            public bool IsReusable => false;

            public void ProcessRequest(HttpContext context)
            {
                // NotFoundException only carries the message here. Status is set after
                // construction because StatusOf would give 404 even for the 405 case.
                var error = new RESTError(context.Request.Url.AbsolutePath, context.Request.HttpMethod, new NotFoundException(message)) { Status = status };
                WriteError(context, error);
            }
        }

        private class RestCall : IHttpHandler, IHandlerDelegate
        {
            private readonly string[] templateArgs;

            public RestCall(RestMethodInfo method, string[] templateArgs)
            {
                Method = method;
                this.templateArgs = templateArgs;
            }

            public RestMethodInfo Method { get; }

            public bool IsReusable => false;

            public object GetObject(HttpContext context)
            {
                // Each call gets its own handler instance, so the handler type needs a public
                // parameterless constructor.
                var handler = (RestHandler)Activator.CreateInstance(Method.HandlerType);
                handler.HttpContext = context;
                handler.Method = Method;
                return handler;
            }

            public void ProcessRequest(HttpContext context)
            {
                try
                {
                    var handler = (RestHandler)GetObject(context);
                    var logicContext = handler.LogicContext;
                    // Stored so that RestHandler.Acquire, used for in-process calls during this
                    // request, reuses the same logic context.
                    context.Items[typeof(LogicContext)] = logicContext;
                    Stream input = context.Request.InputStream;
                    IRestFilter[] current;
                    // Copying under the lock lets filters run outside it, and a concurrent
                    // PrependFilter cannot break the loop.
                    lock (filters)
                        current = filters.ToArray();
                    foreach (var filter in current)
                        filter.Filter(Method, context, logicContext, ref input);
                    // Binding, including reading the body, happens before the session lock is
                    // taken.
                    object[] args = Bind(handler, input);
                    object result;
                    // Without a session, the release is a no-op. Otherwise methods marked
                    // RequiresWriteLock take the writer lock and all others the reader lock. Each
                    // acquisition returns the delegate that releases it.
                    var release = logicContext.Session == null ? (() => { })
                        : Method.Attribute.RequiresWriteLock ? logicContext.AcquireWriterLock() : logicContext.AcquireReaderLock();
                    try
                    {
                        result = Method.MethodInfo.Invoke(handler, args);
                    }
                    catch (TargetInvocationException ex) when (ex.InnerException != null)
                    {
                        // Rethrowing the inner exception with its original stack lets StatusOf see
                        // the method's real exception type rather than TargetInvocationException.
                        // The throw that follows never runs.
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                        throw;
                    }
                    finally
                    {
                        // The lock is released whether the method returns or throws.
                        release();
                    }
                    // A non-void method that returns null is still written, as JSON null.
                    if (!Method.Attribute.RawOutput && Method.MethodInfo.ReturnType != typeof(void))
                        Write(context, result);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // A thread abort, as raised when the response is ended, passes through instead
                    // of being reported as an error.
                    throw;
                }
                catch (Exception ex)
                {
                    // The session's last error, which the login page shows after a failed login.
                    if (context.Session != null)
                        context.Session["LastError"] = ex;
                    var error = new RESTError(context.Request.Url.AbsolutePath, context.Request.HttpMethod, ex);
                    WriteError(context, error);
                }
            }

            private object[] Bind(RestHandler handler, Stream input)
            {
                var parameters = Method.MethodInfo.GetParameters();
                var args = new object[parameters.Length];
                int i = 0;
                // Template matches fill the leading parameters by position.
                for (; i < parameters.Length && i < templateArgs.Length; i++)
                    args[i] = Convert(templateArgs[i], parameters[i].ParameterType);
                // The first parameter not filled from the path takes the body. For example, with
                // (objVer, creationInfo, checkIn) and one path match, creationInfo comes from the
                // body and checkIn from the query string.
                if (i < parameters.Length)
                {
                    var body = parameters[i];
                    string text;
                    using (var reader = new StreamReader(input, Encoding.UTF8))
                        text = reader.ReadToEnd();
                    // An empty or whitespace body fails with 400 for a [Required] parameter.
                    // Otherwise the parameter gets the type's default value, such as 0, false or
                    // null.
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        if (body.GetCustomAttribute<RequiredAttribute>() != null)
                            throw new ArgumentException($"The request body ('{body.Name}') is required.");
                        args[i] = body.ParameterType.IsValueType ? Activator.CreateInstance(body.ParameterType) : null;
                    }
                    else
                    {
                        using (var reader = new JsonTextReader(new StringReader(text)))
                            args[i] = GetJsonSerializer().Deserialize(reader, body.ParameterType);
                    }
                    // The remaining parameters are read from the query string by parameter name,
                    // ignoring case unless CaseSensitiveParameters is set. A missing value becomes
                    // the default.
                    for (i++; i < parameters.Length; i++)
                        args[i] = Convert(handler.GetParameter(parameters[i].Name, null), parameters[i].ParameterType);
                }
                return args;
            }

            private static object Convert(string value, Type type)
            {
                // Strings pass through unchanged. A missing value becomes the default for a value
                // type and null otherwise.
                if (type == typeof(string) || value == null)
                    return type.IsValueType && value == null ? Activator.CreateInstance(type) : value;
                // The text is wrapped as a JSON string token and converted to the target type, so
                // "42" becomes the int 42.
                return JToken.FromObject(value).ToObject(type);
            }

            private static void Write(HttpContext context, object result)
            {
                var response = context.Response;
                var accept = context.Request.AcceptTypes ?? new string[0];
                // XML is chosen only when some accept type mentions "xml" and none mentions
                // "json". For example, "application/xml" gets XML, while "application/xml,
                // application/json" or a request with no Accept header gets JSON.
                bool xml = accept.Any(a => a.Contains("xml")) && !accept.Any(a => a.Contains("json"));
                // A union (one of several result types) is written as the value it holds.
                if (result is CyviRel.Web.Service.Structs.Union union)
                    result = union.Value;
                if (result is Stream stream)
                {
                    // A stream result is copied as-is, and no content type is set here.
                    stream.CopyTo(response.OutputStream);
                }
                else if (xml && result != null)
                {
                    // A null result skips this branch and is written as JSON, because
                    // XmlSerializer needs the result's runtime type.
                    response.ContentType = "application/xml";
                    new XmlSerializer(result.GetType()).Serialize(response.Output, result);
                }
                else
                {
                    response.ContentType = "application/json";
                    using (var writer = new StringWriter())
                    {
                        GetJsonSerializer().Serialize(writer, result);
                        response.Write(writer.ToString());
                    }
                }
            }
        }
    }
}
