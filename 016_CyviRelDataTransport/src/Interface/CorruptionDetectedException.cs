using System;

// ReSharper disable CheckNamespace
namespace CyviRel.DataTransport.Interface
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Exception thrown when the transport provider encounters some corruption during the upload or fetch process.
    /// </summary>
    [System.Serializable]
    public class CorruptionDetectedException : Exception
    {
        /// <summary>
        /// The file that was corrupted.
        /// </summary>
        public string Identifier { get; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="identifier">The file with the corruption.</param>
        /// <param name="message">Any extra information on the corruption.</param>
        public CorruptionDetectedException(string identifier, string message) : base(message) { Identifier = identifier; }

        /// <summary>
        /// Constructor will full information.
        /// </summary>
        /// <param name="identifier">The file with the corruption.</param>
        /// <param name="message">Extra informataion on the corruption.</param>
        /// <param name="innerException">The exception that might exist.</param>
        public CorruptionDetectedException(string identifier, string message, Exception innerException) : base(message, innerException) { Identifier = identifier; }
    }
}
