/*
 * Reports vault states for several jobs belonging to one batch.
 */
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class ReportJobVaultStatusRequest : BaseRequest
    {
        public string BatchId { get; set; }
        public List<JobVaultStatus> JobVaultStatusReports { get; set; }
    }
}
