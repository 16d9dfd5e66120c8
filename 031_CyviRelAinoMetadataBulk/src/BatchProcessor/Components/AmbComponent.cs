using System.Diagnostics;
using CyviRel.BatchProcessor.Components;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.AIVaultAppFramework.Logging;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Models;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components
{
	/// <summary>
	/// The AMB Component.
	/// </summary>
	public class AmbComponent : BatchProcessorComponent<AmbConfiguration>
	{
		#region Fields

		/// <summary>
		/// Stored application.
		/// </summary>
		private readonly Application application;			

		/// <summary>
		/// The logger used for general logging related to the component.
		/// Normally used for logging outside any specific task or operation - for example initialization - normally also not disposed
		/// (created with the logger factory and managed by the framework)
		/// </summary>
		private readonly ILogger logger;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor of the component.
		/// Takes the instance ID and the configuration objects directly as arguments.
		/// </summary>		
		public AmbComponent(Application application, string instanceId, IInstanceModelManager instanceModelManager, AmbConfiguration configuration, AmbService hostService)																	
		: base(instanceId, configuration, hostService, application.ApplicationContext)
		{
			// Name includes the instance ID so several instances of this service can be told
			// apart.
			this.Name = "M-Files Aino Metadata Agent at Scale Instance " + instanceId;
			// Initialize all the instance models for all the instances in our service 
			this.InstanceModelManager = AmbInstanceModelManager.GetInstance();

			this.application = application;

			// Create logger for component-level logging
			this.logger = InstanceLoggerFactory.CreateLogger<AmbComponent>(instanceId);

			this.logger?.Trace("Creating component.");
			// Get config and set logging to the instance-specific log
			(InstanceModelManager.GetInstanceModel(instanceId, configuration) as AmbInstanceModel).ConfigureInstanceLogging();
		}
		#endregion
	}
}
