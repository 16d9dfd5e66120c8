using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    /// <summary>
    /// Common custom header definitions.
    /// </summary>
    public static class CustomHeaders
    {
        /// <summary>
        /// Header key for the target vault.
        /// </summary>
        public const string TargetVault = "cyvirel-groundlink-vault";

        /// <summary>
        /// Header key for the target service identifier.
        /// </summary>
        public const string TargetService = "cyvirel-groundlink-service";

        /// <summary>
        /// Header key for the server identifier.
        /// </summary>
        public const string RemotingServerId = "cyvirel-remoting-server-id";

        /// <summary>
        /// Header key for secret shared between agent and host.
        /// </summary>
        public const string SharedKey = "cyvirel-groundlink-sharedkey";

        /// <summary>
        /// Header key for specifying maximum message size between host and agent.
        /// </summary>
        public const string MaxMessageSize = "cyvirel-max-message-size";

        /// <summary>
        /// Header key for tracking split message support.
        /// </summary>
        public const string SplitMessageSupport = "cyvirel-groundlink-split-message-support";

        /// <summary>
        /// Header key for tracking sponsorship support.
        /// </summary>
        public const string LocalSponsorship = "cyvirel-groundlink-local-sponsorship";

        /// <summary>
        /// Header key for tracking support for decompressing response data.
        /// </summary>
        public const string DecompressSupport = "cyvirel-groundlink-decompress-support";

        /// <summary>
        /// Converts the specified GRPC metadata to a regular dictionary and percent-decode headers.
        /// </summary>
        /// <param name="metadata">The metadata to convert.</param>
        /// <returns>Dictionary of metadata.</returns>
        public static Dictionary<string, string> ToDecodedDictionary(this Metadata metadata)
        {
            // Keys are compared ordinally and case-sensitively, so a key that repeats in the
            // metadata makes Add throw ArgumentException.
            var headers = new Dictionary<string, string>();

            if (metadata != null)
            {
                foreach (var entry in metadata)
                {
                    headers.Add(entry.Key, entry.Value);
                }
            }
            
            // Decoding runs after the copy, so a "-pct" header is returned under its trimmed name.
            // If "x" and "x-pct" both arrive, the result's Add throws on the second one.
            return DecodePercentEncodedHeaders(headers);
        }

        /// <summary>
        /// Finds percent encoded headers (key ending with '-pct'), decodes them, and removes '-pct' from the key name.
        /// </summary>
        /// <param name="headers">The headers to decode.</param>
        /// <returns>Dictionary of metadata.</returns>
        public static Dictionary<string, string> DecodePercentEncodedHeaders(this Dictionary<string, string> headers)
        {
            var result = new Dictionary<string, string>();

            if (headers != null)
            {
                foreach (var entry in headers)
                {
                    // Example: key "name-pct" with value "%C3%A9" becomes key "name" with value
                    // "é". All other entries pass through unchanged.
                    if (entry.Key.EndsWith("-pct"))
                    {
                        // 4 is the length of "-pct".
                        var key = entry.Key.Substring(0, entry.Key.Length - 4); // Trim '-pct'
                        result.Add(key, Uri.UnescapeDataString(entry.Value));
                    }
                    else
                    {
                        result.Add(entry.Key, entry.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Converts specified headers to GRPC metadata headers.
        /// </summary>
        /// <param name="headers">Headers to convert.</param>
        /// <returns>Metadata.</returns>
        public static Metadata ToEncodedHeaderMetadata(this Dictionary<string, string> headers)
        {
            var metadata = new Metadata();

            foreach (var entry in PercentEncodeHeaders(headers))
            {
                metadata.Add(new Metadata.Entry(entry.Key, entry.Value));
            }

            return metadata;
        }
        
        /// <summary>
        /// Finds non-ASCII headers, percent encodes them, and adds '-pct' after the key name.
        /// </summary>
        /// <param name="headers">The headers to percent encode.</param>
        /// <returns>Dictionary of metadata.</returns>
        public static Dictionary<string, string> PercentEncodeHeaders(this Dictionary<string, string> headers)
        {
            var result = new Dictionary<string, string>();

            if (headers != null)
            {
                foreach (var entry in headers)
                {
                    // Keys must be ASCII and lowercase because HTTP/2 header names travel in
                    // lowercase. An uppercase key would not match on the receiving side's
                    // dictionary.
                    if (!IsAscii(entry.Key))
                    {
                        throw new Exception(string.Format(ErrorStrings.GroundLink_HeaderKeyNonAscii, entry.Key));
                    }

                    if (entry.Key.Any(x => char.IsUpper(x)))
                    {
                        throw new Exception(string.Format(ErrorStrings.GroundLink_HeaderKeyNonLower, entry.Key));
                    }

                    // Only the value is ever encoded; the key gets the "-pct" suffix only when its
                    // value is non-ASCII. Example: value "Ä" is sent as "%C3%84" under "name-pct",
                    // escaped as UTF-8.
                    if (IsAscii(entry.Value))
                    {
                        result.Add(entry.Key, entry.Value);
                    }
                    else
                    {
                        // Add throws if the input also holds an ASCII entry whose key already ends
                        // in "-pct" with the same base name.
                        result.Add(entry.Key + "-pct", Uri.EscapeDataString(entry.Value));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks is the specified string ASCII-only.
        /// </summary>
        /// <param name="s">String to check.</param>
        /// <returns>True if ASCII only.</returns>
        private static bool IsAscii(string s)
        {
            // UTF-8 writes exactly one byte per char only for U+0000–U+007F, so equal counts mean
            // pure ASCII. A surrogate pair gives 4 bytes for 2 chars. A null string throws.
            return Encoding.UTF8.GetByteCount(s) == s.Length;
        }

        /// <summary>
        /// Gets the remoting server id and returns it, if found.
        /// </summary>
        /// <param name="headers">Incoming headers.</param>
        /// <returns>Returns the server id if defined, otherwise null.</returns>
        public static string GetRemotingServerId(this IReadOnlyDictionary<string, string> headers)
        {
            // The lookup uses the exact key; after ToDecodedDictionary a percent-encoded id is
            // found under its name without "-pct".
            if (headers.TryGetValue(RemotingServerId, out string value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Gets the maximum message size from client and returns it, if found.
        /// </summary>
        /// <param name="headers">Incoming headers.</param>
        /// <returns>Returns the max message size if defined, otherwise -1.</returns>
        public static int GetMaxMessageSize(this IReadOnlyDictionary<string, string> headers)
        {
            if (headers.TryGetValue(MaxMessageSize, out string value))
            {
                // A value that is not numeric or overflows int gives -1, the same as a missing
                // header. Zero and negative numbers parse and are returned as they are.
                if (int.TryParse(value, out int messageSize))
                {
                    return messageSize;
                }
            }

            return -1;
        }  
    }
}
