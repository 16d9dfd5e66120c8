/*
 * Defines the protobuf enum of dependency relations, with Nothing, Fill and Filter as 0, 1 and 2.
 * Each member is tagged with its protobuf name for JSON and reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum DependencyRelation {
      [pbr::OriginalName("DEPENDENCY_RELATION_NOTHING")] Nothing = 0,
      [pbr::OriginalName("DEPENDENCY_RELATION_FILL")] Fill = 1,
      [pbr::OriginalName("DEPENDENCY_RELATION_FILTER")] Filter = 2,
    }

    #endregion

}

#endregion Designer generated code
