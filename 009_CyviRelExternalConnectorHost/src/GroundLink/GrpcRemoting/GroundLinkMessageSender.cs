/*
 * Sends RemotingMessageData over an IGrpcRemotingConnection. It can deflate the data first, and
 * when the peer advertises split-message support under a size limit, it cuts the data into indexed
 * chunks that GroundLinkMessageBuilder reassembles by request id. The constructor fixes the
 * effective MaxMessageSize from the caller's value and the connection's limit. SendMessage then
 * compresses and picks single or split sending; both paths honour an optional sendBy deadline.
 * Compression comes before the split decision, so chunk sizes apply to the compressed bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Remoting.Channels;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    public class GroundLinkMessageSender
    {
        public IGrpcRemotingConnection Connection { get; private set; }

        public int MaxMessageSize { get; private set; }

        public CompressionSettings CompressionSettings { get; private set; }

        private GroundLinkLogger logger = null;
        public GroundLinkMessageSender(IGrpcRemotingConnection connection, int maxMessageSize = -1, GroundLinkLogger logger = null, CompressionSettings compressionSettings = null)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            this.Connection = connection;
            this.MaxMessageSize = maxMessageSize;
            this.logger = logger;
            this.CompressionSettings = compressionSettings ?? new CompressionSettings();

            // Without split support a message must fit whole, so the caller's value is discarded
            // and the connection's limit, possibly -1, is used.
            if (!Connection.SupportsSplitMessages())
            {
                MaxMessageSize = Connection.MaxMessageSize;
            }
            else
            {
                // With split support the tighter limit wins. For example, a caller value of
                // 1000000 and a connection limit of 4194304 give 1000000. A connection without a
                // limit leaves the caller's value as given.
                if (Connection.HasMessageSizeLimit())
                {
                    if (maxMessageSize == -1)
                    {
                        MaxMessageSize = Connection.MaxMessageSize;
                    }
                    else
                    {
                        MaxMessageSize = Math.Min(maxMessageSize, Connection.MaxMessageSize);
                    }
                }
            }
        }

        public virtual bool SendMessage(RemotingMessageData msgData, DateTime? sendBy = null)
        {
            if (TimedOut(sendBy))
            {
                return false;
            }

            // All five conditions must hold. With the default minimum of 50000, a 50000-byte
            // stream is compressed and a 49999-byte one is not.
            if (CompressionSettings.AllowCompression && Connection.CanDecompressMessageData()  && 
                msgData.Stream != null && !msgData.IsDataCompressed && msgData.Stream.Length >= CompressionSettings.MinimumMessageSizeToCompress)
            {
                Compress(msgData);
            }

            // Split sending needs a finite limit, peer support and data to cut. Anything else goes
            // out as one message, which SendSingleMessage may still reject as too large.
            if (MaxMessageSize == -1 || !Connection.SupportsSplitMessages() || msgData.Stream == null)
            {
                return SendSingleMessage(msgData, sendBy);
            }
            else
            {
                return SendSplitMessages(msgData, sendBy);
            }
        }

        private bool SendSingleMessage(RemotingMessageData msgData, DateTime? sendBy = null)
        {
            var message = msgData.ToProtoBuf();
            int maxMessageSize = Connection.MaxMessageSize;

            int size = -1;
            if (maxMessageSize != -1)
            {
                size = message.CalculateSize();
                if (Connection.MaxMessageSize <= size)
                {
                    string errorMessage = string.Format(ErrorStrings.MessageSizeExceeded, size, maxMessageSize);
                    // A size equal to the connection limit already counts as exceeded. An
                    // oversized request throws locally. Any other type is replaced by an error
                    // response built from the original message id, and false is returned.
                    if (msgData.Type == RemotingMessageType.Request)
                    {
                        throw new Exception(errorMessage);
                    }
                    else
                    {
                        logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Message size exceeded. Returning exception. Request: {0}, Message Size: {1} bytes, Max Size: {2} bytes", msgData.RequestId, size, maxMessageSize);
                        Connection.SendMessage(RemotingMessageData.CreateErrorResponse(message.Id, errorMessage).ToProtoBuf());
                        return false;
                    }
                }
            }

            if (TimedOut(sendBy))
            {
                return false;
            }

            if (logger != null && logger.CanTrace(GroundLinkTraceLevel.Verbose, GroundLinkTraceCategory.GrpcMessageSize))
            {
                logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Sending {0} {1}. Size: {2} bytes", msgData.MessageTypeName, msgData.RequestId, size == -1 ? message.CalculateSize() : size);
            }

            Connection.SendMessage(message);
            return true;
        }

        private bool SendSplitMessages(RemotingMessageData msgData, DateTime? sendBy = null)
        {

            // Figure out how big of the buffer there is in the headers
            int headersSizeLimit = 100;
            var headersOnlyMessage = new RemotingMessageData(msgData.Headers, null);
            // A data-less copy's serialized size plus a 100-byte margin is reserved in every
            // chunk. For example, 400 bytes of headers reserve 500, so with MaxMessageSize 1000000
            // each chunk holds up to 999500 data bytes.
            int sizeOfHeaders = headersOnlyMessage.ToProtoBuf().CalculateSize() + headersSizeLimit;

            // Read from the original stream
            var origStream = msgData.Stream;


            // Can we really pull this off?
            if (MaxMessageSize != -1 && sizeOfHeaders > MaxMessageSize)
            {
                throw new Exception("Ground Link: gRPC max message size is too small for headers to be sent.");
            }

            int firstChunkMaxSize = MaxMessageSize - sizeOfHeaders;

            // One byte is read ahead each round so the loop knows, before sending a chunk, whether
            // another follows. That byte becomes the first byte of the next chunk.
            byte[] spareByte = new byte[1];
            byte[] buffer = new byte[firstChunkMaxSize];
            int partialIndex = 0;
            origStream.Position = 0;
            bool more = origStream.Read(spareByte, 0, 1) > 0;
            while (more)
            {
                buffer[0] = spareByte[0];

                int rcvd = origStream.Read(buffer, 1, firstChunkMaxSize - 1) + 1;

                more = origStream.Read(spareByte, 0, 1) > 0;

                RemotingMessageData partialMessageChunk;
                // When the whole stream fits in the first chunk, more is false and the chunk goes
                // out with full headers as an ordinary message.
                if (partialIndex == 0)
                {
                    partialMessageChunk = new RemotingMessageData(headersOnlyMessage.Headers, null);

                    if (more)
                    {
                        // This marks index 0 and advances the counter, so later chunks are
                        // numbered 1, 2 and so on. GroundLinkMessageBuilder appends each later
                        // chunk to the index 0 data and throws on an index out of sequence.
                        headersOnlyMessage.PartialIndex = partialIndex++;
                        logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Splitting {0} {1}. Base Message Size: {2} bytes", msgData.MessageTypeName, msgData.RequestId, sizeOfHeaders);
                    }
                }
                else
                {
                    partialMessageChunk = new RemotingMessageData(
                        new TransportHeaders(), null)
                    {
                        Type = headersOnlyMessage.Type,
                        RequestId = headersOnlyMessage.RequestId,
                        PartialIndex = partialIndex++
                    };
                    // The deadline is checked only between chunks, never before the first. On
                    // timeout, a data-less canceled chunk makes the receiver drop what it has
                    // collected for this request id.
                    if (TimedOut(sendBy))
                    {
                        logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Sending cancelation message for {0} {1} due to timeout.", msgData.MessageTypeName, msgData.RequestId);
                        partialMessageChunk.IsCanceled = true;
                        Connection.SendMessage(partialMessageChunk.ToProtoBuf());
                        return false;
                    }
                    // Example: 2500000 data bytes at 999500 per chunk go out as indexes 0, 1 and
                    // 2, carrying 999500, 999500 and 501000 bytes. Index 2 is flagged final.
                    if (!more)
                    {
                        partialMessageChunk.IsFinalPartial = true;
                    }
                }

                var messageChunk = partialMessageChunk.ToProtoBuf();
                // Only rcvd bytes are copied, so a short last chunk carries none of the bytes left
                // in the reused buffer.
                messageChunk.Data = Google.Protobuf.ByteString.CopyFrom(buffer, 0, rcvd);

                if (!partialMessageChunk.IsPartial)
                {
                    logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Sending {0} {1}. Size: {2} bytes", partialMessageChunk.MessageTypeName, partialMessageChunk.RequestId, sizeOfHeaders + rcvd);
                }
                else
                {
                    logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Sending partial {0} {1}. Index: {2}, Chunk Size: {3} bytes ", partialMessageChunk.MessageTypeName, partialMessageChunk.RequestId, partialMessageChunk.PartialIndex, rcvd);

                }

                Connection.SendMessage(messageChunk);

            }
            return true;
        }

        /// <summary>
        /// This is true only when a deadline was given and has passed. It is compared with
        /// DateTime.Now, so sendBy is expected in local time.
        /// </summary>
        private bool TimedOut(DateTime? sendBy)
        {
            return sendBy != null && sendBy < DateTime.Now;
        }

        /// <summary>
        /// The message data is replaced by a deflated copy and the original stream is disposed, so
        /// callers must not keep using the stream they passed in.
        /// </summary>
        private void Compress(RemotingMessageData msgData)
        {
            if (msgData.IsDataCompressed) { throw new InvalidOperationException("Data is already compressed."); }
            if (msgData.Stream == null) { throw new InvalidOperationException("There is no Data to compress."); }

            DateTime start = DateTime.Now;
            var ms = new MemoryStream();
            var dataStream = msgData.Stream;
            dataStream.Position = 0;
            // leaveOpen keeps ms usable after the deflate stream is disposed. Disposing it writes
            // the final compressed block before ms is measured and rewound.
            using (var compressionstream = new DeflateStream(ms, CompressionMode.Compress, true))
            {
                dataStream.CopyTo(compressionstream);
            }
            TimeSpan duration = DateTime.Now - start;
            // The ratio is compressed over original, rounded up: 100000 bytes compressed to 30000
            // logs 30%.
            logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Compressed Message Data {0} {1}. Original: {2} bytes, Compressed: {3} bytes, Ratio: {4}%, Time: {5}", msgData.MessageTypeName, msgData.RequestId, dataStream.Length, ms.Length, Math.Ceiling((float)ms.Length / (float)dataStream.Length * 100.0f), duration.TotalMilliseconds);

            ms.Position = 0;
            msgData.SetCompressed(ms);
            dataStream.Dispose();
        }
    }
}
