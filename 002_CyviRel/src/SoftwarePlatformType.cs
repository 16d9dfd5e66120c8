/*
 * Identifies a 32-bit or 64-bit Windows platform as a protobuf enum.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  public enum SoftwarePlatformType {
    /// <summary>
    /// Win32 is 0, so a platform that was never set reads as Win32.
    /// </summary>
    [pbr::OriginalName("SOFTWARE_PLATFORM_TYPE_WIN32")] Win32 = 0,
    [pbr::OriginalName("SOFTWARE_PLATFORM_TYPE_WIN64")] Win64 = 1,
  }

  #endregion

}
