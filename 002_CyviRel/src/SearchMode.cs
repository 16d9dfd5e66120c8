/*
 * Chooses how a search is run, from the default through favoring or requiring full-text search to
 * requiring database search; the values 0 to 3 travel as protobuf integers.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  public enum SearchMode {
    /// <summary>
    /// Default is 0, so a request that never sets the mode gets this one.
    /// </summary>
    [pbr::OriginalName("SEARCH_MODE_DEFAULT")] Default = 0,
    [pbr::OriginalName("SEARCH_MODE_FAVOR_FULL_TEXT_SEARCH")] FavorFullTextSearch = 1,
    [pbr::OriginalName("SEARCH_MODE_REQUIRE_FULL_TEXT_SEARCH")] RequireFullTextSearch = 2,
    [pbr::OriginalName("SEARCH_MODE_REQUIRE_DATABASE_SEARCH")] RequireDatabaseSearch = 3,
  }

  #endregion

}
