/*
 * Declares creating a dashboard sync task from extraction results, returned as a string.
 */
using CyviRel.AinoMetadata.Dashboard.Models;
using System.Collections.Generic;

namespace CyviRel.AinoMetadata.Dashboard
{
    public interface IDashboardSyncTaskFactory
    {
        string CreateDashboardSyncTask(IEnumerable<ExtractMetadataResult> data);
    }
}
