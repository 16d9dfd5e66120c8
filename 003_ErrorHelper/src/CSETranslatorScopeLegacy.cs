/*
 * Reserves a fixed 16-byte block laid out as a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ErrorHelper
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass()]
    internal struct CSETranslatorScopeLegacy
    {
        /// <summary>
        /// Fills only the first 8 bytes; Size = 16 reserves the rest.
        /// </summary>
        private long storage;
    }
}
