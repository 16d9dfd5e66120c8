/*
 * Holds the non-null jobs found by an estimate and derives from them the job count, the total file
 * count across all jobs, and how many batches of the given size those jobs need.
 */
using System.Collections.Generic;
using System.Linq;
using CyviRel.AinoMetadataClient.Model.Job;

namespace CyviRel.AinoMetadataBulk.Models
{
    public class EstimationResult
    {
        private double jobsPerBatch;

        public List<Job> Jobs { get; }
        public int TotalJobs => Jobs.Count;

        public int TotalFiles => Jobs.Sum(j => j.Files.Count());

        /// <summary>
        /// Rounds up partial batches, so 2,500 jobs at 1,000 per batch gives Ceiling(2.5) = 3. A
        /// zero batch size returns 0 instead of dividing by zero.
        /// </summary>
        public int BatchesNeeded => jobsPerBatch == 0 ? 0 : (int)System.Math.Ceiling(TotalJobs * 1d / jobsPerBatch);

        public EstimationResult(List<Job> jobs, uint jobsPerBatch)
        {
            // Null entries are dropped here, so TotalJobs and TotalFiles never count or
            // dereference them.
            Jobs = jobs.Where(j => j != null).ToList();
            this.jobsPerBatch = jobsPerBatch;
        }

        public EstimationResult()
        {
            Jobs = new List<Job>();
            jobsPerBatch = 0;
        }
    }
}
