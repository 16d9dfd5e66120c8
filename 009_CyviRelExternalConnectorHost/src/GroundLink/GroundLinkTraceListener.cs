using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// Size-capped file trace listener: rotates the active file into dated, numbered archives and
    /// prunes archives when the total size exceeds the limit.
    /// </summary>
    public class GroundLinkTraceListener : TraceListener
    {

        public GroundLinkTraceListener(string filePath, int maxTraceSizeInMegabytes, string name = null, bool debugging = false)
            : base(name)
        {
            if (String.IsNullOrWhiteSpace(filePath))
                throw new ArgumentNullException("filePath");

            this.filePath = Path.GetFullPath(filePath);
            // The 1024L keeps the product in long; for example 500 MB gives 524288000 bytes
            // without int overflow.
            this.maxTotalTraceFileSizeInBytes = maxTraceSizeInMegabytes * 1024L * 1024;

            if (debugging)
            {
                // Debugging mode shrinks both limits by 1024, for example 500 MB total becomes 500
                // KB and the 10 MB per-file cap becomes 10 KB, so rotation and pruning happen
                // quickly.
                this.maxTotalTraceFileSizeInBytes /= 1024;
                this.maxFileSizeInBytes /= 1024;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // The writer is closed first so no write can reach the file while the
                        // background deletion is stopped.
                        Close();

                        stopToken?.Cancel();

                        // The deletion task is awaited before the token source is disposed, so it
                        // never checks a disposed token.
                        if (deleteArchivedTraceFilesTask != null)
                            Task.WaitAll(deleteArchivedTraceFilesTask);

                        stopToken?.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);

                    // Set in finally so a failure during cleanup still prevents a second dispose.
                    disposed = true;
                }
            }
        }

        public override void Close()
        {
            lock (writerSync)
            {
                CloseCurrentWriter();
                // From here on CreateWriter returns false, so later writes are dropped and the
                // file is not reopened.
                disposedWriter = true;   //finish
            }
        }

        public override void Flush()
        {
            if (EnsureWriter())
            {
                try
                {
                    writer.Flush();
                }
                catch (ObjectDisposedException)
                {
                    //swallow
                }
            }
        }

        public override void Write(string message)
        {
            if (EnsureWriter())
            {
                // Indentation is written before the message text, so it belongs to the start of
                // the line.
                if (NeedIndent)
                    WriteIndent();

                try
                {
                    writer.Write(message);
                }
                catch (ObjectDisposedException)
                {
                    //swallow
                }
                catch (Exception)
                {
                    // The next EnsureWriter sees this flag and recreates the writer on a fresh
                    // file.
                    invalidateCurrentWriter = true;
                }
            }
        }

        public override void WriteLine(string message)
        {
            if (EnsureWriter())
            {
                if (NeedIndent)
                    WriteIndent();

                try
                {
                    writer.WriteLine(message);
                    // The next write starts a new line and gets the indent first.
                    NeedIndent = true;
                }
                catch (ObjectDisposedException)
                {
                    //swallow
                }
                catch (Exception)
                {
                    invalidateCurrentWriter = true;
                }
            }
        }

        #region private

        private static Encoding GetEncodingWithFallback(Encoding encoding)
        {
            // Clone the encoding object and change its fall back mode 
            var newEncoding = (Encoding) encoding.Clone();

            // Characters the encoding cannot represent are replaced rather than throwing, so one
            // bad string cannot break a write.
            newEncoding.EncoderFallback = EncoderFallback.ReplacementFallback;
            newEncoding.DecoderFallback = DecoderFallback.ReplacementFallback;

            return newEncoding;
        }

        private bool ShallChangeLogFile(long fileSize)
        {
            // While rotation is paused after a failure, the file keeps growing past the per-file
            // cap.
            return !skipFileRotation && fileSize > maxFileSizeInBytes;
        }

        /// <summary>
        /// Expectation : file names have the pattern name_date_runningnumber.extension  
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static int ParseRunningNumber(string fileName)
        {
            if (String.IsNullOrWhiteSpace(fileName))
                throw new ArgumentException("fileName");

            var name = Path.GetFileNameWithoutExtension(fileName);

            var parts = name.Split(new[] { '_' } );

            // At least three underscore-separated parts are required; a base name that itself
            // contains an underscore yields more parts and is accepted.
            if (parts.Length < 3)
                throw new ArgumentException("fileName");
            
            var lastUnderscore = name.LastIndexOf('_');

            // Takes the text after the last underscore; for example "trace_20240101_3" yields 3,
            // and non-numeric text throws FormatException.
            return int.Parse(name.Substring(lastUnderscore + 1));
        }

        /// <returns>
        /// <b>true</b> if the <see cref="writer"/> has been successfully created or recreated, otherwise <b>false</b>.
        /// </returns>
        private bool CreateWriter(bool forceClose)
        {
            lock (writerSync)
            {
                if (disposedWriter)
                    return false;

                if (writer != null)
                {
                    if (forceClose)
                    {
                        CloseCurrentWriter();
                    }
                    else
                    {
                        return true;
                    }
                }

                // At this point any previous writer must have been closed.
                if (writer != null)
                    throw new ApplicationException("The writer must be null.");

                if (filePath == null)
                    return false;

                //size check
                if (File.Exists(filePath))
                {
                    var info = new FileInfo(filePath);
                    
                    if (ShallChangeLogFile(info.Length))
                    {
                        // The file is rotated before pruning, so the size check in pruning already
                        // counts the new archive.
                        TryRotateLogFile();

                        DeleteArchivedAppLogFilesIfNeeded();
                    }
                }

                var encoding = GetEncodingWithFallback(new System.Text.UTF8Encoding(false));

                var creationSucceded = false;

                Exception creationException = null;

                //if the same log already exists from a previous run, a IOException will be thrown !
                //so retry to create writer on a new file (change filename)
                for (int retry = 0; retry < 2 ; retry++)
                {
                    try
                    {
                        writer = new StreamWriter(filePath, true, encoding, 4096);
                        creationSucceded = true;
                        break;
                    }
                    catch (IOException pE)
                    {
                        //try to backup before prefixing
                        TryRotateLogFile(false);

                        // If this is an IO exception then lets try to change the file name and attempt again.
                        var fileNameOnly = Path.GetFileName(filePath);
                        // The old random prefix is removed first so prefixes never stack across
                        // retries.
                        fileNameOnly = DropPrefixFromTraceFileName(fileNameOnly);

                        // The prefix is a 32-character lowercase hex GUID followed by "-", which
                        // DropPrefixFromTraceFileName later strips.
                        fileNameOnly = Guid.NewGuid().ToString("D").Replace("-", String.Empty).ToLower() + "-" + fileNameOnly;
                        
                        var directory = Path.GetDirectoryName(filePath);
                        this.filePath = Path.Combine(directory, fileNameOnly);

                        creationException = pE;
                    }
                    catch (Exception pE)
                    {
                        creationException = pE;
                        break;
                    }
                }

                //avoid endless loop with unavailable file
                if (!creationSucceded)
                {
                    // A null path makes every later CreateWriter return false, so tracing stops
                    // instead of retrying on each write.
                    filePath = null;

                    var message = String.Format("Ground Link trace logging stopped because of an error. " +
                                                "The application continues to operate normally.\n\nError message: \"{0}\"" +
                                                "\n\nError stack:\n{1}", creationException.Message, creationException.StackTrace);

                    EventLog.WriteEntry("M-Files Ground Link", message, EventLogEntryType.Warning);

                    //swallow  : file system errors need to be solved outside the GroundLink process
                }

                return creationSucceded;
            }
        }

        private static string DropPrefixFromTraceFileName(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename))
                return filename;

            // Everything up to the first '-' is dropped, so a base name that itself contains '-'
            // loses part of its name as well.
            var prefixEnds = filename.IndexOf('-');
            if (prefixEnds != -1)
                return filename.Substring(prefixEnds + 1);

            return filename;
        }

        private void TryRotateLogFile(bool pauseRotationOnFailure = true)
        {
            try
            {
                var dir = Path.GetDirectoryName(filePath);

                //append date to original filename 
                //note that the current file being written (without an extension) may already contain a date,
                //because in some cases the first log wasn't moved out of the way
                var logTime = DateTime.UtcNow.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                // The current file name is used without its extension, so archives look like
                // name_yyyyMMdd_N.ext.
                var filenameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
                var extension = Path.GetExtension(filePath);
                var archivedFileName = filenameWithoutExtension + "_" + logTime;

                // The wildcard also matches names with longer suffixes; such a name makes
                // ParseRunningNumber throw, which lands in the catch below.
                var filesSameName = Directory.GetFiles(dir, archivedFileName + "*", SearchOption.TopDirectoryOnly).ToList();

                filesSameName.Sort((f1, f2) =>
                {
                    var n1 = ParseRunningNumber(f1);
                    var n2 = ParseRunningNumber(f2);
                    return n1.CompareTo(n2);
                });

                var lastFilename = filesSameName.LastOrDefault();

                // The next number follows the highest existing one for today, starting at 0.
                int runningNumber = String.IsNullOrEmpty(lastFilename) ? 0 : ParseRunningNumber(lastFilename) + 1;

                string targetName = $"{archivedFileName}_{runningNumber}{extension}";

                //move old log
                File.Move(filePath, Path.Combine(dir, targetName));
            }
            catch (Exception pE)
            {
                var message = String.Format("Ground Link logging couldn't switch to a new trace log file and continues to record to the current file. " +
                                            "The issue can cause the system to run out of disk space.\n\nError message: \"{0}\"" +
                                            "\n\nError stack:\n{1}", pE.Message, pE.StackTrace);

                EventLog.WriteEntry("M-Files Ground Link", message, EventLogEntryType.Warning);

                // A failure during normal rotation pauses rotation for one hour so the move is not
                // retried on every write.
                if (pauseRotationOnFailure)
                {
                    skipFileRotation = true;

                    Task
                        .Delay(TimeSpan.FromHours(1))
                        .ContinueWith(t => skipFileRotation = false);
                }
            }
        }

        private void DeleteArchivedAppLogFilesIfNeeded()
        {
            if (string.IsNullOrEmpty(filePath))
                return;

            // A non-null token means a deletion is still running, so no second one is started.
            if (stopToken != null)
                return;

            deleteArchivedTraceFilesTask = null;

            //start from scratch before any log file rotation : 
            // (note that already existing archived log may already be bigger than the limit, so 
            //  we can't only check after an actual log file rotation)
            var currentFilename = Path.GetFileNameWithoutExtension(filePath);
            //remove 'guid-' prefix from filename
            currentFilename = DropPrefixFromTraceFileName(currentFilename);

            var logUnitDir = new DirectoryInfo(Path.GetDirectoryName(filePath));
            long totalTraceFilesSize = 0;

            //calculate used size
            // Only the listener's own files count: "[guid-]name.ext" and their archives "[guid-]name_yyyyMMdd_N.ext",
            // in any letter casing; other files whose names contain the base name are left alone.
            var ownFileName = new Regex("^([0-9a-f]{32}-)?" + Regex.Escape(currentFilename) + @"(_\d{8}_\d+)*" + Regex.Escape(Path.GetExtension(filePath)) + "$", RegexOptions.IgnoreCase);
            var traceFilesWithSameBaseName = logUnitDir.GetFiles("*" + currentFilename + "*", SearchOption.TopDirectoryOnly).Where(f => ownFileName.IsMatch(f.Name)).ToList();
            // The total includes the active file, its prefixed variants and their archives.
            traceFilesWithSameBaseName.ForEach(f => totalTraceFilesSize += f.Length);

            if (maxTotalTraceFileSizeInBytes < totalTraceFilesSize)
            {
                //little more space : the size we need to remove should lead under the limit,
                //to avoid looping deletion when next trace file exceeds the limit
                long needToDeleteBytes = Convert.ToInt64(totalTraceFilesSize - maxTotalTraceFileSizeInBytes + maxFileSizeInBytes);

                // The file renaming when rotating trace log files could have lead to same log files with different name start
                // (typically with mixed PC letter casing), but those differences don't exist on some file systems.
                // So we have to protect as much as possible against deletion of the current log file that must not be deleted !
                var traceFilesToDelete = traceFilesWithSameBaseName.Where(f => string.Compare(f.FullName, filePath, StringComparison.InvariantCulture) != 0).ToList();

                stopToken = new CancellationTokenSource();
                // The continuation clears the token, which allows the next pruning run.
                deleteArchivedTraceFilesTask = Task.Run(() => DeleteArchivedAppLogFiles(needToDeleteBytes, traceFilesToDelete, stopToken.Token), stopToken.Token).ContinueWith(
                    t =>
                    {
                        stopToken.Dispose();
                        stopToken = null;
                    });
            }
        }

        /// <summary>
        /// Delete old log files, to get down under limits.
        /// </summary>
        /// <param name="needToDeleteBytes">Cumuled size to delete.</param>
        /// <param name="archivedTraceFiles">List of archived trace log files.</param>
        /// <param name="stopToken">Token that stops the deletion.</param>
        private static void DeleteArchivedAppLogFiles(long needToDeleteBytes, IEnumerable<FileInfo> archivedTraceFiles, CancellationToken stopToken)
        {
            var sortedFiles = new List<FileInfo>(archivedTraceFiles);

            // sort by older first
            sortedFiles.Sort((f1, f2) => f1.LastWriteTimeUtc.CompareTo(f2.LastWriteTimeUtc));

            long deleteDone = 0L;

            foreach (var file in sortedFiles)
            {
                if (stopToken.IsCancellationRequested)
                    return;

                try
                {
                    File.Delete(file.FullName);
                    // Only files that were actually deleted count toward the target.
                    deleteDone += file.Length;
                }
                catch (Exception)
                {
                    //swallow
                }

                // Deletion stops as soon as the target is reached, so newer archives are kept.
                if (deleteDone >= needToDeleteBytes)
                {
                    //let the job for next unit traces
                    break;
                }
            }
        }

        private bool EnsureWriter()
        {
            bool ok = true;

            if (writer == null)
            {
                ok = CreateWriter(false);
            }
            else if (invalidateCurrentWriter || ShallChangeLogFile(writer.BaseStream.Length))
            {
                ok = CreateWriter(true);
            }

            return ok;
        }

        private void CloseCurrentWriter()
        {
            writer?.Flush();
            writer?.Close();

            writer = null;
        }

        //_______________________________________________
        //Initialization: is automatically done in CreateWriter() if writer is null
        private long maxTotalTraceFileSizeInBytes;
        /// <summary>
        /// The per-file cap is 10 MB, or 10 KB when debugging is on.
        /// </summary>
        private long maxFileSizeInBytes = 10 * 1024 * 1024;
        private StreamWriter writer;
        private string filePath;
        private object writerSync = new object();
        private bool disposedWriter = false;
        private bool disposed;

        //_______________________________________________
        //state
        private bool invalidateCurrentWriter;
        private Task deleteArchivedTraceFilesTask;
        private CancellationTokenSource stopToken;

        /// <summary>
        /// Tells if we disable file content rotation after one file operation has failed.
        /// </summary>
        private bool skipFileRotation = false;

        #endregion private
    }
}
