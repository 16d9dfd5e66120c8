using System;
using System.Collections.Generic;
using CyviRel.DataTransport.Interface;

namespace CyviRel.IntermediateReplication
{
    /// <summary>
    /// Files of a package that are missing, locally or in the transport; a kind of corruption that is repaired by
    /// transferring the files again.
    /// </summary>
    [Serializable]
    public class FilesMissingException : CorruptionDetectedException
    {
        public IReadOnlyList<string> MissingFiles { get; }

        public FilesMissingException(string message, IReadOnlyList<string> missingFiles) : this(message, missingFiles, null) { }

        public FilesMissingException(string message, IReadOnlyList<string> missingFiles, Exception innerException)
            : base(string.Join(", ", missingFiles), message, innerException)
        {
            MissingFiles = missingFiles;
        }
    }
}
