using System.Collections.Generic;
using System.Linq;
using CyviRelAPI;

namespace PRIVITOR.RestHandlers
{
    public partial class SearchHandler
    {
        /// <summary>The view path's steps as the client sees them: views by ID, searches with none.</summary>
        private static IEnumerable<CyviRel.Web.Service.Structs.FolderDef> APIFolderDefsToStructFolderDef(FolderDefs defs) =>
            defs.Select(d => new CyviRel.Web.Service.Structs.FolderDef(d.FolderDefType, d.FolderDefType == MFFolderDefType.MFFolderDefTypeViewFolder ? d.View : 0)).ToList();
    }
}
