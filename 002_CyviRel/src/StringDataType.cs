using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///*
  /// Specifies type of string representation for items with additional metadata (such as Settings, Workflows, or Metadata cards). 
  /// </summary>
  public enum StringDataType {
    /// <summary>
    /// Json is zero, so an unset field means the data is treated as JSON.
    /// </summary>
    [pbr::OriginalName("STRING_DATA_TYPE_JSON")] Json = 0,
    /// <summary>
    /// Keep these numbers stable on the wire.
    /// </summary>
    [pbr::OriginalName("STRING_DATA_TYPE_XML")] Xml = 1,
  }

  #endregion

}
