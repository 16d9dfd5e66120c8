#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExpressionType</summary>
  public enum ExpressionType {
    /// <summary>
    /// Uninitialized expression should be used in Loader
    /// </summary>
    [pbr::OriginalName("EXPRESSION_TYPE_UNINITIALIZED")] Uninitialized = 0,
    /// <summary>
    /// Expression based on a property type
    /// </summary>
    [pbr::OriginalName("EXPRESSION_TYPE_PROPERTY_VALUE")] PropertyValue = 1,
    /// <summary>
    /// Expression based on a ID Segment within a shortcut path
    /// </summary>
    [pbr::OriginalName("EXPRESSION_TYPE_ID_SEGMENT")] IdSegment = 2,
    /// <summary>
    /// Expression based on status value in a shortcut path
    /// </summary>
    [pbr::OriginalName("EXPRESSION_TYPE_STATUS_VALUE")] StatusValue = 3,
    /// <summary>
    /// Expression based on a file
    /// </summary>
    [pbr::OriginalName("EXPRESSION_TYPE_FILE_VALUE")] FileValue = 4,
    /// <summary>
    /// Expression based on a specific value with data type
    /// </summary>
    [pbr::OriginalName("EXPRESSION_TYPE_TYPED_VALUE")] TypedValue = 5,
    /// <summary>
    /// These two kinds have no description; their numbers still follow TypedValue and must stay
    /// fixed because filters travel over the wire.
    /// </summary>
    [pbr::OriginalName("EXPRESSION_TYPE_ANY_FIELD")] AnyField = 6,
    [pbr::OriginalName("EXPRESSION_TYPE_PERMISSIONS")] Permissions = 7,
  }

}

#endregion Designer generated code
