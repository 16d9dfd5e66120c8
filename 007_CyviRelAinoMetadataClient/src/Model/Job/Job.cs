/*
 * Describes one unit of work sent in CreateJobsRequest.Jobs: an object version with its files,
 * plus the class id and the user id and culture.
 */
using CyviRel.ServerBackends.Common.Model;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class Job
    {
        public ObjVer ObjVer { get; set; }
        public IEnumerable<ObjectFile> Files { get; set; }
        public int ClassId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// ISO culture specified by the User.
        /// </summary>
        public string UserCulture { get; set; }
    }
}
