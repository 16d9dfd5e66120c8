#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace CyviRel {

  /// <summary>
  /// Holder for reflection information of cyvirel_interfaces_types_generated5.proto, which the services'
  /// descriptors import and three classes of CyvirelInterfacesTypesGenerated5.cs point at. Like
  /// CyvirelStructsGeneratedReflection it holds no descriptor: the code does not carry that file's.
  /// </summary>
  public static partial class CyvirelInterfacesTypesGenerated5Reflection {

    /// <summary>File descriptor for cyvirel_interfaces_types_generated5.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;
  }
}

#endregion Designer generated code
