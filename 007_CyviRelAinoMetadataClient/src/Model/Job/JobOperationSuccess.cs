/*
 * Pairs a JobId with the object version it was accepted for.
 */
using CyviRel.ServerBackends.Common.Model;

namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class JobOperationSuccess
    {
        public string JobId { get; set; }
        public ObjVer ObjVer { get; set; }
    }
}
