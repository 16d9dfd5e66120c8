/*
 * Reports why one job failed, for which object version, and whether Retryable says it may be tried
 * again.
 */
using CyviRel.ServerBackends.Common.Model;

namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class JobOperationFailure
    {
        public string JobId { get; set; }
        public ObjVer ObjVer { get; set; }
        public string Message { get; set; }
        public bool Retryable { get; set; }
    }
}
