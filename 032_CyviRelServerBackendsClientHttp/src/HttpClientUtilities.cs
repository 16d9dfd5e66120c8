using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;

namespace CyviRel.ServerBackends.Client.Http
{
	/// <summary>
	/// Utility methods for the HTTP clients.
	/// </summary>
	public static class HttpClientUtilities
	{
		/// <summary>
		/// Returns a GET URI with query string, which uses the POCO request object's JSON properties.
		/// </summary>
		/// <typeparam name="TRequest">The type of the request.</typeparam>
		/// <param name="path">The path.</param>
		/// <param name="requestBody">The request body.</param>
		/// <returns>URI with query string parameters.</returns>
		public static string GetPathWithQueryString<TRequest>(string path, TRequest requestBody)
		{
			// Only leaf values become parameters, so empty objects and empty arrays add nothing.
			// Null properties appear as empty values.
			var keyValues =
				JObject.FromObject(requestBody)
					.Descendants()
					.OfType<JValue>()
					.Select(v => new KeyValuePair<string, string>(ToQueryStringParameterName(v), v.ToString()))
					.ToList();

			// A request object with no values gives the path with no "?".
			if (keyValues.Count == 0)
			{
				// No parameters, just return path as is.
				return path;
			}

			// Keys and values are both URL-encoded. For example, {"a":{"b":1}} gives "a%5bb%5d=1".
			return path + "?" + string.Join("&", keyValues.Select(p => HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(p.Value)));
		}

		/// <summary>
		/// Converts the JSON token to query string parameter name.
		/// </summary>
		/// <param name="token">The token.</param>
		/// <returns>A query string parameter key.</returns>
		public static string ToQueryStringParameterName(JToken token)
		{
			// A bare value with no parent has no name and maps to an empty key.
			if (token == null || token.Parent == null)
			{
				return string.Empty;
			}

			List<string> propertyNames = new List<string>();
			StringBuilder parameterName;

			JToken previousToken = null;
			// Walks from the leaf up to the root, collecting names in reverse. For example, the
			// leaf in {"a":[{"b":1}]} yields b, 0, a.
			for (JToken t = token; t != null; t = t.Parent)
			{
				switch (t)
				{
					case JProperty prop:
						propertyNames.Add(prop.Name);
						break;
					// Array elements are named by their index, computed from the child just
					// visited.
					case JArray _ when previousToken != null:
					case JConstructor _ when previousToken != null:
						propertyNames.Add(((IList<JToken>)t).IndexOf(previousToken).ToString(CultureInfo.InvariantCulture));
						break;
				}

				previousToken = t;
			}

			parameterName = new StringBuilder();

			// The first segment is written bare and the rest are bracketed, for example b, 0, a
			// becomes "a[0][b]".
			for (var i = propertyNames.Count - 1; i >= 0; i--)
			{
				string current = propertyNames[i];

				if (parameterName.Length == 0)
				{
					parameterName.Append(current);
				}
				else
				{
					parameterName.Append('[').Append(current).Append(']');
				}
			}

			return parameterName.ToString();
		}
	}
}
