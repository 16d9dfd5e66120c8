/*
 * Keeps one process-wide manager that creates an AmbInstanceModel for each instance id and hands
 * queue registration and host-service lookups to the AmbService reached through the application.
 * The first call to the parameterized GetInstance creates the manager under a lock; the
 * parameterless overload throws until that has happened. The manager also holds the current
 * logging configuration, and assigning a different object passes it to the LogManager.
 */
using System;
using System.Collections.Generic;
using CyviRelAPI;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.Core;
using CyviRel.VAF.AppTasks;
using CyviRel.AIVaultAppFramework.VaultApplications;
using CyviRel.Extensibility.Applications;
using CyviRel.BatchProcessor.Components;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.AinoMetadataBulk.Logging;
using System.Threading.Tasks;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components
{
    public class AmbInstanceModelManager : InstanceModelManager
    {
        /// <summary>
        /// The single shared manager, set by the first call to the parameterized GetInstance.
        /// </summary>
        private static AmbInstanceModelManager instanceModelManager;
        private static readonly object singletonLock = new object();

        private AmbApplicationLoggingConfiguration currentLoggingConfig;

        internal Application AmbApplication => this.Application as Application;

        internal AmbService Service => this.AmbApplication.BatchProcessor as AmbService;

        public bool? IsTaskManagerReady => AmbApplication?.IsTaskManagerReady;

        public AmbApplicationLoggingConfiguration CurrentLoggingConfig
        {
            get => currentLoggingConfig;
            // Only a different object triggers LogManager.UpdateConfiguration; assigning the same
            // reference again does nothing.
            set
            {
                if (currentLoggingConfig != value)
                {
                    currentLoggingConfig = value;
                    LogManager.UpdateConfiguration(currentLoggingConfig);
                }
            }
        }

        /// <summary>
        /// Only the first call builds the manager. Later calls return the existing one and ignore
        /// their arguments.
        /// </summary>
        public static AmbInstanceModelManager GetInstance(Application application, string serverGuid, bool isMainNode)
        {
            lock (singletonLock)
            {
                if (instanceModelManager == null)
                {
                    instanceModelManager = new AmbInstanceModelManager(application, serverGuid, isMainNode);
                }
                return instanceModelManager;
            }
        }

        /// <summary>
        /// Takes no lock and creates nothing. It throws ApplicationException if no parameterized
        /// GetInstance call has run yet.
        /// </summary>
        public static AmbInstanceModelManager GetInstance()
        {
            if (instanceModelManager == null)
            {
                throw new ApplicationException("Instance model manager not initialized.");
            }
            return instanceModelManager;
        }

        public AmbInstanceModelManager(IBatchProcessorApplication application, string serverGuid, bool isMainNode)
            : base(application, serverGuid, isMainNode)
        {
            currentLoggingConfig = new AmbApplicationLoggingConfiguration();
        }

        /// <summary>
        /// Replaces any model stored under the id with a new one built from the new configuration,
        /// rather than changing the old model. It then copies this node's main-node flag and server
        /// GUID into the new model's state.
        /// </summary>
        public override IInstanceModel UpdateInstanceModelConfig(String instanceId, IBatchConfiguration configuration)
        {
            lock (lockObject)
            {
                var vault = ApplicationContext.PermanentVault;
                InstanceModels[instanceId] = new AmbInstanceModel(instanceId, this, configuration, vault);
                InstanceModels[instanceId].State.IsMainNode = IsMainNode;
                InstanceModels[instanceId].State.ServerGuid = ServerGuid;

                return InstanceModels[instanceId];
            }
        }

        public override IBatchProcessorService GetHostService()
        {
            return Service;
        }

        /// <summary>
        /// Queue registration and removal are handled by the AmbService reached through the
        /// application.
        /// </summary>
        public override bool RegisterInstanceConcurrentQueue(string concurrentQueueId, List<Processor> processors, TaskQueueSettings taskQueueSettings)
        {
            return Service.RegisterInstanceConcurrentQueue(concurrentQueueId, processors, taskQueueSettings);
        }

        public override async Task<bool> UnregisterInstanceConcurrentQueueAsync(string concurrentQueueId, bool destroy = false)
        {
            return await Service.UnregisterInstanceConcurrentQueueAsync(concurrentQueueId, destroy);
        }
    }
}
