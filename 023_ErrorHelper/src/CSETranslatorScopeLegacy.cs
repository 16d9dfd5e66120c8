/*
 * Declares an opaque 16-byte value type marked as a native C++ class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ErrorHelper
{
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential,Size=16)]
  struct CSETranslatorScopeLegacy
  {
      /// <summary>
      /// Holds eight bytes; Size=16 reserves the other eight.
      /// </summary>
      Int64 storage;
  };
}
