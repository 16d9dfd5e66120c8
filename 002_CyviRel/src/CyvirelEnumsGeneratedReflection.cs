/*
 * Exposes a protobuf reflection file descriptor through a read-only static property backed by one
 * private static field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using systemio = global::System.IO;
namespace CyviRel {

  /// <summary>Holder for reflection information generated from CyviRelEnumsGenerated.proto</summary>
  public static partial class CyvirelEnumsGeneratedReflection {
    #region Descriptor

    /// <summary>
    /// Static, so all callers share one descriptor reference.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get {
        // Returns the stored reference as it is, with no lazy construction.
        return descriptor;
      }
    }
    #endregion
  }
}
#endregion Designer generated code
