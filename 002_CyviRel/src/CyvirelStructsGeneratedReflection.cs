/*
 * Exposes one protobuf file descriptor through a static read-only property over a private static
 * field, silencing warnings about missing docs, obsolete members and CLS attributes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for reflection information generated from cyvirel_structs.proto</summary>
  public static partial class CyvirelStructsGeneratedReflection {

    /// <summary>File descriptor for cyvirel_structs.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the stored reference as is without building a descriptor, so it reads null while
      // the field is unassigned.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;
  }
}

#endregion Designer generated code
