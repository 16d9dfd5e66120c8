using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///*
  /// Indicates which search engine was used (or what the client application should use if it performs the search locally)
  /// </summary>
  public enum SearchEngine {
    /// <summary>
    /// Unspecified is zero, so a message that never sets this field reads as Unspecified rather
    /// than as any engine.
    /// </summary>
    [pbr::OriginalName("SEARCH_ENGINE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("SEARCH_ENGINE_DT_SEARCH")] DtSearch = 1,
    [pbr::OriginalName("SEARCH_ENGINE_IDOL")] Idol = 2,
    [pbr::OriginalName("SEARCH_ENGINE_AZURE_SEARCH")] AzureSearch = 3,
    [pbr::OriginalName("SEARCH_ENGINE_SMART_SEARCH")] SmartSearch = 4,
    [pbr::OriginalName("SEARCH_ENGINE_AINO_SEARCH")] AinoSearch = 5,
    /// <summary>
    /// Values are sent as numbers. An older peer that meets an unknown number keeps it as an
    /// unnamed integer instead of failing.
    /// </summary>
    [pbr::OriginalName("SEARCH_ENGINE_GOLDFISH")] Goldfish = 6,
  }

  #endregion

}
