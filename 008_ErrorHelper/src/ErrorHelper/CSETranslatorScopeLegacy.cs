/*
 * Declares an opaque 16-byte value type marked as a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ErrorHelper
{
    [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
    internal struct CSETranslatorScopeLegacy
    {
        /// <summary>
        /// Holds eight bytes; the StructLayout Size pads the struct to sixteen.
        /// </summary>
        private long storage;
    }
}
