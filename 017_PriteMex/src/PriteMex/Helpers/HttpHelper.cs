using Google.Protobuf;
using Microsoft.AspNetCore.Http;
using CyviRel;
using Google.Protobuf.Collections;

namespace PriteMex.Helpers
{
    public static class HttpHelper
    {
        /// <summary>
        /// Converts a HTTP header dictionary to RepeatedField of NamedValue
        /// </summary>
        /// <param name="httpheaders">A dictionary of the request HTTP headers</param>
        /// <returns>RepeatedField of NamedValue that we need to pass to the anonymous extension method</returns>
        public static RepeatedField<NamedValue> ExtractHttpHeaders(IHeaderDictionary httpheaders)
        {
            var repeatedFieldOfHeaders = new RepeatedField<NamedValue>();

            List<NamedValue> headers = new List<NamedValue>();

            foreach (var header in httpheaders)
            {
                // Several values for one header are joined into a single comma-separated text
                // value.
                var headerValue = new TypedValue()
                {
                    Type = Datatype.Text,
                    Data = new TypedValueUnion()
                    {
                        Text = header.Value
                    }
                };

                var namedValue = new NamedValue()
                {
                    Key = header.Key,
                    Value = headerValue
                };
                headers.Add(namedValue);

            }

            // Headers keep the order in which the request dictionary enumerates them.
            repeatedFieldOfHeaders.AddRange(headers);
            return repeatedFieldOfHeaders;
        }

        /// <summary>
        /// Converts the body of a http request to ByteString
        /// </summary>
        /// <param name="httpContext">The HTTP context object of the request</param>
        /// <returns>The byte string representation of the request body</returns>
        public static async Task<ByteString> ExtractHttpBodyAsync(HttpContext httpContext)
        {
            using StreamReader reader = new StreamReader(httpContext.Request.Body);
            // Disposing the reader also closes the request body, so the body can be read only
            // once. The text is re-encoded as UTF-8, and an empty body gives an empty ByteString.
            string bodyString = await reader.ReadToEndAsync();
            return ByteString.CopyFrom(bodyString, System.Text.Encoding.UTF8);
        }
    }
}
