// A stream splitter that can seperate a stream into parts.
using CommonRoutines;
using Microsoft.Win32.SafeHandles;
using CyviRel.Common;
using CyviRel.DataTransport.Interface;
using CyviRel.ReplicationTransport.StreamSplitter;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using static CyviRel.ReplicationTransport.StreamSplitter.StreamHelper;

namespace StreamSplitter
{
  /// <summary>
  /// Допустимо проверить записанные файлы на предмет наличия ошибок сразу за один проход, не разбирая поток целиком.
  /// Требуется точно синхронизировать размеры файлов шифрования на обоих сторонах.
  /// </summary>
  public class SplitStream : Stream
  {
    /// <summary>
    /// Maximum retry attempts for operations with files.
    /// </summary>
    private const uint MaxFileOperationRetryAttempts = 5;
    private MD5Stream outputStream;
    private int splitSize;
    private int bytesWritten = 0;
    private int index = 0;
    private string fileTemplate;
    private SafeFileHandle streamHandle;
    private int bufferSize;
    /// <summary>
    /// DOH to filesystem!
    /// </summary>
    private const int MaximumBufferSize = 5 * 1024 * 1024; // 5 MB

    /// <summary>
    /// Even small transports are not that slow when bandwidth is 9600BPS.
    /// </summary>
    private const int MinimumBufferSize = 512 * 1024; // 1/2 MB

    /// <summary>
    /// Создает поток данных для указанного файла.
    /// </summary>
    /// <param name="pacSize">Размер чанка, то есть размер каждого файла, на который требуется разделить файл-источник. Должен быть больше 0.</param>
    /// <param name="fileTemplateStr">Шаблон имени файла. Из файла-исходника данных будут создаваться несколько файлов, который будут получены из шаблона с добавлением порядкового номера файла.
    /// Сам исходный файл данных имеет имя шаблона. Если требуется размить файл на подпапки, то это также указывается в файл шаблона,
    /// <example>@"Folder_Folder2\Source_File_NAME.1gz"</example></param>
    /// <param name="directory">Путь к папке, где будут созданы выходные файлы.</param>
    public SplitStream(int pacSize, string fileTemplateStr, string directory)
    {
      splitSize = pacSize;
      // The write buffer is a third of the fragment size, kept between 512 KB and 5 MB. For
      // example, 3 MB fragments get 1 MB, 600 KB fragments get 512 KB, and 30 MB fragments get 5
      // MB.
      bufferSize = Math.Max(Math.Min(MaximumBufferSize, splitSize / 3), MinimumBufferSize);
      fileTemplate = FileHelper.CombineTrustedPath(directory, fileTemplateStr);

      // JoinStream reads fragments from index 0 until the first gap, so leftover fragments under
      // the same template would be joined into the new stream. Any match therefore aborts
      // construction.
      if (FileRoutines.GetFiles(directory, fileTemplateStr + @"*.ebin").Count > 0)
        throw new Exception($"Folder {directory} already contains files with template {fileTemplateStr}");

      // Fragment 0 is created immediately, so even an empty input produces fragment 0 and, on
      // Close, its checksum file.
      streamHandle = OpenFileForWriting(fileTemplate + index + ".ebin");
      outputStream = MD5Stream.Wrap(OpenFileStream(streamHandle), CryptoStreamMode.Write, MD5Stream.StreamOwnership.TakeOwnership);
    }
    public override bool CanRead => false;
    public override bool CanSeek => false;
    public override bool CanWrite => true;
    /// <summary>
    /// Close the stream.
    /// </summary>
    /// <remarks>Closing the stream, writes the hash to the file. This is not what closing a stream usually means. That's why the method is used in <see cref="ProcessFlow.EncryptAndSplitFile"/> not with "using".</remarks>
    /// <exception cref="System.IO.IOException">An I/O error occurs.</exception>
    public override void Close()
    {
      outputStream.Close();
      // The fragment is closed first, then its hash is written to "<fragment>.ebin.md5". Every
      // fragment, including the last, gets its own checksum file.
      using (var outputMD5 = OpenFileStream(OpenFileForWriting(fileTemplate + index + ".ebin.md5")))
      {
        outputStream.WriteHashToStream(outputMD5);
      }
    }
    public override void Flush()
    {
      outputStream.Flush();
    }
    /// <summary>
    /// Length and Position refer to the current fragment only, not to the whole split stream.
    /// </summary>
    public override long Length => outputStream.Length;
    public override long Position
    {
      get => outputStream.Position;
      set => outputStream.Position = value;
    }
    public override int Read(byte[] buffer, int offset, int count)
    {
      throw new NotImplementedException();
    }
    public override long Seek(long offset, SeekOrigin origin)
    {
      throw new NotImplementedException();
    }
    public override void SetLength(long value)
    {
      outputStream.SetLength(value);
    }
    /// <summary>
    /// Записывает байты данных в поток данных. Автоматически создает соответствующие файлы при достижении чанка.
    /// </summary>
    /// <param name="buffer">Массив байт для записи.</param>
    /// <param name="offset">Количество байтов, который требуется пропустить.</param>
    /// <param name="count">Количество байтов для записи.</param>
    public override void Write(byte[] buffer, int offset, int count)
    {
      // A fragment is closed once it reaches exactly splitSize. For example, with splitSize 100,
      // bytesWritten 90 and count 30, 10 bytes complete fragment i, the other 20 open fragment
      // i+1, and bytesWritten becomes 20. When count exactly fills the fragment, the next one is
      // opened with 0 bytes, so input whose length is a multiple of splitSize ends with an empty
      // fragment.
      if (bytesWritten + count < splitSize)
      {
        outputStream.Write(buffer, offset, count);
        bytesWritten += count;
      }
      else
      {
        outputStream.Write(buffer, offset, (splitSize - bytesWritten));
        outputStream.Flush();
        outputStream.Close();
        using (var outputMD5 = OpenFileStream(OpenFileForWriting(fileTemplate + index + ".ebin.md5")))
        {
          outputStream.WriteHashToStream(outputMD5);
        }
        index++;
        streamHandle = OpenFileForWriting(fileTemplate + index + ".ebin");
        outputStream = MD5Stream.Wrap(OpenFileStream(streamHandle), CryptoStreamMode.Write, MD5Stream.StreamOwnership.TakeOwnership);

        // Continue writing to the next file:
        int written = splitSize - bytesWritten;
        bytesWritten = 0;
        Write(buffer, offset + written, count - written);
      }
    }

    /// <summary>
    /// Opens a file stream for the file handle.
    /// </summary>
    /// <param name="handle">THe file handle.</param>
    /// <returns>An instance of <see cref="System.IO.BufferedStream"/> that is implemented on top of the specified file <paramref name="handle"/>.</returns>
    /// <remarks>Implementation of <see cref="System.IO.FileStream(SafeFileHandle, FileAccess)"/> constructor has the following remark: "The stream will own the handle and close it when the stream is closed." So if the stream construction succeeds, then the handle-owning FileStream is created and calling Dispose() for this stream should suffice to dispose both MD5Stream and the output FileStream.</remarks>
    private System.IO.Stream OpenFileStream(SafeFileHandle handle)
    {
      // The BufferedStream uses the bufferSize chosen in the constructor.
      return new BufferedStream(new FileStreamWithRetry(handle, FileAccess.Write, MaxFileOperationRetryAttempts), bufferSize);
    }
  }
}
