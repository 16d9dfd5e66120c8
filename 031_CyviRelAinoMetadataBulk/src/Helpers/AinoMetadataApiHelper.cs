using System.Collections.Generic;
using System.Linq;
using CyviRel.AIVaultAppFramework.Logging;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.ServerBackends.Common.Model;
using CyviRel.BatchProcessor.Components.Interfaces;
using System.Collections.Immutable;
using CyviRel.AinoMetadataClient.Model;
using System;
using CyviRelAPI;

namespace CyviRel.AinoMetadataBulk.Helpers
{
    public static class AinoMetadataApiHelper
    {
        public static int GetFileCount(List<Job> jobs)
        {
            var fileCount = 0;

            foreach (var job in jobs)
            {
                // Files is enumerated per job; a null jobs list or a job with null Files throws.
                fileCount += job.Files.Count();
            }

            return fileCount;
        }

        /// <summary>
        /// Optimised formula to determine how many batches need to be processed based on the trigger limit and number of chunked jobs.
        /// </summary>
        /// <param name="totalJobs">The total number of chunked jobs across all objects to process</param>
        /// <param name="jobsPerBatch">The job trigger limit per batch</param>
        /// <returns>The number of ceiling batches needed to process all files</returns>
        public static int DetermineBatchCount(uint totalJobs, uint jobsPerBatch)
        {
            // Zero per batch would divide by zero, so no batches are reported instead.
            if (jobsPerBatch == 0)
                return 0;

            // Decimal division keeps the fraction for the ceiling: 10 jobs at 4 per batch gives
            // 2.5, rounded up to 3. Integer division would give 2 and drop the last partial batch.
            var batchCount = (int)Math.Ceiling(totalJobs * 1.000m / (jobsPerBatch * 1.000m));
            return batchCount;
        }

        /// <summary>
        /// Gets the Cloud Management API Configuration GUID from the server.
        /// </summary>
        /// <param name="vault"></param>
        /// <param name="instanceModel"></param>
        /// <returns></returns>
        public static string GetCloudManagementApiServerGuid(Vault vault, IInstanceModel instanceModel)
        {
            try
            {
                // Logger is optional on the instance model, so every log call is null-conditional.
                instanceModel.Logger?.Debug($"Fetching CloudManagementApiServerGuid from server.");
                var serverGuid = vault.CloudManagementApiOperations.GetCloudManagementApiConfiguration().ServerGUID;
                instanceModel.Logger?.Debug($"CloudManagementApiServerGuid: {serverGuid}");
                return serverGuid;
            }
            catch (Exception ex)
            {
                instanceModel.Logger?.Error(ex, $"Getting Cloud Management API Configuration GUID failed.");
                // The failure is logged, then rethrown unchanged so callers still see the original
                // exception.
                throw;
            }
        }
    }
}
