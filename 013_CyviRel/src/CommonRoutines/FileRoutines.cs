using Microsoft.Win32.SafeHandles;
using CyviRel.DataTransport.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using CyviRel.Win32Api.IO;

namespace CommonRoutines
{
  /// <summary>
  /// Помощнег методы для работы с файлами.
  /// </summary>
  public static class FileRoutines
  {
    /// <summary>
    /// Код ошибки, возвращаемый, когда файл не найден.
    /// </summary>
    private const int ERROR_FILE_NOT_FOUND = 0x2;

    /// <summary>
    /// kernel32 exists on Windows alone; elsewhere the same calls go through System.IO (FileApiWrapper).
    /// </summary>
    private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

    /// <summary>
    /// Ошибка, возвращаемая функцией <see cref="CreateFileW"/>, если не удалось выполнить открыть файл.
    /// </summary>
    private static readonly IntPtr InvalidHandleValue = new IntPtr(-1);

    /// <summary>
    /// Реализация данных о файле или папке, возвращаемая функцией <see cref="FindFirstFileW"/>.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct WIN32_FIND_DATA
    {
      /// <summary>
      /// Field order and types mirror the native WIN32_FIND_DATAW record that FindFirstFileW fills
      /// in. Reordering, retyping or removing any field, including the reserved ones, shifts every
      /// later offset.
      /// </summary>
      public uint dwFileAttributes;
      public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
      public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
      public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
      public uint nFileSizeHigh;
      public uint nFileSizeLow;
      public uint dwReserved0;
      public uint dwReserved1;
      /// <summary>
      /// 260 and 14 are the fixed character lengths of the native name buffers (MAX_PATH and the
      /// 8.3 short name), so the marshaller copies exactly those widths.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
      public string cFileName;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
      public string cAlternateFileName;
    }

    /// <summary>
    /// Выполняет поиск файла, соответствующего маске.
    /// </summary>
    /// <param name="lpFileName">Путь для поиска файла.</param>
    /// <param name="lpFindFileData">Объект, пполучающий информацию о первом файле, котоырй нашелся по маске.</param>
    /// <returns>Если возвращение значения прошло успешно, возвращается обработчик поиска, который далее можно использовать функциями <see cref="FindNextFileW"/> и <see cref="FindClose"/>. 
    /// В случае ошибки, вернется <see cref="IntPtr.Zero"/>, информацую об ошибке можно получить при помощи <see cref="Marshal.GetLastWin32Error"/>.</returns>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    static extern IntPtr FindFirstFileW(string lpFileName, out WIN32_FIND_DATA lpFindFileData);

    /// <summary>
    /// Выполняет поиск файла, следующего по очереди, т.е. последующие к тому, что вернула <see cref="FindFirstFileW"/>.
    /// </summary>
    /// <param name="hFindFile">Обработчик поиска, созданный в пердыдущей функции- <see cref="FindFirstFileW"/>.</param>
    /// <param name="lpFindFileData">Объект, получающий информацию о файле, котоырй нашелся по маске.</param>
    /// <returns>Возвращает <c>true</c> если файл найден успешно, <c>false</c> если файлов больше не осталось.</returns>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    static extern bool FindNextFileW(IntPtr hFindFile, out WIN32_FIND_DATA lpFindFileData);

    /// <summary>
    /// Закрывает обработчик поиска, полученный из <see cref="FindFirstFileW"/>.
    /// </summary>
    /// <param name="hFindFile">Обработчик поиска, полученный из <see cref="FindFirstFileW"/>.</param>
    /// <returns>Возвращает <see cref="true"/> если функция завершается успешно, <see cref="false"/> если произошла ошибка. Дать информацию об ошибке можно при помощи <see cref="Marshal.GetLastWin32Error"/>.</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    static extern bool FindClose(IntPtr hFindFile);

    /// <summary>
    /// Создает новую папку.
    /// </summary>
    /// <param name="DirectoryName">Новой имя папки.</param>
    /// <param name="SecurityAttributes">Атрибуты безопасности для новой папки. Какой-либо информации о реализации нет, можно передавать <see cref="IntPtr.Zero"/>.</param>
    /// <returns>Возвращает <c>true</c> если функция завершается успешно, <c>false</c> если произошла ошибка. Дать информацию об ошибке можно при помощи <see cref="Marshal.GetLastWin32Error"/>.</returns>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    static extern bool CreateDirectoryW(string DirectoryName, IntPtr SecurityAttributes);

    /// <summary>
    /// Удаляет пустую папку.
    /// </summary>
    /// <param name="DirectoryName">Имя папки для удаления. Данная папка должна быть пустой.</param>
    /// <returns>Возвращае <c>true</c> если функция завершается успешно, <c>false</c> если произошла ошибка. Дать информацию об ошибке можно при помощи <see cref="Marshal.GetLastWin32Error"/>.</returns>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    static extern bool RemoveDirectoryW(string DirectoryName);

    /// <summary>
    /// Создает, открывает, или обрезает файл, папку или устройство.
    /// </summary>
    /// <param name="FileName">Имя папки или файла для создания или открытия.</param>
    /// <param name="DesiredAccess">Запрашиваемый доступ к файлу или папке (например <see cref="FileAccess.Read"/> или <see cref="FileAccess.Write"/>).</param>
    /// <param name="ShareMode">Режим совместной работы с файлом, который означает запрос на доступ к файлу для других приложений.
    /// <para>Приложения, открывающие файл, для которого уже был запрошен доступ к записи, должны запрашивать общий режим записи или чтения/записи.</para>
    /// <para>Если атрибуты файла устанавливают запись доступа, режим Общий доступ должен запрашивать либо доступ к <see cref="FileAccess.Delete"/>, либо к <see cref="FileAccess.Write"/>, либо оба.</para></param>
    /// <param name="SecurityAttributes">Атрибуты безопасности. Какой-либо информации о реализации нет, можно передавать <see cref="IntPtr.Zero"/>.</param>
    /// <param name="CreateDisposition">Действие, предпринимаемое при попытке создать существующий или открыть несуществующий файл.
    /// <para>Ниже перечислены действия, доступные при создании файла.</para><list type="bullet">
    ///   <item><term>Создание нового</term><description>Функция создает новый файл. Если существующий файл — это существующий файл, то завершится с ошибкой и это будет записано в журнал <see cref="GetLastError()"/>.</description></item>
    ///  <item><term>Создание всегда</term><description>Функция создает новый файл. Если объект указанного файла существует, функция заменяет его содержимое и отменяет последние атрибуты.</description></item>
    ///   <item><term>Открыть существующий файл</term><description>Функция открывает файл. Если файл не существует, происходит сбой функции и это будет записывается в журнал <see cref="GetLastError()"/>.</description></item>
    ///   <item><term>Открыть всегда</term><description>Функция открывает файл. Если файл не существует, функция создает файл как функция с <term>Создание нового файла</term>.</description></item>
    ///   <item><term>Обрезать существующий</term><description>Функция открывает файл. Когда файл открывается, он обрезается до нулевого размера. Если файл не существует, происходит сбой функции с кодом ошибки <see cref="ERROR_FILE_NOT_FOUND"/>.</description></item>
    ///  </list></param>
    /// <param name="Flags">Атрибуты файла и флаги. Выбранные атрибуты файла не учитываются, если CreateFile открывает существующий файл. Параметр может содержать любую комбинацию указанных значений.
    /// <para>Флаги атрибутов файла и флагов смены файлов объединяются с помощью оператора (|). Флаги атрибута устанавливают или сбрасывают атрибуты файла. Если CreateFile открывает существующий файл, то он объединяет свои флаги с флагами существующего файла и может добавить дополнительный защитный параметр.</para>
    ///  <para>Все атрибуты файла, установленные в файле, имеют приоритет над любыми другими атрибутами, указанными в параметре dwFlagsAndAttributes.В время выполнения, FILE_ATTRIBUTE_ARCHIVE, FILE_ATTRIBUTE_NORMAL, FILE_ATTRIBUTE_HIDDEN, FILE_ATTRIBUTE_READONLY, FILE_ATTRIBUTE_SYSTEM и любые другие атрибуты файла, соответствующие FILE_ATTRIBUTE_*, автоматически устанавливаются в фай
    ///  Однако, если атрибуты файла не установлены, параметр dwFlagsAndAttributes может определять, как устанавливаются FILE_ATTRIBUTE_ARCHIVE, FILE_ATTRIBUTE_NORMAL, FILE_ATTRIBUTE_HIDDEN, FILE_ATTRIBUTE_READONLY, FILE_ATTRIBUTE_SYSTEM, а также другие атрибуты файла, соответствующие FILE_ATTRIBUTE_*.</para></param>
    /// <param name="TemplateHandle">Дескриптор файла-шаблона, можно передавать <see cref="IntPtr.Zero"/>.</param>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    static extern IntPtr CreateFileW(string FileName, uint DesiredAccess, uint ShareMode, IntPtr SecurityAttributes, uint CreateDisposition, uint Flags, IntPtr TemplateHandle);

    /// <summary>
    /// Деле́тает указанный файл.
    /// </summary>
    /// <param name="FileName">Имя файла для удаления. </param>
    /// <returns>Возвращает <c>true</c> если функция завершается успешно, <c>false</c> если произошла ошибка. Дать информацию об ошибке можно при помощи <see cref="Marshal.GetLastWin32Error"/>.</returns>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    static extern bool DeleteFileW(string FileName);

    /// <summary>
    /// Закрывает дискретный номер объекта, например дискретный номер открытого объекта.
    /// </summary>
    /// <param name="handle">Дискретный номер объекта, который надо закрыть. </param>
    [DllImport("kernel32.dll", SetLastError = true)]
    static extern void CloseHandle(IntPtr handle);


    /// <summary>
    /// Returns parent directory for a given path. (Just removes everything after last separator including the separator.)
    /// </summary>
    public static String GetDirectoryName(String path)
    {
      // Only the backslash counts as a separator, and the trailing one is kept. For example,
      // "C:\a\b.txt" gives "C:\a\", and a path with no backslash gives an empty string.
      var result = path;

      while (result.Length > 0 && result[result.Length - 1] != '\\')
        result = result.Remove(result.Length - 1);

      return result;
    }

    /// <summary>
    /// Создает переданную папку. Также создает все святы папок, если какой-либо пути отсутствует.
    /// Также создает и папку, если в текущий момент она уже существует.
    /// </summary>
    /// <param name="dir">Папка, которую требуется создать.</param>
    /// <returns>Возвращает <c>true</c> если функция завершается успешно, <c>false</c> если произошла ошибка. Дать информацию об ошибке можно при помощи <see cref="Marshal.GetLastWin32Error"/>.</returns>
    /// <exception cref="Win32Exception">Если какая-либо ошиюка, отличная от 183 произошлоа при вхозове <see cref="CreateDirectoryW"/>-</exception>
    public static bool CreateDirectory(string dir)
    {
      if (!IsWindows)
      {
        FileApiWrapper.CreateDirectory(dir);
        return true;
      }
      // The first pass walks up from dir until FindFirstFileW finds an existing entry or nothing is left. Each miss
      // cuts the last segment but leaves its separator, which TrimEnd removes at the top of the
      // next round. Any existing entry ends the walk, whether it is a file or a folder.
      var test = dir;
      var dirCheck = false;
      var lpFindFileData = new WIN32_FIND_DATA();
      var INVALID_HANDLE_VALUE = new IntPtr(-1);
      while (!dirCheck)
      {
        test = test.TrimEnd('\\');
        var hFindFile = FindFirstFileW(test, out lpFindFileData);
        if (hFindFile.Equals(INVALID_HANDLE_VALUE))
        {
          while ((test.Length > 0) && (test[test.Length - 1] != '\\'))
            test = test.Remove(test.Length - 1);
          if (test.Length == 0)
            dirCheck = true;
        }
        else
        {
          dirCheck = true;
          FindClose(hFindFile);
        }
      }
      // test now has no trailing backslash, so j points at the separator in dir that follows the
      // part that exists.
      int j = test.Length;
      // The second pass rebuilds dir one segment at a time and creates each level. For example,
      // dir "C:\a\b\c" with only "C:\a" present creates "C:\a\" (already there), then "C:\a\b\",
      // then "C:\a\b\c". The loop stops once test equals dir character for character.
      while (test != dir)
      {
        while ((j < dir.Length) && (dir[j] != '\\'))
        {
          test += new string(dir[j], 1);
          j++;
        }

        if (j < dir.Length)
        {
          test += new string(dir[j], 1);
          j++;
        }
        if (!CreateDirectoryW(test, IntPtr.Zero))
        {
          int err = Marshal.GetLastWin32Error();
          // 183 is ERROR_ALREADY_EXISTS. It is expected for the first level, which the walk found
          // existing, and whenever a level appears between the two passes.
          if (err != 183)
            throw new Win32Exception(err);
        }
      }
      // Failure surfaces as Win32Exception, so this method never returns false.
      return true;
    }

    /// <summary>
    /// Удаляет пустую папку.
    /// </summary>
    /// <param name="directoryName">Полный путь к папке для удаления.</param>
    /// <returns>Возвращает <c>true</c> если функция завершается успешно, <c>false</c> если произошла ошибка. Дать информацию об ошибке можно при помощи <see cref="Marshal.GetLastWin32Error"/>.</returns>
    public static bool DeleteDirectory(string directoryName)
    {
      // As in CreateDirectory, a failure throws instead of returning false. The folder must
      // already be empty.
      if (!IsWindows)
      {
        Directory.Delete(directoryName);
        return true;
      }
      if (!RemoveDirectoryW(directoryName))
        throw new Win32Exception(Marshal.GetLastWin32Error());

      return true;
    }

    /// <summary>
    /// Возвращает список папок в какой-либо родительской папке.
    /// </summary>
    /// <param name="parentDir">Родительская папка, для которой требуется получить список подпапок.</param>
    /// <returns>Возвращает имена всех подпапок, которые имеются в указанной родительской папке.</returns>
    public static List<string> GetDirectories(string parentDir)
    {
      // Returns bare names, not full paths. A missing folder or any other search failure yields an
      // empty list rather than an error.
      if (!IsWindows)
        return FileApiWrapper.GetDirectories(parentDir).Select(path => new NativeDirectoryInfo(path).Name).ToList();
      var directoriesList = new List<string>();
      var lpFindFileData = new WIN32_FIND_DATA();

      var hFindFile = FindFirstFileW(CyviRel.Common.FileHelper.CombineTrustedPath(parentDir, "*.*"), out lpFindFileData);
      var INVALID_HANDLE_VALUE = new IntPtr(-1);

      if (!hFindFile.Equals(INVALID_HANDLE_VALUE))
      {
        do
        {
          // 0x10 is FILE_ATTRIBUTE_DIRECTORY. "." and ".." stand for the folder itself and its
          // parent, so they are dropped.
          if ((lpFindFileData.dwFileAttributes & 0x10) == 0x10)
          {
            if (lpFindFileData.cFileName != "." && lpFindFileData.cFileName != "..")
              directoriesList.Add(lpFindFileData.cFileName);
          }
        }
        while (FindNextFileW(hFindFile, out lpFindFileData));
      }

      FindClose(hFindFile);

      return directoriesList;
    }

    /// <summary>
    /// Возвращает список файлов в какой-либо родительской папке.
    /// </summary>
    /// <param name="parentDir">Родительская папка, для которой требуется получить список файлов.</param>
    /// <param name="fileMask">Маска файла, вида "*.txt".</param>
    /// <returns>Возвращает имена всех файлов по маске, которые имеются в указанной родительской папке.</returns>
    public static List<string> GetFiles(string parentDir, string fileMask)
    {
      // This is the same enumeration as GetDirectories with the directory test inverted. The mask
      // is matched by FindFirstFileW and only bare names are returned. A missing folder also gives
      // an empty list.
      if (!IsWindows)
        return FileApiWrapper.GetFiles(parentDir, fileMask).Select(path => new NativeFileInfo(path).Name).ToList();
      var directoriesList = new List<string>();
      var lpFindFileData = new WIN32_FIND_DATA();

      var hFindFile = FindFirstFileW(CyviRel.Common.FileHelper.CombineTrustedPath(parentDir, fileMask), out lpFindFileData);
      var INVALID_HANDLE_VALUE = new IntPtr(-1);

      if (!hFindFile.Equals(INVALID_HANDLE_VALUE))
      {
        do
        {
          if ((lpFindFileData.dwFileAttributes & 0x10) != 0x10)
          {
            directoriesList.Add(lpFindFileData.cFileName);
          }
        }
        while (FindNextFileW(hFindFile, out lpFindFileData));
      }

      FindClose(hFindFile);

      return directoriesList;
    }

    /// <summary>
    /// Получает обработчик файла по переданным данным.
    /// </summary>
    /// <param name="fileName">Полный путь к файлу, который по которому требуется получить обработчик.</param>
    /// <param name="write"><c>true</c> требуется получить обработчик, который задает значение чтения и записи в файл, <c>false</c> файл требуется только для чтения.</param>
    /// <exception cref="FileNotFoundException">Может быть выброшено в случае, если нет файла с переданным именем.</exception>
    /// <exception cref="Win32Exception">Может быть выброшено в случае, если какая-либо ошибка отличная от типа, что файл не найден.</exception>
    public static SafeFileHandle GetFileHandle(string fileName, bool write)
    {
      // Turns the false result of TryGetFileHandle (file not found) into an exception. Every other
      // failure already arrives as Win32Exception.
      if (TryGetFileHandle(fileName, write, out var handle))
        return handle;

      throw new FileNotFoundException();
    }

    /// <summary>
    /// Пытается получить обработчик по переданному файлу.
    /// </summary>
    /// <param name="fileName">Полный путь к файлу, который по которому требуется получить обработчик.</param>
    /// <param name="write"><c>true</c> требуется получить обработчик, который задает значение чтения и записи в файл, <c>false</c> файл требуется только для чтения.</param>
    /// <param name="handle">Пустая переменна, куда будет помещен исходный обработчик при завершении вызова функции.</param>
    /// <returns>Возвращает <c>true</c>, если получение обработчик завершилось успешно, <c>false</c>, если вернулась ошибка, говорящая о том, что файла с переданным именем нет.</returns>
    /// <exception cref="Win32Exception">Может быть выброшено в случае, если какая-либо ошибка отличная от типа, что файл не найден.</exception>
    public static bool TryGetFileHandle(string fileName, bool write, out SafeFileHandle handle)
    {
      if (!IsWindows)
      {
        handle = write || NativeFile.Exists(fileName) ? FileApiWrapper.GetFileHandle(fileName, write) : null;
        return handle != null;
      }
      // These are the native constants: 0x80 FILE_ATTRIBUTE_NORMAL, 0x40000000 GENERIC_WRITE with
      // 2 CREATE_ALWAYS, and 0x80000000 GENERIC_READ with 3 OPEN_EXISTING. Writing therefore
      // always creates the file or truncates an existing one to zero length.
      uint dwDesiredAccess = 0x0;
      uint dwCreationDisposition = 0x0;
      uint dwFlagsAndAttributes = 0x80;

      if (write)
      {
        dwDesiredAccess = 0x40000000;
        dwCreationDisposition = 0x2;
      }
      else
      {
        dwDesiredAccess = 0x80000000;
        dwCreationDisposition = 0x3;
      }

      // Share mode 0 opens the file exclusively. While this handle is open, no other open of the
      // same file succeeds, and an open that meets an existing handle fails with a sharing error
      // that is thrown, not retried here.
      var pathHandle = CreateFileW(fileName, dwDesiredAccess, 0, IntPtr.Zero, dwCreationDisposition, dwFlagsAndAttributes, IntPtr.Zero);
      // The error code is read immediately, before any other call can overwrite the thread's last
      // Win32 error.
      int err = Marshal.GetLastWin32Error();
      try
      {
        if (pathHandle != InvalidHandleValue)
        {
          handle = new SafeFileHandle(pathHandle, true);
          if (handle.IsInvalid)
            throw new InvalidOperationException();

          // The SafeFileHandle now owns the handle. Clearing the raw value keeps the finally block
          // from closing it a second time.
          pathHandle = IntPtr.Zero;
          return true;
        }
        else
        {
          // Only ERROR_FILE_NOT_FOUND maps to false. A missing parent folder reports
          // ERROR_PATH_NOT_FOUND and is thrown like any other error.
          if (err == ERROR_FILE_NOT_FOUND)
          {
            handle = null;
            return false;
          }
          else
            throw new Win32Exception(err);
        }
      }
      finally
      {
        if (pathHandle != IntPtr.Zero && pathHandle != InvalidHandleValue)
          CloseHandle(pathHandle);
      }
    }

    /// <summary>
    /// Закрывает дискретный номер объекта, например дискретный номер открытого объекта.
    /// </summary>
    /// <param name="handle">Дискретный номер объекта, который надо закрыть.</param>
    public static void CloseFileHandle(IntPtr handle)
    {
      CloseHandle(handle);
    }

    /// <summary>
    /// Удаляет файл по его имени.
    /// </summary>
    /// <param name="fileName">Полный путь к файлу.</param>
    /// <returns>Возвращает <c>true</c> если удаление успешна.</returns>
    /// <exception cref="Win32Exception">Может быть выброшено в случае, если при вызове нативного метода <see cref="DeleteFileW"/> произошла какая-либо ошибка.</exception>
    public static bool DeleteFile(string fileName)
    {
      if (!IsWindows)
        return TryDeleteFile(fileName) ? true : throw new Win32Exception(ERROR_FILE_NOT_FOUND);
      if (!DeleteFileW(fileName))
        throw new Win32Exception(Marshal.GetLastWin32Error());

      return true;
    }

    /// <summary>
    /// Пытается удалить указанный файл.
    /// </summary>
    /// <param name="fileName">Имя удаляемого файла.</param>
    /// <returns><c>true</c> если файл успешно удален, <c>false</c> если указанный файл не найден.</returns>
    /// <exception cref="Win32Exception">Может быть выброшено в случае, если при вызове нативного метода <see cref="DeleteFileW"/> произошла какая-либо ошибка, кроме <see cref="FileNotFoundException"/></exception>
    public static bool TryDeleteFile(string fileName)
    {
      // Only a missing file counts as a soft failure. A missing folder, denied access or a sharing
      // conflict is thrown.
      if (!IsWindows)
      {
        if (!NativeFile.Exists(fileName))
          return false;
        FileApiWrapper.DeleteFile(fileName);
        return true;
      }
      bool succeeded = DeleteFileW(fileName);
      if (succeeded)
      {
        return true;
      }

      int err = Marshal.GetLastWin32Error();
      if (err == ERROR_FILE_NOT_FOUND)
      {
        return false;
      }

      throw new Win32Exception(err);
    }
    
    /// <summary>
    /// Создает объект <see cref="StreamWriter"/> для выбранного файла.
    /// </summary>
    /// <param name="path">Имя файла, для которого создается поток.</param>
    /// <param name="retryAttempts">Количество повторных попыток операций с файлом.</param>
    /// <returns>Поток данных для файла.</returns>
    public static StreamWriter CreateFileForWriting(string path, uint retryAttempts)
    {
      // Each local is cleared as soon as the next wrapper takes ownership of it. The finally block
      // then disposes only what has not been handed on: the handle if the file stream failed to
      // build, or the file stream if the StreamWriter failed.
      SafeFileHandle newFile = null;
      FileStreamWithRetry trigerFile = null;
      try
      {        
        // The file is opened in write mode, so an existing file is truncated and its old content
        // lost.
        if (!TryGetFileHandle(path, true, out newFile))
        {
          throw new FileNotFoundException("Unable to open file. ");
        }

        trigerFile = new FileStreamWithRetry(newFile, FileAccess.Write, retryAttempts);
        newFile = null;

        var stream = new StreamWriter(trigerFile);

        trigerFile = null;

        return stream;
      }
      catch (Exception)
      {
        throw;
      }
      finally
      {
        if (trigerFile != null)
        {
          trigerFile.Dispose();
        }
        if (newFile != null)
        {
          newFile.Dispose();
        }
      }
    }
  }
}
