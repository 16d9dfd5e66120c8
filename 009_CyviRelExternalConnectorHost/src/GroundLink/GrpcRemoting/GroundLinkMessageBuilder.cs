using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    /// <summary>
    /// A utility class for building massage from a stream of GroundLink messages. This class handles reconstructing 
    /// messages that exceed the size limit on total GroundLink messages sizes and handles compression/decompression of message data.
    /// </summary>
    public class GroundLinkMessageBuilder
    {
        /// <summary>
        /// This counts only split messages that are still being rebuilt. It excludes messages that
        /// were completed or canceled.
        /// </summary>
        public int PendingMessages { get { return partialsByRequestId.Count; } }

        public GroundLinkLogger Logger { get; }

        /// <summary>
        /// Keyed by request ID, this holds the accumulating message from index 0 onward. It also
        /// serves as the lock object for every member that touches pending state.
        /// </summary>
        private readonly Dictionary<string, RemotingMessageData> partialsByRequestId = new Dictionary<string, RemotingMessageData>();
        /// <summary>
        /// The logger may be null. Every trace call is null-guarded.
        /// </summary>
        public GroundLinkMessageBuilder(GroundLinkLogger logger = null)
        {
            this.Logger = logger;
        }

        /// <summary>
        /// Removes any intermediate state for pending messages being built.
        /// </summary>
        public void Reset()
        {
            // Each pending stream is disposed before the map is cleared, so no buffers stay
            // referenced.
            lock (partialsByRequestId)
            {
                if (partialsByRequestId.Count > 0)
                {
                    Logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Clearing {0} partially built message(s).", partialsByRequestId.Count);
                }
                foreach (var kvp in partialsByRequestId)
                {
                    kvp.Value.Stream.Dispose();
                }
                partialsByRequestId.Clear();
            }
        }

        /// <summary>
        /// Test whether the message builder has an incomplete message for the give request.
        /// </summary>
        /// <param name="requestId">The request's ID</param>
        public bool IsPending(string requestId)
        {
            lock (partialsByRequestId)
            {
                return this.partialsByRequestId.ContainsKey(requestId);
            }
        }

        /// <summary>
        /// Removes the incomplete state of a message being built for the given request.
        /// </summary>
        /// <param name="requestId">The request's ID</param>
        public bool ClearPending(string requestId)
        {
            lock (partialsByRequestId)
            {
                // The stream is disposed before the entry is removed. The result reports whether
                // an entry existed.
                if (partialsByRequestId.TryGetValue(requestId, out RemotingMessageData partialData))
                {
                    partialData.Stream.Dispose();
                }
                return this.partialsByRequestId.Remove(requestId);
            }
        }


        /// <summary>
        /// This method handles receiving messages and reconstructing them, including handling partial messages. Completed messages are returned immediately via the out parameter and this method returns true.
        /// If a message is incomplete then it will be saved and this method returns false, with the out parameter being null. 
        /// </summary>
        public bool ProcessMessageReceived(GroundLinkMessage message, out RemotingMessageData msgData)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            // The wrapper is built before classification so that the test, error and partial flags
            // can be read from the message headers.
            var receivedData = new RemotingMessageData(message);

            receivedData.Received = DateTime.Now;

            // Is this a test message?

            if (receivedData.IsTestMessage)
            {
                // This message is just to test things are functional.

                msgData = null;
                // A test message only checks that the link works. It is consumed here and never
                // surfaced to the caller.
                return false;
            }
            else if (!receivedData.IsPartial || receivedData.IsErrorMessage)
            {
                // We have some data to convert to a stream.

                // Can we handle the entire buffer at once?
                if (CanTrace(GroundLinkTraceLevel.Verbose, GroundLinkTraceCategory.GrpcMessageSize))
                {
                    // An error message counts as complete even when it carries the partial flag,
                    // so it is never buffered.
                    Logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Received complete {0} {1}. Size: {2} bytes", receivedData.MessageTypeName, receivedData.RequestId, message.CalculateSize());
                }
                // Decompression happens only once the whole payload is present, because the sender
                // compresses before splitting.
                if (receivedData.IsDataCompressed)
                {
                    Decompress(receivedData);
                }
                msgData = receivedData;
                return true;
            }
            else
            {
                // This is a partial - we need to either roll it into our current message or start a new one.
                if (CanTrace(GroundLinkTraceLevel.Verbose, GroundLinkTraceCategory.GrpcMessageSize) && !receivedData.IsCanceled)
                {
                    // Cancel notices carry no data and are not traced as received partials.
                    Logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Received partial {0} {1}. Index: {2}, Size: {3} bytes", receivedData.MessageTypeName, receivedData.RequestId, receivedData.PartialIndex, message.CalculateSize());
                }

                if (ProcessPartial(receivedData, out RemotingMessageData partialMsgData))
                {
                    if (CanTrace(GroundLinkTraceLevel.Verbose, GroundLinkTraceCategory.GrpcMessageSize))
                    {
                        Logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Rebuilt {0} {1}. Data Size: {2} bytes", receivedData.MessageTypeName, receivedData.RequestId, partialMsgData.Stream.Length);
                    }
                    // The rebuilt stream holds compressed bytes from all chunks. It can only be
                    // inflated as a whole, after the final chunk has arrived.
                    if (partialMsgData.IsDataCompressed)
                    {
                        Decompress(partialMsgData);
                    }
                    msgData = partialMsgData;
                    return true;
                }

            }
            // This path is reached only for a partial that is not yet final or was canceled.
            msgData = null;
            return false;
        }

        /// <summary>
        /// The message state moves through index 0, then 1, 2 and so on, and ends at the chunk
        /// flagged final. A cancel notice for the request drops its pending entry.
        /// </summary>
        private bool ProcessPartial(RemotingMessageData partialData, out RemotingMessageData rebuiltData)
        {
            lock (partialsByRequestId)
            {
                if (partialData.IsCanceled)
                {
                    Logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Canceled rebuild {0} {1}.", partialData.MessageTypeName, partialData.RequestId);
                    partialsByRequestId.Remove(partialData.RequestId);
                    rebuiltData = null;
                    return false;
                }
                else
                {
                    // Index 0 starts a new message and becomes the accumulator itself.
                    // Dictionary.Add throws if the request ID is already pending.
                    if (partialData.PartialIndex == 0)
                    {
                        rebuiltData = partialData;
                        this.partialsByRequestId.Add(partialData.RequestId, partialData);

                        // Moving to the end makes later chunks append instead of overwriting.
                        rebuiltData.Stream.Position = rebuiltData.Stream.Length;
                    }
                    else
                    {
                        // The indexer throws KeyNotFoundException when no index 0 was seen for
                        // this request.
                        rebuiltData = this.partialsByRequestId[partialData.RequestId];
                        // The expected index is advanced first and then compared. For example, a
                        // stored 1 becomes 2, and only an incoming chunk with index 2 is accepted.
                        rebuiltData.PartialIndex++;
                        if (partialData.PartialIndex != rebuiltData.PartialIndex)
                        {
                            throw new InvalidDataException("Message out of order. " + string.Format("Expected: {0}, Actual: {1}", rebuiltData.PartialIndex, partialData.PartialIndex));
                        }
                        partialData.Stream.CopyTo(rebuiltData.Stream);

                        // Copied the partial into the final. Just dispose of the partial.

                        partialData.Stream.Dispose();
                    }

                    // A message sent as index 0 with the final flag completes right away, without
                    // any appended chunks.
                    if (partialData.IsFinalPartial)
                    {
                        // The stream is rewound so the consumer reads the rebuilt payload from the
                        // start.
                        rebuiltData.Stream.Position = 0;
                        this.partialsByRequestId.Remove(rebuiltData.RequestId);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Trace formatting is skipped when there is no logger, because the size arguments must be
        /// computed.
        /// </summary>
        private bool CanTrace(GroundLinkTraceLevel level = GroundLinkTraceLevel.Verbose, GroundLinkTraceCategory category = GroundLinkTraceCategory.GrpcMessageSize)
        {
            return Logger?.CanTrace(GroundLinkTraceLevel.Verbose, GroundLinkTraceCategory.GrpcMessageSize) ?? false;
        }

        /// <summary>
        /// Replaces the message data in the RemotingMessageData with a new one that is a decompressed version of the original.
        /// </summary>
        private void Decompress(RemotingMessageData msgData)
        {
            if (!msgData.IsDataCompressed) { throw new InvalidOperationException("Data is not compressed."); }

            DateTime start = DateTime.Now;
            var ms = new MemoryStream();
            var dataStream = msgData.Stream;
            // Reading starts from the start of the compressed data, whatever position appending
            // left it at.
            dataStream.Position = 0;
            // leaveOpen keeps the compressed stream usable, so its length can be traced before it
            // is disposed below.
            using (var decompressionstream = new DeflateStream(dataStream, CompressionMode.Decompress, true))
            {
                decompressionstream.CopyTo(ms);
            }
            TimeSpan duration = DateTime.Now - start;
            // The ratio is compressed size over original size. For example, 20,000 of 100,000
            // bytes traces as 20%.
            Logger?.TraceVerbose(GroundLinkTraceCategory.GrpcMessageSize, "Decompressed Message Data {0} {1}. Original: {2} bytes, Compressed: {3} bytes, Ratio: {4}%, Time: {5}", msgData.MessageTypeName, msgData.RequestId, ms.Length, dataStream.Length, Math.Ceiling((float)dataStream.Length / (float)ms.Length * 100.0f), duration.TotalMilliseconds);

            // The new stream is rewound before it replaces the old one, so readers start at byte
            // 0.
            ms.Position = 0;
            msgData.SetDecompressed(ms);
            // The compressed stream is disposed only after the message points at the decompressed
            // copy.
            dataStream.Dispose();
        }


    }
}
