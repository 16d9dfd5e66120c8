using System;
using System.IO;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Serialization;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters.Binary;
using Google.Protobuf;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    /// <summary>
    /// Common data used to communicate between client and server.
    /// </summary>
    public class RemotingMessageData
    {

        /// <summary>
        /// Binary serializer for remoting forwarding and transport headers.
        /// </summary>
        private static BinaryFormatter Serializer
        {
            // Each access returns a new formatter, so the Binder set in DeserializeHeaders applies
            // to that one deserialization only.
            get { return new BinaryFormatter(); }
        }

        /// <summary>
        /// Restricts header deserialization to the types used in transport headers.
        /// </summary>
        private sealed class HeadersBinder : SerializationBinder
        {
            /// <summary>
            /// Header values on the receiving side must be one of these exact types, otherwise
            /// deserialization throws. A new header value type has to be added here before it can
            /// be read.
            /// </summary>
            private static readonly Type[] AllowedTypes =
            {
                typeof(TransportHeaders), typeof(ArrayList), typeof(DictionaryEntry), typeof(string),
                typeof(Hashtable), typeof(CaseInsensitiveComparer), typeof(CaseInsensitiveHashCodeProvider), typeof(CompareInfo),
                typeof(bool), typeof(int), typeof(long), typeof(TimeSpan), typeof(DateTime),
                typeof(RemotingMessageType), typeof(IPAddress)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // throwOnError is false, so an unknown type resolves to null and is rejected by
                // the same check. Contains uses equality, so derived types are not accepted.
                Type type = System.Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !AllowedTypes.Contains(type))
                    throw new SerializationException("Type not allowed in headers: " + typeName);
                return type;
            }
        }


        /// <summary>
        /// Message type.
        /// </summary>
        public RemotingMessageType Type
        {
            // A missing header, or one of another type, reads as Undefined.
            get { return GetHeaderOrDefault("groundlink-message-type", RemotingMessageType.Undefined); }
            set { Headers["groundlink-message-type"] = value; }
        }

        /// <summary>
        /// Get the message type as a human readable string.
        /// </summary>
        public string MessageTypeName
        {
            get
            {
                if (this.Type == RemotingMessageType.Request)
                    return "request";

                if (this.Type == RemotingMessageType.Response)
                    return "response";

                return "<undefined message type>";
            }
        }

        /// <summary>
        /// Id assigned to the request.
        /// </summary>
        public string RequestId
        {
            // "as string" turns a value of another type into null.
            get { return Headers["groundlink-request-id"] as string; }
            set { Headers["groundlink-request-id"] = value; }
        }

        /// <summary>
        /// Request method name.
        /// </summary>
        public string MethodName
        {
            get { return Headers["groundlink-method-name"] as string; }
            set { Headers["groundlink-method-name"] = value; }
        }

        /// <summary>
        /// Request uri, not set on responses.
        /// </summary>
        public string Uri
        {
            get { return Headers["__RequestUri"] as string; }
            set { Headers["__RequestUri"] = value; }
        }
        
        /// <summary>
        /// Id of the connection of the message.
        /// </summary>
        public string ConnectionId
        {
            get { return Headers["__ConnectionId"] as string; }
            set { Headers["__ConnectionId"] = value; }
        }

        /// <summary>
        /// As a request, specifies that the message must be executed in the MF thread asynchronously.
        /// </summary>
        public bool IsAsync
        {
            get { return GetHeaderOrDefault("groundlink-async", false); }
            set { Headers["groundlink-async"] = value; }
        }

        /// <summary>
        /// Is this an agent test message.
        /// </summary>
        public bool IsTestMessage
        {
            get { return GetHeaderOrDefault("groundlink-test", false); } 
            set { Headers["groundlink-test"] = value; }
        }

        /// <summary>
        /// Does response signify an error or exception.
        /// </summary>
        public bool IsErrorMessage
        {
            // Any string in groundlink-error marks the message as an error, even an empty one.
            get { return Error != null; }
        }

        /// <summary>
        /// Error or exception as string.
        /// </summary>
        public string Error
        {
            get { return Headers["groundlink-error"] as string; }
            set { Headers["groundlink-error"] = value; }
        }


        /// <summary>
        /// Specifies if the request or response data is part of a series of partial messages.
        /// </summary>
        public bool IsPartial
        {
            // An index of -1 (the default) means not split; 0 is the first part.
            get { return this.PartialIndex >= 0; }
        }

        /// <summary>
        /// Gets the partial message packet index.
        /// </summary>
        public int PartialIndex
        {
            get
            {
                return GetHeaderOrDefault("groundlink-split-message-index", -1);
            }
            set
            {
                Headers["groundlink-split-message-index"] = value;
            }
        }

        /// <summary>
        /// Is this the final message.
        /// </summary>
        public bool IsFinalPartial
        {
            get
            {
                return GetHeaderOrDefault("groundlink-split-message-terminator", false);
            }
            set
            {
                Headers["groundlink-split-message-terminator"] = value;
            }
        }

        /// <summary>
        /// Has the sending side cancelled sending messages.
        /// </summary>
        public bool IsCanceled
        {
            get
            {
                return GetHeaderOrDefault("groundlink-split-message-cancelled", false);
            }
            set
            {
                Headers["groundlink-split-message-cancelled"] = value;
            }
        }


        /// <summary>
        /// Timeout to use for this specific request.
        /// </summary>
        public TimeSpan? Timeout
        {
            // The TimeSpan is stored boxed. Setting null stores null, and reading returns null
            // when unset.
            get { return Headers["groundlink-timeout"] as TimeSpan?; }
            set { Headers["groundlink-timeout"] = value; }
        }

        /// <summary>
        /// Timestamp when the request was received.
        /// </summary>
        public DateTime? Received
        {
            get { return Headers["groundlink-message-received"] as DateTime?; }
            set { Headers["groundlink-message-received"] = value; }
        }

        /// <summary>
        /// Returns whether the data is compressed.
        /// </summary>
        public bool IsDataCompressed
        {
            get { return GetHeaderOrDefault("groundlink-compressed-data", false); }
            // The setter is private so only SetCompressed and SetDecompressed change the flag, and
            // always together with Stream.
            private set { Headers["groundlink-compressed-data"] = value; }
        }


        /// <summary>
        /// Remoting transport headers. Supplied by Remoting layer typically.
        /// </summary>
        public ITransportHeaders Headers { get; protected set; }

        /// <summary>
        /// Message data.
        /// </summary>
        public Stream Stream { get; protected set; }


        /// <summary>
        /// Creates an request object.
        /// </summary>
        /// <param name="uri">Requested uri, <see cref="RequestId"/>.</param>
        /// <param name="headers">Remoting transport headers.</param>
        /// <param name="stream">Message data.</param>
        /// <returns>Request message.</returns>
        public static RemotingMessageData CreateRequest(string uri, ITransportHeaders headers, Stream stream)
        {
            // An empty uri is also reported as ArgumentNullException.
            if (string.IsNullOrEmpty(uri))
                throw new ArgumentNullException(nameof(uri));

            if (headers == null)
                throw new ArgumentNullException(nameof(headers));

            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            // The initializer writes Type, RequestId and Uri into the supplied headers object
            // itself. The "N" format gives a 32-character hex id without hyphens.
            return new RemotingMessageData(headers, stream)
            {
                Type = RemotingMessageType.Request,
                RequestId = Guid.NewGuid().ToString("N"),
                Uri = uri
            };
        }

        /// <summary>
        /// Creates a response message. <see cref="RequestId"/>.
        /// </summary>
        /// <param name="requestId">id of the request.</param>
        /// <param name="headers">Remoting transport headers.</param>
        /// <param name="stream">Message data.</param>
        /// <returns>Response message.</returns>
        public static RemotingMessageData CreateResponse(string requestId, ITransportHeaders headers, Stream stream)
        {
            if (string.IsNullOrEmpty(requestId))
                throw new ArgumentNullException(nameof(requestId));

            if (headers == null)
                throw new ArgumentNullException(nameof(headers));

            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            return new RemotingMessageData(headers, stream)
            {
                Type = RemotingMessageType.Response,
                RequestId = requestId,
            };
        }

        /// <summary>
        /// Creates an error response message. <see cref="RequestId"/>. <see cref="Error"/>.
        /// </summary>
        /// <param name="requestId">id of the request.</param>
        /// <param name="errorMessage">Error message.</param>
        /// <returns>Response message.</returns>
        public static RemotingMessageData CreateErrorResponse(string requestId, string errorMessage)
        {
            if (string.IsNullOrEmpty(requestId))
                throw new ArgumentNullException(nameof(requestId));

            if (string.IsNullOrEmpty(errorMessage))
                throw new ArgumentNullException(nameof(errorMessage));

            // An error response has no stream; ToProtoBuf then sends no data.
            return new RemotingMessageData(new TransportHeaders(), null)
            {
                Type = RemotingMessageType.Response,
                RequestId = requestId,
                Error = errorMessage
            };
        }

        /// <summary>
        /// Creates a test message with 1024 bytes of random data. <see cref="IsTestMessage"/>.
        /// </summary>
        /// <param name="payloadSize">Specifies the size of the payload, or 0 for no payload.</param>
        /// <returns>Test message.</returns>
        public static RemotingMessageData CreateTestMessage(int payloadSize = 1024)
        {
            // A payloadSize of zero or less leaves Stream null. No RequestId is set, so one must
            // be assigned before ToProtoBuf.
            Stream data = null;

            if (payloadSize > 0)
            {
                var bytes = new byte[payloadSize];
                // Only the size of the payload matters; its bytes are not checked.
                new Random().NextBytes(bytes);
                data = new MemoryStream(bytes);
            }

            return new RemotingMessageData(new TransportHeaders(), data)
            {
                Type = RemotingMessageType.Request,
                IsTestMessage = true
            };
        }

        /// <summary>
        /// Creates new empty GroundLinkMessage to use with specific remoting message.
        /// </summary>
        public RemotingMessageData()
        {
            this.Headers = new TransportHeaders();
            this.Stream = new MemoryStream();
        }

        /// <summary>
        /// Create message for transport directly using remoting.
        /// </summary>
        /// <param name="headers">Headers for remoting</param>
        /// <param name="stream">Serialized data for remoting.</param>
        public RemotingMessageData(ITransportHeaders headers, Stream stream)
        {
            if (headers == null)
                throw new ArgumentNullException(nameof(headers));

            Headers = headers;
            Stream = stream;
        }


        /// <summary>
        /// Converts GRPC data to .NET remoting.
        /// </summary>
        /// <param name="message">Message to convert.</param>
        public RemotingMessageData(GroundLinkMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            // With no header bytes Headers stays null. ToProtoBuf always writes non-empty header
            // bytes.
            if (!message.Headers.IsEmpty)
            {
                Headers = DeserializeHeaders(message.Headers);
            }

            if (!message.Data.IsEmpty)
            {
                // The data is copied into a new stream rewound to 0 so readers start at the
                // beginning. Empty data leaves Stream null.
                Stream = new MemoryStream();
                message.Data.WriteTo(Stream);
                Stream.Position = 0;
            }

            // Only a remoting request/response contains request/response line in message.
            if (message.Id != null)
            {
                // Every type other than Request maps to Response.
                Type = message.Type == GroundLinkMessageType.Request ? RemotingMessageType.Request : RemotingMessageType.Response;
                RequestId = message.Id;
                Uri = message.Uri;
            }
        }


        /// <summary>
        /// Serializes the content into GRPC message for sending.
        /// </summary>
        /// <returns>Serialized message.</returns>
        public GroundLinkMessage ToProtoBuf()
        {
            // A message needs both a type and an id before it can be sent.
            if (Type == RemotingMessageType.Undefined)
                throw new InvalidOperationException("Message type not defined.");

            if (RequestId == null)
                throw new InvalidOperationException("Message id not defined.");

            var message = new GroundLinkMessage()
            {
                Id = RequestId,
                Headers = SerializeHeaders(this.Headers)
            };

            if (Stream != null && Stream.Length > 0)
            {
                if (Stream.CanSeek)
                {
                    // The stream is rewound so the whole payload is sent, because FromStream reads
                    // from the current position to the end.
                    Stream.Position = 0;
                }

                message.Data = ByteString.FromStream(Stream);
            }

            // Request message.
            if (Type == RemotingMessageType.Request)
            {
                message.Type = GroundLinkMessageType.Request;
                // Protobuf string fields reject null, so a missing Uri is sent as "".
                message.Uri = Uri ?? "";
            }

            // Response message.
            else if (Type == RemotingMessageType.Response)
            {
                message.Type = GroundLinkMessageType.Response;
            }

            return message;
        }

        /// <summary>
        /// Gets the completion deadline based on <see cref="Received"/> timestamp and <see cref="Timeout"/> value.
        /// </summary>
        /// <returns>Deadline or null, if not available.</returns>
        public DateTime? GetResponseDeadline()
        {
            // Example: received at 12:00:00 with a Timeout of 15 s gives a deadline of 12:00:15.
            // The result is null if either value is missing.
            return (Timeout.HasValue && Received.HasValue)
                ? Received.Value.Add(Timeout.Value)
                : (DateTime?)null;
        }

        /// <summary>
        /// Converts remoting headers from a byte structure (as transported through GRPC) to ITransportHeaders using Binary deserialization.
        /// </summary>
        /// <param name="headerData">Serialized headers.</param>
        /// <returns>Transport headers.</returns>
        public static ITransportHeaders DeserializeHeaders(ByteString headerData)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                headerData.WriteTo(stream);
                stream.Position = 0;

                BinaryFormatter formatter = Serializer;
                // The binder limits the types the stream may create to HeadersBinder.AllowedTypes.
                formatter.Binder = new HeadersBinder();
                return (ITransportHeaders)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Serializes headers using binary serialization.
        /// </summary>
        /// <param name="headers">Transport headers.</param>
        /// <returns>ByteString.</returns>
        public static ByteString SerializeHeaders(ITransportHeaders headers)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // No binder is used when writing, so any serializable value is written, but the
                // receiving side rejects types outside AllowedTypes.
                Serializer.Serialize(stream, headers);
                stream.Position = 0;

                return ByteString.FromStream(stream);
            }
        }

        /// <summary>
        /// Gets the specified header from the headers as the given type or default value.
        /// </summary>
        /// <typeparam name="T">Header value type.</typeparam>
        /// <param name="name">Header name.</param>
        /// <param name="defaultValue">Value returned if the header is missing or of another type.</param>
        /// <returns>Header value or default value.</returns>
        private T GetHeaderOrDefault<T>(string name, T defaultValue = default(T))
        {
            object value = Headers[name];

            // The type must match exactly. Example: PartialIndex stored as the string "3" reads as
            // -1.
            if (value != null && value is T)
            {
                return (T)value;
            }

            return defaultValue;
        }

        public void SetDecompressed(Stream decompressed)
        {
            // The state check runs before the null check and before the stream is replaced, so a
            // failed call leaves both Stream and the flag unchanged.
            if (!IsDataCompressed)
                throw new InvalidOperationException("Data is not compressed.");

            if (decompressed == null)
                throw new ArgumentNullException(nameof(decompressed));

            this.Stream = decompressed;
            this.IsDataCompressed = false;
        }

        public void SetCompressed(Stream compressed)
        {
            // A stream can be marked compressed only once until SetDecompressed clears the flag.
            if (IsDataCompressed)
                throw new InvalidOperationException("Data is already compressed.");

            if (compressed == null)
                throw new ArgumentNullException(nameof(compressed));

            this.Stream = compressed;
            this.IsDataCompressed = true;
        }
    }
}
