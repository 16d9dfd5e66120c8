using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CyviRel.IntermediateReplication
{
    /// <summary>
    /// The file log of a package (Ready.ebin): for each packed file, in packing order, its name, size and MD5 hash.
    /// The log is encrypted; each record is preceded by true, and false ends the log.
    /// </summary>
    internal abstract class LogFileBase : IDisposable
    {
        private readonly BinaryWriter writer;
        private readonly List<FileRecord> records = new List<FileRecord>();

        /// <summary>
        /// One packed file.
        /// </summary>
        public sealed class FileRecord
        {
            private readonly byte[] hash;

            private FileRecord(string name, long size, byte[] hash)
            {
                Name = name;
                Size = size;
                this.hash = hash;
            }

            public string Name { get; }

            public long Size { get; }

            /// <summary>
            /// Records a file whose hash has been computed in full.
            /// </summary>
            public static FileRecord Create(string name, long size, MD5 md5) => new FileRecord(name, size, md5.Hash);

            public bool IsValid(byte[] computedHash) => hash.SequenceEqual(computedHash);

            internal void WriteTo(BinaryWriter writer)
            {
                writer.Write(true);
                writer.Write(Name);
                writer.Write(Size);
                writer.Write(hash.Length);
                writer.Write(hash);
            }

            internal static FileRecord ReadFrom(BinaryReader reader)
            {
                return reader.ReadBoolean() ? new FileRecord(reader.ReadString(), reader.ReadInt64(), reader.ReadBytes(reader.ReadInt32())) : null;
            }
        }

        /// <summary>
        /// Creates a new log (create) or reads a whole existing one.
        /// </summary>
        protected LogFileBase(string path, SymmetricAlgorithm alg, bool create)
        {
            if (create)
            {
                writer = new BinaryWriter(new CryptoStream(new FileStream(path, FileMode.Create, FileAccess.Write), alg.CreateEncryptor(), CryptoStreamMode.Write), Encoding.UTF8);
                return;
            }

            using (var reader = new BinaryReader(new CryptoStream(new FileStream(path, FileMode.Open, FileAccess.Read), alg.CreateDecryptor(), CryptoStreamMode.Read), Encoding.UTF8))
            {
                for (var record = FileRecord.ReadFrom(reader); record != null; record = FileRecord.ReadFrom(reader))
                    records.Add(record);
            }
        }

        public void RecordFile(FileRecord record)
        {
            record.WriteTo(writer);
        }

        public IEnumerable<FileRecord> ReadFiles() => records;

        public virtual void Dispose()
        {
            if (writer == null)
                return;
            writer.Write(false);
            writer.Dispose();
        }
    }
}
