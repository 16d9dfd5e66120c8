// A stream that joins several others into one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using CommonRoutines;
using Microsoft.Win32.SafeHandles;
using CyviRel.Common;
using CyviRel.DataTransport.Interface;
using CyviRel.ReplicationTransport.StreamSplitter;
using CyviRel.Win32Api.IO;
using NLog;
using static CyviRel.ReplicationTransport.StreamSplitter.StreamHelper;

namespace StreamSplitter
{
  /// <summary>
  /// Допустимо проверить записанные файлы на предмет наличия ошибок сразу за один проход, не разбирая поток целиком.
  /// Требуется точно синхронизировать размеры файлов шифрования на обоих сторонах.
  /// </summary>
  public class JoinStream : Stream
  {
    /// <summary>
    /// Maximum retry attempts for operations with files.
    /// </summary>
    private const uint MaxFileOperationRetryAttempts = 5;
    /// <summary>
    /// StreamFragment is a mutable struct kept in a non-readonly field. Calls such as
    /// fragment.Close() update the field itself, while a copy (a local or an argument) shares the
    /// InputStream reference but keeps its own IsClosed flag.
    /// </summary>
    private StreamFragment fragment;
    private string fileTemplate;
    private long totalBytesRead;
    private Logger logger;
    private bool corruptionChecked;

    /// <summary>
    /// Structure containing data about single stream fragment.
    /// </summary>
    private struct StreamFragment : IDisposable
    {
      private const int MaxOpenAttempts = 5;

      public bool IsClosed { get; private set; }

      public MD5Stream InputStream { get; }

      public NativeFileInfo File { get; }

      public long FileSize { get; }

      public string FileTemplate { get; }

      public int Index { get; }

      /// <summary>
      /// Opens the fist fragment in series.
      /// </summary>
      /// <param name="fileTemplate">The file template.</param>
      /// <returns>Opened fragment.</returns>
      /// <exception cref="Exception">If unable to opent he file.</exception>
      public static StreamFragment OpenFirst(string fileTemplate)
      {
        if (TryOpenWithRetry(fileTemplate, 0, out var fragment))
          return fragment;

        throw new Exception($"Unable to open first stream fragment {GetFragmentFileName(fileTemplate, 0)}");
      }

      /// <summary>
      /// Re-opens the current fragement.
      /// </summary>
      /// <returns>The newly opened fragment.</returns>
      /// <exception cref="Exception">If unable to opent he file.</exception>
      public StreamFragment ReOpen()
      {
        if (TryOpenWithRetry(FileTemplate, Index, out var fragment))
          return fragment;

        throw new Exception($"Unable to re-open stream fragment {GetCurrentFileName()}");
      }

      /// <summary>
      /// Attempts to open the next fragment in series.
      /// </summary>
      /// <param name="fragment">The fragment.</param>
      /// <returns><c>true</c> when the next file was successfully opened, <c>false</c> otherwise.</returns>
      /// <exception cref="Exception">If unable to open the file and <see cref="File.Exists(string)" /> returned <c>true</c>.</exception>
      public bool TryOpenNext(out StreamFragment fragment)
      {
        try
        {
          return TryOpenWithRetry(FileTemplate, Index + 1, out fragment);
        }
        catch (Exception ex)
        {
          throw new Exception($"Unable to move to the next fragment {GetFragmentFileName(FileTemplate, Index + 1)}", ex);
        }
      }

      /// <summary>
      /// Tries to open the next file in sequence with retries.
      /// </summary>
      /// <param name="fileTemplate">The file template.</param>
      /// <param name="index">The fragment index.</param>
      /// <param name="fragment">The fragment.</param>
      /// <returns><c>true</c> when the next file was successfully opened, <c>false</c> otherwise.</returns>
      /// <exception cref="Exception">If unable to open the file.</exception>
      private static bool TryOpenWithRetry(string fileTemplate, int index, out StreamFragment fragment)
      {
        // Up to MaxOpenAttempts tries, 50 ms apart. A missing file is retried like an error, so
        // reaching the end of the series costs five attempts and about 250 ms before false is
        // returned. Exceptions are swallowed on the first four attempts and rethrown on the fifth.
        const int attemptInterval = 50;
        const int timesToStartThrowing = MaxOpenAttempts;

        var attempt = 1;

        do
        {
          try
          {
            if (TryOpen(fileTemplate, index, out var next))
            {
              fragment = next;
              return true;
            }
          }
          catch (Exception)
          {
            if (attempt >= timesToStartThrowing)
              throw;
          }

          Thread.Sleep(attemptInterval);
          attempt++;
        }
        while (attempt <= timesToStartThrowing);

        fragment = default;
        return false;
      }

      /// <summary>
      /// Attempts to open the sequential file.
      /// </summary>
      /// <param name="fileTemplate">The file template.</param>
      /// <param name="index">The fragment index.</param>
      /// <param name="fragment">The fragment.</param>
      /// <returns><c>true</c> when the next file was successfully opened, <c>false</c> otherwise.</returns>
      /// <exception cref="SecurityException">If unable to open the file and <see cref="File.Exists(string)" /> returned <c>true</c>.</exception>
      private static bool TryOpen(string fileTemplate, int index, out StreamFragment fragment)
      {
        // Fragment names are template + index + ".ebin", with no padding. For example, template
        // "C:\in\data.gz" and index 12 give "C:\in\data.gz12.ebin".
        var filename = fileTemplate + index + ".ebin";

        if (!TryOpenHandle(GetFragmentFileName(fileTemplate, index), filename, out var handle))
        {
          fragment = default(StreamFragment);
          return false;
        }

        FileStreamWithRetry stream = null;
        MD5Stream md5Stream = null;

        // Each local is cleared once the next wrapper owns it (handle, then FileStreamWithRetry,
        // then MD5Stream, then StreamFragment). The finally block therefore disposes only the
        // object not yet handed over.
        try
        {
          stream = new FileStreamWithRetry(handle, FileAccess.Read, MaxFileOperationRetryAttempts);
          handle = null;


          // The size is taken before any reading starts. CloseAndDetectCorruption compares it with
          // the bytes read.
          var fileSize = stream.Length;

          md5Stream = MD5Stream.Wrap(stream, CryptoStreamMode.Read, MD5Stream.StreamOwnership.TakeOwnership);
          stream = null;

          fragment = new StreamFragment(md5Stream, filename, fileSize, fileTemplate, index);
          md5Stream = null;
          return true;
        }
        finally
        {
          if (handle != null)
          {
            handle.Dispose();
          }
          if (stream != null)
          {
            stream.Dispose();
          }
          if (md5Stream != null)
          {
            md5Stream.Dispose();
          }          
        }
      }

      /// <summary>
      /// Получает имя текущего файла.
      /// </summary>
      /// <returns>Возвращает имя текущего файла без пути к файлу.</returns>
      public string GetCurrentFileName()
      {
        // Drops everything up to the last backslash. For example, "C:\in\data.gz" with index 3
        // gives "data.gz3.ebin".
        return FileTemplate.Substring(FileTemplate.LastIndexOf("\\") + 1) + Index + ".ebin";
      }

      /// <summary>
      /// Закрывает все активные обработчики потоков в структуре.
      /// </summary>
      public void Close()
      {
        InputStream?.Close();
        IsClosed = true;
      }

      /// <summary>
      /// Освобождает занятые ресурсы.
      /// </summary>
      public void Dispose()
      {
        InputStream?.Dispose();
        IsClosed = true;
      }

      private StreamFragment(MD5Stream inputStream, string path, long fileSize, string fileTemplate, int index)
      {
        IsClosed = false;
        InputStream = inputStream;
        File = new NativeFileInfo(path);
        FileSize = fileSize;
        FileTemplate = fileTemplate;
        Index = index;
      }

      private static bool TryOpenHandle(string identifier, string path, out SafeFileHandle handle)
      {
        return FileRoutines.TryGetFileHandle(path, false, out handle);
      }
    }

    /// <summary>
    /// Получает номер текущего исходного файла.
    /// </summary>
    public int CurrentFragment => fragment.Index;

    /// <summary>
    /// Detects corrupted files and returns list of those files.
    /// </summary>
    /// <param name="fileTemplateStr">The file template.</param>
    /// <param name="directory">Source directory</param>
    /// <param name="logger">THe logger.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>List of corrupted files.</returns>
    public static IEnumerable<string> DetectCorruptedFiles(string fileTemplateStr, string directory, Logger logger, CancellationToken cancellationToken)
    {
      // Because this is an iterator, nothing runs, not even this log line, until enumeration
      // begins. Abandoning the enumeration early still runs the finally block and releases the
      // open handle.
      logger.Warn("Detecting corrupted files in {}...", directory);
      var index = 0;
      var fileTemplate = FileHelper.CombineTrustedPath(directory, fileTemplateStr);
      using (var md5 = MD5.Create())
      {
        // ReSharper disable once UseObjectOrCollectionInitializer
        if (!FileRoutines.TryGetFileHandle(fileTemplate + index + ".ebin", false, out var fileToCheck))
          fileToCheck = null;

        try
        {
          // The scan stops at the first index with no openable fragment, so fragments after a gap
          // are never checked.
          while (fileToCheck != null)
          {
            // Cancellation is checked once per fragment, not while a single fragment is being
            // hashed.
            cancellationToken.ThrowIfCancellationRequested();
            using (var fileStream = new FileStreamWithRetry(fileToCheck, FileAccess.Read, MaxFileOperationRetryAttempts))
            {
              logger.Debug("Verifying the integrity of the file {}...", fileTemplate + index + ".ebin");
              var md5File = fileTemplate + index + ".ebin.md5";
              // When the checksum file cannot be read, the fragment is skipped and not reported. A
              // true result with a null hash is reported as corrupted.
              if (StreamHelper.TryReadMD5HashFromFile(md5File, out var fileHash))
              {
                var newHash = md5.ComputeHash(fileStream);
                if (fileHash == null)
                {
                  logger.Error("The file {} is missing the checksum or it is invalid.", md5File);
                  yield return fileTemplate + index + ".ebin";
                }
                else if (!newHash.SequenceEqual(fileHash))
                {
                  var currentFileName = fileTemplate + index + ".ebin";
                  logger.Error("The file {} was corrupted. Expected hash {} but was: {}.", currentFileName, Convert.ToBase64String(fileHash), Convert.ToBase64String(newHash));
                  yield return currentFileName;
                }
              }
            }
            index++;
            fileToCheck.Dispose();
            fileToCheck = null;
            if (!FileRoutines.TryGetFileHandle(fileTemplate + index + ".ebin", false, out fileToCheck))
              fileToCheck = null;
          }
        }
        finally
        {
          fileToCheck?.Dispose();
          fileToCheck = null;
        }
      }

      // index equals the number of fragments visited, since it starts at 0 and grows once per
      // fragment.
      logger.Warn("Completed detecting corrupted files in {}. {} files processed.", directory, index);
    }

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="JoinStream"/> с указанными параметрами.
    /// </summary>
    /// <param name="logger">Логгер.</param>
    public JoinStream(string fileTemplateStr, string directory, Logger logger)
    {
      this.logger = logger;
      
      fileTemplate = FileHelper.CombineTrustedPath(directory, fileTemplateStr);
      // Fragment 0 is opened here, so construction fails if it still cannot be opened after the
      // retries.
      fragment = StreamFragment.OpenFirst(fileTemplate);
    }

    public override bool CanRead => true;
    public override bool CanSeek => false;
    public override bool CanWrite => false;
    public override void Flush()
    {
    }
    public override void Close()
    {
      fragment.Close();
      // Verify hash for the last fragment only when exiting without exceptions: a failed read is
      // followed by CloseAndDetectCorruption, which sets corruptionChecked.
      if (!corruptionChecked)
      {
        VerifyHash(fragment);
      }
    }
    public override long Length => throw new NotImplementedException();
    public override long Position
    {
      get => totalBytesRead;
      set => throw new NotImplementedException();
    }
    /// <summary>
    /// Считывает поток, разбивая его на разделы. Количество байтов, которые требуется считать, передается в качестве параметров <paramref name="offset"/> and <paramref name="count"/>.
    /// </summary>
    /// <param name="buffer">Массив данных, куда требуется поместить считываемые файлы.</param>
    /// <param name="offset">Количество байтов, который требуется пропустить.</param>
    /// <param name="count">Количество байт для чтения.</param>
    /// <returns>Фактиеское количество байтов для чтения. Также может возвращать 0 если достигнут конец потока.</returns>
    public override int Read(byte[] buffer, int offset, int count)
    {
      logger.Trace("Attempting to read {} bytes from the position {} from fragment {}...", count, Position, fragment.Index);
      
      // ReSharper disable once UseObjectOrCollectionInitializer
      var bytesRead = 0;
      if (!fragment.IsClosed)
      {
        // Fragment boundaries are invisible to the caller. At the end of one fragment its hash is
        // verified and reading continues from the next fragment into the same buffer.
        bytesRead = fragment.InputStream.Read(buffer, offset, count);

        // If the current stream has ended, continue with the next file, if any:
        if (bytesRead == 0)
        {
          logger.Info("Switching from the fragment {} to the next...", fragment.GetCurrentFileName());
          fragment.Close();
          // Verification runs before the next fragment is opened, so a mismatch is thrown before
          // any data from the following fragment reaches the caller.
          VerifyHash(fragment);

          // If no next fragment opens, fragment stays the closed last one. Later reads find
          // IsClosed set and return 0.
          if (fragment.TryOpenNext(out var next))
          {
            fragment = next;

            // Continue reading from next file:
            bytesRead += fragment.InputStream.Read(buffer, offset + bytesRead, count - bytesRead);
          }
          else
          {
            logger.Debug("End of stream, last fragment was {}.", fragment.GetCurrentFileName());
          }
        }
        else
        {
          if (bytesRead < count)
          {
            logger.Info("Received only {} bytes from the position {} of the fragment {} when {} bytes were requested.", bytesRead, Position, fragment.Index, count);
          }
        }

        logger.Trace("Read {} bytes from the position {} of the fragment {}.", bytesRead, Position, fragment.Index);
      }
      else
      {
        logger.Info("Attempted to read more data after end of the stream was reached.");
      }

      // This total counts across all fragments and backs Position.
      totalBytesRead += bytesRead;
      return bytesRead;
    }
    public override long Seek(long offset, SeekOrigin origin)
    {
      throw new NotImplementedException();
    }
    public override void SetLength(long value)
    {
      throw new NotImplementedException();
    }
    public override void Write(byte[] buffer, int offset, int count)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Attempts to detect corrupted fragment and closes all streams.
    /// </summary>
    /// <param name="innerException">An inner exception that was the reason for this check.</param>
    /// <returns>An instance of <see cref="CorruptionDetectedException" /> containing the details of the corruption.</returns>
    public CorruptionDetectedException CloseAndDetectCorruption(Exception innerException)
    {
      corruptionChecked = true;
      logger.Warn("Verifying the integrity of the fragment {}...", fragment.File.FullName);
      StreamFragment fragmentToCheck;
      // FileSize is the size of the current fragment alone, while totalBytesRead spans every
      // fragment read so far. When they differ, the fragment is reopened and read to its end so
      // that its hash covers the whole file.
      if (fragment.FileSize != totalBytesRead)
      {
        logger.Info("Re-reading the fragment {} for the verification. Fragment size: {}, Bytes read earlier: {}.", fragment.File.Name, fragment.FileSize, totalBytesRead);
        // The file size differs from the amount of bytes read through the stream, re-opening the file to re-verify it.
        fragment.Close();
        var checkFileAgain = fragment.ReOpen();
        try
        {
          // The data read here is discarded. Only the hash accumulated by the MD5Stream matters.
          var buffer = new byte[16 * 1024];
          var read = checkFileAgain.InputStream.Read(buffer, 0, buffer.Length);
          while (read != 0)
          {
            read = checkFileAgain.InputStream.Read(buffer, 0, buffer.Length);
          }
          // The whole fragment has been read, so its hash covers all of the data.
          fragmentToCheck = checkFileAgain;
        }
        finally
        {
          checkFileAgain.Close();
        }
      }
      else
      {
        fragmentToCheck = fragment;
      }

      return DetectCorruptionOfFragment(fragmentToCheck, innerException, logger);
    }

    /// <summary>
    /// Checks the data for the data for corruptions.
    /// </summary>
    /// <param name="fileForDetection">The fragment.</param>
    /// <param name="innerException">An inner exception that was the reason for this check.</param>
    /// <param name="logger">A logger.</param>
    /// <returns>An instance of <see cref="Exception" /> containing the details of the corruption.</returns>
    private static CorruptionDetectedException DetectCorruptionOfFragment(StreamFragment fileForDetection, Exception innerException, Logger logger)
    {
      // ReSharper disable once UseObjectOrCollectionInitializer
      SafeFileHandle fileHandle = null;
      try
      {
        // The checksum lives beside the fragment as "<fragment>.ebin.md5". With no checksum file,
        // null is returned and no corruption is reported.
        if (StreamHelper.TryOpenFileForReading(fileForDetection.File.FullName + ".md5", out fileHandle))
        {
          // On success the file stream owns the handle and the using block releases it. The catch
          // covers failures before or during that handoff.
          using (var md5File = new FileStreamWithRetry(fileHandle, FileAccess.Read, MaxFileOperationRetryAttempts))
            return fileForDetection.InputStream.CloseAndDetectCorruption(fileForDetection.GetCurrentFileName(), md5File, innerException);
        }
        else
        {
          logger.Warn("Checksum missing for the fragment {}.", fileForDetection.File.FullName);
        }

        return null;
      }
      catch
      {
        fileHandle?.Close();
        throw;
      }
    }

    /// <summary>
    /// Verifies hash of the fragment.
    /// </summary>
    /// <param name="fileToVerify">The fragment to verify.</param>
    /// <exception cref="SecurityException">Thrown if calculated and the read hash values differ.</exception>
    private static void VerifyHash(StreamFragment fileToVerify)
    {
      // ReSharper disable once UseObjectOrCollectionInitializer
      SafeFileHandle fileHandle = null;
      try
      {
        // A missing checksum file skips verification without any message. A mismatch surfaces as
        // an exception from MD5Stream.VerifyHash and propagates to the caller.
        if (StreamHelper.TryOpenFileForReading(fileToVerify.File.FullName + ".md5", out fileHandle))
        {
          using (var md5File = new FileStreamWithRetry(fileHandle, FileAccess.Read, MaxFileOperationRetryAttempts))
            fileToVerify.InputStream.VerifyHash(fileToVerify.File.Name, md5File);
        }
      }
      catch
      {
        fileHandle?.Close();
        throw;
      }
    }
  }
}
