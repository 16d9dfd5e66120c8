#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum FileFormat</summary>
  public enum FileFormat {
    /// <summary>
    /// Native, no format conversion
    /// </summary>
    [pbr::OriginalName("FILE_FORMAT_NATIVE")] Native = 0,
    /// <summary>
    /// Any file converted to PDF
    /// </summary>
    [pbr::OriginalName("FILE_FORMAT_PDF")] Pdf = 1,
    /// <summary>
    /// PDF with the option "No print" or "No text" set
    /// </summary>
    [pbr::OriginalName("FILE_FORMAT_DISPLAY_ONLY_PDF")] DisplayOnlyPdf = 2,
    /// <summary>
    /// Any file converted to plain text
    /// </summary>
    [pbr::OriginalName("FILE_FORMAT_PLAIN_TEXT")] PlainText = 3,
  }

}

#endregion Designer generated code
