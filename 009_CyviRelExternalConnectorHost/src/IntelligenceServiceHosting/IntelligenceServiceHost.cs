/*
 * Hosts the intelligence services and their configured provider instances, and answers automatic
 * metadata requests by running every registered provider in parallel and merging what they
 * suggest. Start keeps only the handles whose target is an intelligence service and builds a
 * provider record for each enabled instance. InvalidateProvider later removes, disposes and
 * optionally recreates one record, and Stop disposes them all. A recursive reader/writer lock
 * guards the provider list: building, invalidation and Stop write, while request fan-out and
 * lookups read. Per-provider results can come from an in-memory cache keyed by user, provider
 * instance and object version, and each request relays analytics with timing and confidence
 * figures.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility;
using CyviRel.Extensibility.Common.Analytics;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.ExternalConnectorHost.ApplicationServiceHosts;
using CyviRel.ExternalConnectorHost.IntelligenceServiceHosting.MetadataResultCache;
using CyviRelAPI;

namespace CyviRel.ExternalConnectorHost.IntelligenceServiceHosting
{
	/// <summary>
	/// Derives from MarshalByRefObject, so callers in another application domain get a proxy to
	/// this single host rather than a serialized copy.
	/// </summary>
	public sealed class IntelligenceServiceHost : MarshalByRefObject, IServiceHost, IDisposable
	{
		/// <summary>
		/// Set by Start and read only by InvalidateProvider when it recreates a provider; it stays
		/// null until Start has run.
		/// </summary>
		private IRemoteDomainMap domainMap;

        /// <summary>
        /// Created in the constructor, emptied per provider on invalidation, emptied completely by
        /// Stop and disposed by Dispose.
        /// </summary>
        private IMetadataResultCache metadataResultCache;

		/// <summary>
		/// Tells if the service is "recognizable", that is, should we try to start it.
		/// </summary>
		/// <param name="service">The service to check.</param>
		internal static bool IsRecognizableService(CyviRel.Extensibility.Applications.IService service)
		{
			// Get the interface and see what it is.
			if (service is CyviRel.Extensibility.IntelligenceServices.IIntelligenceService)
				return true;
			// No recognizable service.
			return false;
		}

		/// <summary>
		/// Gets the instance to server vault gateway operational interface.
		/// </summary>
		public IServerVaultDataAccess ServerVaultDataAccess => ApplicationHost.ServerVaultDataAccess;

		/// <summary>
		/// Gets the access to server.
		/// </summary>
		public CyviRel.Extensibility.Applications.IServerAccess ServerAccess { get; private set; }

		/// <summary>
		/// Supplies the vault data access, error reporter, application lock and per-vault settings
		/// used throughout this class.
		/// </summary>
		public ApplicationHosting.ApplicationHost ApplicationHost { get; }

		/// <summary>
		/// Recomputed by SetHasActiveProviders after every change to the provider list and reset to
		/// false by Stop.
		/// </summary>
		public bool HasActiveProviders { get; private set; } = false;

		/// <summary>
		/// Recursion is required: CreateProvidersFromService holds the write lock when its catch
		/// block calls GetIntelligenceProviderFullNameAndId, which takes the read lock on the same
		/// thread.
		/// </summary>
		private System.Threading.ReaderWriterLockSlim intelligenceProvidersRwLock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
		/// <summary>
		/// InvalidateProvider replaces this list with a filtered copy instead of removing in place,
		/// so code holding the old reference keeps seeing the old contents.
		/// </summary>
		private List<IntelligenceProviderWithProcessedDeclaration> intelligenceProviders = new List<IntelligenceProviderWithProcessedDeclaration>();

		/// <summary>
		/// One wrapped entry per intelligence service passed to CreateProvidersFromService, kept
		/// even when none of its providers load; GetSupportedTerms searches it, and Stop does not
		/// clear it.
		/// </summary>
		private List<RemoteRef<IIntelligenceService>> services = new List<RemoteRef<IIntelligenceService>>();

		public IntelligenceServiceHost(ApplicationHosting.ApplicationHost applicationHost)
		{
			// The application host must be supplied here because ServerVaultDataAccess and the
			// error reporting in later calls are read through it.
			this.ApplicationHost = applicationHost;
            // The cache is always the in-memory implementation, so cached results do not outlive
            // this host instance.
            this.metadataResultCache = new MetadataResultMemoryCache();
		}

		/// <summary>
		/// Initializes the host. Called from the first thread that uses the host class.
		/// </summary>
		public void Start
		(
			Vault adminVault,
			IRemoteDomainMap domainMap,
			CyviRel.Extensibility.Applications.IServerAccess serverAccess,
			IEnumerable<Tuple<VaultApplicationInfo, RemoteRef<CyviRel.Extensibility.Applications.IService>>> appInfoWithserviceHandles
		)
		{
			// Filter the services to only intelligence services
			var intelligenceServices = new List<Tuple<VaultApplicationInfo, RemoteRef<CyviRel.Extensibility.Applications.IService>>>();
			// Entries whose target is not an intelligence service are dropped here, and
			// CreateProvidersFromService repeats the same check for callers that reach it
			// directly.
			foreach(var appInfoWithserviceHandle in appInfoWithserviceHandles)
			{
				if(appInfoWithserviceHandle.Item2.Target is IIntelligenceService)
				{
					intelligenceServices.Add(appInfoWithserviceHandle);
				}
			}

			// Must be set before any request arrives, because each on-disk file content source is
			// built with this server access.
			this.ServerAccess = serverAccess;

			// Stored before providers are built so that a later InvalidateProvider can resolve the
			// owning application's remote domain.
			this.domainMap = domainMap;
			// Each service takes the write lock separately, so a request arriving between two
			// services sees the providers built so far.
			foreach(var service in intelligenceServices)
			{
				this.CreateProvidersFromService(adminVault, service.Item2, service.Item1);
			}
		}

		/// <summary>
		/// Registers the service, then creates and keeps one provider record per configured
		/// instance that reports itself enabled. Instances that are disabled or that fail are left
		/// out, and failures are reported instead of thrown. It is public, so services can also be
		/// added after Start.
		/// </summary>
		public void CreateProvidersFromService
		(
			Vault adminVault,
			RemoteRef<CyviRel.Extensibility.Applications.IService> service,
			VaultApplicationInfo appInfo
		)
		{
			// A handle that is not an intelligence service registers nothing, not even in the
			// services list.
			var intelligenceService = service.Target as IIntelligenceService;
			if(null == intelligenceService)
			{
				// Not an intelligence service.
				return;
			}

			// Registration and provider creation happen under the write lock, so fan-out and
			// invalidation wait until the whole service is processed.
			using (intelligenceProvidersRwLock.Write())
			{
				// The service is recorded before any provider is created, so GetSupportedTerms can
				// find it even if every provider fails.
				services.Add(RemoteRef.Wrap(intelligenceService));
				// Yields the instance keys; each key becomes the provider's InstanceId and is the
				// key used by invalidation and request targeting.
				var providers = intelligenceService.GetConfiguredInstances();
				foreach(var providerInstanceKey in providers)
				{
					// Failures are caught per instance, so one bad provider does not stop the rest
					// from loading. The reported name comes from
					// GetIntelligenceProviderFullNameAndId, which usually returns the bare key
					// because the failed record was never added.
					try
					{
						// Each instance gets a fresh context whose transaction vault is the
						// administrative vault passed to Start.
						CyviRel.Extensibility.Applications.IOperationContext operationContext = new ApplicationHosting.OperationContext()
						{
							TransactionVault = adminVault
						};

						// Check if provider is enabled.
						if(!intelligenceService.IsProviderEnabled(operationContext, providerInstanceKey))
							continue;

						// Create the provider instance
						var intelligenceProviderInstance = new RemoteRef<IIntelligenceProvider>
						(intelligenceService.CreateProvider(operationContext, providerInstanceKey));

						// The record bundles the instance key, application info, wrapped service
						// and wrapped provider, and later supplies FullNameAndId and the processed
						// declaration.
						IntelligenceProviderWithProcessedDeclaration providerWithDeclaration = new IntelligenceProviderWithProcessedDeclaration(
								providerInstanceKey,
								appInfo,
								RemoteRef.Wrap(intelligenceService),
								intelligenceProviderInstance
							);
						// The processed declaration supplies TimeoutSeconds for the request wait
						// and MaxNumberOfSuggestionsPerTerm for trimming, so Populate must run
						// before the record is used.
						providerWithDeclaration.Populate(ServerVaultDataAccess, intelligenceProviderInstance.Target.Declaration);
							

						// Added only after creation and Populate both succeed, so the list never
						// holds a half-initialized record.
						this.intelligenceProviders.Add(providerWithDeclaration);
					}
					catch(Exception ex)
					{
						// Handle any exceptions.
						this.ApplicationHost.ErrorReporter.ReportError
						(
							this.GetIntelligenceProviderFullNameAndId(providerInstanceKey),
							ex
						);
					}
				}

				// Evaluated once after all instances of this service, still under the write lock.
				SetHasActiveProviders();
			}
		}

		/// <summary>
		/// Called before stop is called to all hosts to let them know that the shutdown is coming.
		/// </summary>
		public void PrepareToStop()
		{
		}
		
		/// <summary>
		/// Stops the instance.
		/// </summary>
		public void Stop(Vault permanentVault)
		{
			// Teardown runs under the write lock, so no fan-out or invalidation can read the list
			// while providers are disposed and cleared.
			using (intelligenceProvidersRwLock.Write())
			{
				// Dispose applications
				foreach (IntelligenceProviderWithProcessedDeclaration app in this.intelligenceProviders)
				{
					// Provider holds the RemoteRef wrapper taken from the record, and the
					// IDisposable test below is applied to that value.
					var providerInstance = app.Provider;
					if (providerInstance is IDisposable)
					{
						// Disposal exceptions are swallowed, so one failing provider cannot stop
						// the others from being disposed or the storage cleanup below from
						// running.
						try
						{
							((IDisposable)providerInstance).Dispose();
						}
						catch { }
					}
				}



				// Remove registration entry in the algorithm storage.
				string algoStorageKey = "M-Files.Configuration.ProviderDomains";
				// Reads every named value under the key and removes exactly the names found, which
				// leaves the key's configuration values empty in the permanent vault.
				var namedValues = permanentVault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFConfigurationValue, algoStorageKey);
				permanentVault.NamedValueStorageOperations.RemoveNamedValues(MFNamedValueType.MFConfigurationValue, algoStorageKey, namedValues.Names);

				// List, flag and cache are reset together, so after Stop every request gets the
				// empty result from the provider count check.
				this.intelligenceProviders.Clear();
				this.HasActiveProviders = false;

                // Cached results would otherwise survive into providers created by a later start.
                this.metadataResultCache.RemoveAll();
			}
		}


		/// <summary>
		/// Handles an automatic metadata query.
		/// </summary>
		/// <param name="vault">Vault.</param>
		/// <param name="callinfo">Call information.</param>
		/// <param name="request">Request.</param>
		/// <param name="files">Files related to the request.</param>
		/// <returns>The property value suggestions gathered from the providers.</returns>
		public CyviRel.Common.Types.AutomaticMetadataResult GetAutomaticMetadataForFiles(Vault vault, CyviRel.Common.Types.CallInformation callinfo, CyviRel.Common.Types.AutomaticMetadataRequest request, CyviRelAPI.ObjVer existingObjectVersion, CyviRelAPI.PropertyValues existingPropertyValues, CyviRel.Common.Types.StringCollection files)
		{
			// The whole request holds the application lock in read mode; the provider-list lock is
			// held only for the fan-out and the wait.
			using (ApplicationHost.ApplicationLock.Read())
			{
				// Return empty result if there are no providers
				if (this.intelligenceProviders.Count == 0)
					return new CyviRel.Common.Types.AutomaticMetadataResult();

				// Start of the overall timing reported as ElapsedDurationInMilliseconds, which
				// also covers post-processing.
				DateTime startTime = DateTime.UtcNow;

				// Concurrent because it is filled after the wait from tasks that may still be
				// running.
				var timedOutProviders = new ConcurrentBag<string>();

				// Extract the file paths to local disk file location.
				var fileContentSources = new FileContentSourceCollection();
				// With null or no files, providers still run, but with an empty content source
				// collection.
				if (files != null && files.Any())
				{
					foreach (var filePath in files)
                    {
						// Each path becomes an on-disk content source that reads through
						// ServerAccess, which is why Start must have set it.
						fileContentSources.Add(new FileContentSourceOnDisk(ServerAccess, filePath));
                    }
				}

				// Compile our request.
				var providerRequest = new HostMetadataRequest(
					existingPropertyValues,
					fileContentSources,
					request.ObjectType,
					existingObjectVersion,
					request.CustomData
				);

				// Create a list for the results.
				var tasks = new ConcurrentBag<Task>();
				// Maps Task.Id to the provider's FullNameAndId so that timed-out tasks can be
				// named; on a key collision the update function keeps the name already stored.
				var taskProviderMap = new ConcurrentDictionary<int, string>();
				// Concurrent because every provider task adds its results from its own thread.
				ConcurrentBag<CyviRel.Common.Types.PropertyValueSuggestion> propertyValueSuggestionsFromProviders = new ConcurrentBag<CyviRel.Common.Types.PropertyValueSuggestion>();
				// For each provider, spawn gathering the results into a separate thread.
				using (intelligenceProvidersRwLock.Read())
				{
					// One task per registered provider, including disabled or untargeted ones;
					// those return an empty list from the single-provider method.
					foreach (var providerInstance in this.intelligenceProviders)
					{
						// The foreach variable is a fresh variable in each iteration, so each task
						// captures its own provider.
						var task = new Task(() =>
						{
							var results = GetAutomaticMetadataForFilesForSingleProvider(providerInstance, vault, callinfo, request, providerRequest);
							foreach (var result in results)
								propertyValueSuggestionsFromProviders.Add(result);
						});

						// The task starts before its id is mapped, which is fine because the map
						// is read only after the wait.
						task.Start();

						// The key is the task id, not the provider name, so providers sharing a
						// name still map separately.
						taskProviderMap.AddOrUpdate(task.Id, providerInstance.FullNameAndId, (id, providerName) =>
						{
							return providerName;
						}
						);

						// Added to the bag that WaitAll receives as an array below.
						tasks.Add(task);
					}

					// Wait for the metadata retrieval tasks to complete
					var timeoutSeconds = this.intelligenceProviders.Select(p => p.ProcessedDeclaration.TimeoutSeconds).Max() + 1;
					// The wait limit is the largest declared TimeoutSeconds plus one; for
					// providers declaring 10 and 30 seconds, the request waits up to 31 seconds.
					// WaitAll returns false on timeout without cancelling anything, so late tasks
					// keep running in the background.
					if (!Task.WaitAll(tasks.ToArray(), TimeSpan.FromSeconds(timeoutSeconds)))
					{
						// Collect the providers whose tasks timed out
						foreach (var task in tasks)
						{
							// Tasks still running at this moment count as timed out, even if they
							// finish a moment later.
							if (!task.IsCompleted)
							{
								// The fallback name is used only if the task id was never mapped.
								string providerName = string.Empty;

								// Looks up the provider name that was mapped to this task's id.
								taskProviderMap.TryGetValue(task.Id, out providerName);

								// The collected names are joined into the TimedOutTasks analytics
								// property.
								timedOutProviders.Add(providerName);
							}
						}
					}
				}

				// Create the final result collection.
				CyviRel.Common.Types.AutomaticMetadataResult result = new CyviRel.Common.Types.AutomaticMetadataResult();

				// Snapshot of the bag; suggestions that timed-out tasks add after this point are
				// not returned.
				foreach (var suggestion in propertyValueSuggestionsFromProviders)
				{
					result.PropertyValueSuggestions.Add(suggestion);
				}

				// Removes duplicate and conflicting suggestions and sorts the rest by quality
				// before the statistics are computed.
				this.PostProcessPropertyValueSuggestions(result);

				// Analytics failures are swallowed, so they never change or fail the result
				// returned to the caller.
				try
				{
					DateTime endTime = DateTime.UtcNow;

					var analyticsEvent = new AnalyticsEvent();

					// Statistics are computed from the post-processed result, so they describe
					// what the caller receives.
					int suggestionCount = result.PropertyValueSuggestions.Count();
					// These stay 0 for an empty result.
					float min = 0f, max = 0f, avg = 0f;

					// The guard is needed because LINQ Min, Max and Average throw on an empty
					// sequence.
					if (suggestionCount > 0)
					{
						// Quality is reported under the Confidence metric names.
						min = result.PropertyValueSuggestions.Min(x => x.Quality);
						// Highest quality among the post-processed suggestions.
						max = result.PropertyValueSuggestions.Max(x => x.Quality);
						// Mean quality among the post-processed suggestions.
						avg = result.PropertyValueSuggestions.Average(x => x.Quality);
					}


					// Two timed-out providers A and B give "A|B"; no timeouts give the fixed
					// success text.
					string timedOutProviderText = timedOutProviders.Count == 0 ? "All completed successfully" : string.Join("|", timedOutProviders);



					// Identifies the vault the request ran against.
					analyticsEvent.AddProperty("Vault", vault.GetGUID());
					// Either the success text or the joined provider names.
					analyticsEvent.AddProperty("TimedOutTasks", timedOutProviderText);

					// Covers the fan-out, the wait, merging and post-processing.
					analyticsEvent.AddMetric("ElapsedDurationInMilliseconds", (endTime - startTime).TotalMilliseconds);
					// Equal to 0 when there were no suggestions.
					analyticsEvent.AddMetric("MinimumConfidence", min);
					// Equal to 0 when there were no suggestions.
					analyticsEvent.AddMetric("MaximumConfidence", max);
					// Equal to 0 when there were no suggestions.
					analyticsEvent.AddMetric("AverageConfidence", avg);
					// Counted after post-processing, so removed duplicates are not included.
					analyticsEvent.AddMetric("TotalSuggestions", suggestionCount);

					// The first argument distinguishes this whole-request event from the
					// per-provider event.
					this.ServerVaultDataAccess.RelayAnalyticsInformation("AUTO_METADATA", AnalyticsCategories.IntelligenceServiceHost, analyticsEvent.ToJson());
				}
				catch { }

				// Sorted by quality, highest first.
				return result;
            }
        }

		/// <summary>
		/// Runs one provider for one request. It gets the provider's result from the cache or from
		/// the provider, keeps the best suggestion per distinct value and the top few per
		/// suggestion type, maps them to property value suggestions, and may add a diagnostics
		/// suggestion. Exceptions are reported, not thrown.
		/// </summary>
		private IList<CyviRel.Common.Types.PropertyValueSuggestion> GetAutomaticMetadataForFilesForSingleProvider
		(
			IntelligenceProviderWithProcessedDeclaration providerInstance,
			Vault vault,
			CyviRel.Common.Types.CallInformation callInfo,
			CyviRel.Common.Types.AutomaticMetadataRequest request,
			MetadataRequest providerRequest
		)
		{
			// Whatever is added before a failure is still returned, because the catch below does
			// not clear this list.
			var result = new List<CyviRel.Common.Types.PropertyValueSuggestion>();

			// These early exits return before any analytics are sent for this provider.
			if (!IsTargetProvider(providerInstance, request))
				return result;

			// Reads the live declaration from the provider instance, not the processed copy, so
			// the enabled state is current.
			if (!providerInstance.Provider.Target.Declaration.Enabled)
				return result;

			// A provider that declares no suggestion kinds is not called at all.
			if (!providerInstance.Provider.Target.Declaration.Suggestions.Any())
				return result;

			// Start of the timing for the per-provider ElapsedDurationInMilliseconds metric.
			DateTime startTime = DateTime.UtcNow;

			// Stays empty if an exception occurs before the cache decision; otherwise becomes
			// "Yes" or "No".
			string isResultFetchedFromCache = string.Empty;

			try
			{
				// Carries the caller's call information and the request's vault to the provider.
				InternalOperationContext operationContext = new ApplicationHosting.InternalOperationContext
				{
					CallInfo = callInfo,
					TransactionVault = vault
				};

                // Placeholder; every branch below overwrites it.
                MetadataResult generalResult = new MetadataResult();

                // The cache is used only when the vault setting allows it and the request names a
                // stable object version.
                if (IsCacheEnabled(vault) && IsCacheable(request))
                {
                    // Get from cache
                    var userId = vault.CurrentLoggedInUserID;
                    // The provider part of the cache key is the instance key, which is the key
                    // InvalidateMetadataCacheForProvider clears.
                    var providerId = providerInstance.InstanceId;
                    // The object version part of the cache key, which IsCacheable has already
                    // checked.
                    var objVer = request.ObjVer;

                    // A null return is treated as a miss.
                    generalResult = this.metadataResultCache.Get(userId, providerId, objVer);

                    if (generalResult == null)
						{
						// Reported in the FetchedFromCache analytics property.
						isResultFetchedFromCache = "No";

						// Calculate suggestions
						generalResult = providerInstance.Provider.Target.ExtractMetadata(operationContext, providerRequest);

						// Update cache
						if (generalResult != null && generalResult.Cacheable)
						{
							// Stored only when the provider marks the result Cacheable, so
							// providers can opt out per result.
							this.metadataResultCache.Set(userId, providerId, objVer, generalResult);
						}
					}
                    else
					{
						// On a hit the provider is not called.
						isResultFetchedFromCache = "Yes";
					}
                }
                else
                {
					// Same as a cache miss, but the result is never stored.
					isResultFetchedFromCache = "No";

					// Process without caching
					generalResult = providerInstance.Provider.Target.ExtractMetadata(operationContext, providerRequest);
                }

                // Take best results with desired granularity
                var bestGeneralSuggestions = new List<MetadataSuggestion>();
                // Holds the output of the per-type trimming below.
                var finalSuggestions = new List<MetadataSuggestion>();
                // Suggestions the value comparer treats as the same value collapse to the one with
                // the highest confidence; values 0.6 and 0.9 for one value leave only 0.9.
                foreach (var groupedResult in generalResult.Suggestions.GroupBy(x => x, MetadataSuggestion.SuggestionValueComparer))
                {
                    // The stable sort means that, on equal confidence, the suggestion the provider
                    // listed first is kept.
                    bestGeneralSuggestions.Add
                        (groupedResult
                            .Select(s => s)
                            .OrderByDescending(i => i.Confidence)
                            .ToList()
                            .First()
                        );
                }

                // Within each suggestion Type, keeps the top MaxNumberOfSuggestionsPerTerm by
                // confidence; with a limit of 2 and confidences 0.9, 0.7 and 0.4, only 0.9 and 0.7
                // remain.
                foreach (var groupedResult in bestGeneralSuggestions.GroupBy(s => s.Type))
                {
                    // The limit is cast from the processed declaration to int for Take.
                    finalSuggestions.AddRange(groupedResult
                        .OrderByDescending(s => s.Confidence)
                        .Take((int)providerInstance.ProcessedDeclaration.MaxNumberOfSuggestionsPerTerm)
                        .ToList());
                }

				// Initialize the result mapper
				IntelligenceServiceResultMapper resultMapper = new IntelligenceServiceResultMapper(providerInstance, this);

				// Initialize diagnostics output if enabled
				string diagnosticsMessage = "";

				// Convert the result to a suggestion for all finalized suggestions
				foreach (var generalSuggestion in finalSuggestions)
				{
					// Used only in the diagnostics text; suggestion kinds other than the two
					// handled below leave it empty.
					var suggestionData = "";

					if (generalSuggestion is TextValueMetadataSuggestion)
					{
						// Text suggestions show their trimmed display value.
						suggestionData = ((TextValueMetadataSuggestion)generalSuggestion).DisplayValue.Trim();
					}
					else if (generalSuggestion is VaultReferenceMetadataSuggestion)
					{
						var metadataSuggestion = (VaultReferenceMetadataSuggestion)generalSuggestion;
						// Vault references show the object type and id, for example "Type: 0, Id:
						// 15".
						suggestionData = string.Format("Type: {0}, Id: {1}", metadataSuggestion.ObjId.Type, metadataSuggestion.ObjId.ID);
					}

					// One metadata suggestion may map to zero, one or several property value
					// suggestions.
					var resultsMappedToSuggestions = resultMapper.MapToPropertyValueSuggestions(
						callInfo,
						generalSuggestion,
						request.ObjectType,
						request.PropertyValues
					);

					// Every mapped suggestion is returned; the diagnostics text below only
					// describes them.
					foreach (var resultMappedToSuggestion in resultsMappedToSuggestions)
					{
						result.Add(resultMappedToSuggestion);
					}

					// Append output information for diagnostics
					if (providerInstance.Provider.Target.Declaration.DiagnosticsOutputPropertyDefId.HasValue)
					{
						// Adds a line such as "Keyword: invoice (0.87)" with the confidence
						// formatted to two decimals.
						diagnosticsMessage += generalSuggestion.Type + ": " + suggestionData + " " + string.Format("({0:F2})\n", generalSuggestion.Confidence);
						foreach (var resultMappedToSuggestion in resultsMappedToSuggestions)
						{
							// Shown when the property definition cannot be found.
							string propertyDefName = "<empty>";
							// A null entry from PropertyDefs keeps the "<empty>" placeholder.
							var pDef = ServerVaultDataAccess.PropertyDefs[resultMappedToSuggestion.PropertyDef];
							if(pDef != null)
							{
								propertyDefName = pDef.Name;
							}

							// A trailing "*" marks mapped suggestions whose CreatesNewValue is
							// true.
							string addOnlyIfEmptyIndicator = resultMappedToSuggestion.CreatesNewValue ? "*" : "";
							// Each mapped suggestion gets an indented arrow line with its property
							// name, value, marker and quality.
							diagnosticsMessage += " --> " + propertyDefName + ": " + resultMappedToSuggestion.DisplayValue + addOnlyIfEmptyIndicator + " " + string.Format("({0:F2})\n", resultMappedToSuggestion.Quality);
						}
						// A blank line separates the diagnostics of consecutive metadata
						// suggestions.
						diagnosticsMessage += "\n";
					}
				}

				// End suggestion creation without error.
				if (providerInstance.Provider.Target.Declaration.DiagnosticsOutputPropertyDefId.HasValue)
				{
					// The whole diagnostics text becomes one multi-line text value.
					CyviRel.Common.Types.TypedValue tv = new CyviRel.Common.Types.TypedValue(Common.Types.DataType.MultiLineText, diagnosticsMessage);
					// Added with quality 1 to the declared diagnostics property, even when no
					// suggestions were produced and the text is empty.
					CyviRel.Common.Types.PropertyValueSuggestion output = new CyviRel.Common.Types.PropertyValueSuggestion(diagnosticsMessage, new Common.Types.PropertyValue(providerInstance.Provider.Target.Declaration.DiagnosticsOutputPropertyDefId.Value, tv), 1, false, "");
					// It then goes through the same post-processing and quality ordering as every
					// other suggestion.
					result.Add(output);
				}
			}
			catch (Exception ex)
			{
				// Report server internal error.
				ApplicationHost.ErrorReporter.ReportError(providerInstance.FullNameAndId, ex);

				// Report what we failed to do.
				ApplicationHost.ErrorReporter.ReportWarning(
					providerInstance.FullNameAndId,
					String.Format(
						CyviRel.ExternalConnectorHost.ErrorStrings.ProcessingMetadataSuggesionsFailed,
						providerInstance.Provider.Target.Name,
						callInfo.UserID)
					);
			}
            
			// Runs after the catch, so failed provider calls are still timed and reported, with
			// whatever suggestions they added before failing.
			try
			{
				// End of the timing for this provider.
				DateTime endTime = DateTime.UtcNow;

				var analyticsEvent = new AnalyticsEvent();

				// Counted before post-processing, so duplicates removed later are still included
				// here.
				int suggestionCount = result.Count();

				// These stay 0 for an empty result.
				float min = 0f, max = 0f, avg = 0f;

				// The guard is needed because Min, Max and Average throw on an empty sequence.
				if (suggestionCount > 0)
				{
					// Lowest quality among this provider's suggestions.
					min = result.Min(x => x.Quality);
					// Highest quality among this provider's suggestions.
					max = result.Max(x => x.Quality);
					// Mean quality among this provider's suggestions.
					avg = result.Average(x => x.Quality);
				}

				// Identifies the vault the request ran against.
				analyticsEvent.AddProperty("Vault", vault.GetGUID());
				// Identifies the provider whose call is being reported.
				analyticsEvent.AddProperty("Provider", providerInstance.FullNameAndId);
				// "Yes", "No", or empty when the call failed before the cache decision.
				analyticsEvent.AddProperty("FetchedFromCache", isResultFetchedFromCache);

				// Covers the cache lookup or provider call and the mapping.
				analyticsEvent.AddMetric("ElapsedDurationInMilliseconds", (endTime - startTime).TotalMilliseconds);
				// Equal to 0 when there were no suggestions.
				analyticsEvent.AddMetric("MinimumConfidence", min);
				// Equal to 0 when there were no suggestions.
				analyticsEvent.AddMetric("MaximumConfidence", max);
				// Equal to 0 when there were no suggestions.
				analyticsEvent.AddMetric("AverageConfidence", avg);
				// Includes the diagnostics suggestion when one was added.
				analyticsEvent.AddMetric("TotalSuggestions", suggestionCount);

				// The first argument marks this as the per-provider event, separate from the
				// whole-request event.
				this.ServerVaultDataAccess.RelayAnalyticsInformation("AUTO_METADATA_SNGLE_PROV", AnalyticsCategories.IntelligenceServiceHost, analyticsEvent.ToJson());
			}
			catch { }

			// Returned to the fan-out task, which copies every entry into the shared bag.
			return result;
		}

		/// <summary>
		/// A request is cacheable only when its object version pins fixed content: a positive
		/// version number for a vault object, or a non-empty item id for a repository object.
		/// </summary>
		private bool IsCacheable(CyviRel.Common.Types.AutomaticMetadataRequest request)
        {
            // Checking if cache is possible
            var objVer = request?.ObjVer;
            // A null request or a missing ObjVer is not cacheable.
            if (objVer == null)
                return false;

            // An uninitialized ObjVer cannot be a cache key.
            if (objVer.IsUninitialized())
                return false;

            // An empty repository connection id marks an object in the vault itself.
            if (String.IsNullOrEmpty(objVer.RepositoryConnectionId))
            {
                // Regular vault object
                // Has to have valid version number in the objver.
                var version = objVer.Version;
                // Version 0 or a missing version is rejected; version 3 is accepted.
                if (version != null && version.Version > 0)
                {
                    return true;
                }
            }
            else
            {
                // Repository object
                // Has to have valid reposity item id
                var repositoryItemId = objVer.RepositoryItemId;
                // A repository object needs a non-empty item id.
                if (!String.IsNullOrEmpty(repositoryItemId))
                {
                    return true;
                }
            }
            // Reached by a vault object without a positive version or a repository object without
            // an item id.
            return false;
        }

        /// <summary>
        /// Reads the UseCache value from the vault's settings section and defaults to true when it
        /// is absent.
        /// </summary>
        private bool IsCacheEnabled(Vault vault)
        {
            // Under unit tests the cache is used without reading vault settings.
            if (UnitTestStatus.Testing)
                return true; // Enable cache always for unit tests
            // The section name and the default of true decide the result when no value is
            // configured.
            return this.ApplicationHost
                .GetSettings(vault, "MFServer.IntelligenceServices")
                .GetValue<bool>("UseCache", true);
        }

        /// <summary>
        /// Gets the terms supported by the given intelligence service provider.
        /// </summary>
        /// <param name="operationContext">Operation context.</param>
        /// <param name="providerName">Name of the provider instance we're using.</param>
        /// <param name="baseTerm">Descendants of this term returned.</param>
        /// <returns>Returns the matching terms. Empty if the provider or its thesaurus is not found.</returns>
        public IEnumerable<CyviRel.Extensibility.Terminologies.Term> GetSupportedTerms(CyviRel.Extensibility.Applications.IOperationContext operationContext, string providerName, string baseTerm, CyviRel.Extensibility.Terminologies.TermRelationFlags flags)
        {
            // Stays empty when no service owns the provider or it has no thesaurus.
            List<CyviRel.Extensibility.Terminologies.Term> matchingTerms = new List<CyviRel.Extensibility.Terminologies.Term>();

            // Find the service that has such a provider.
            var service = services.Find((o) => o.Target.GetConfiguredInstances().Contains(providerName));
            // The first service whose configured instances list the provider name is used, and the
            // list is fetched again from every service on each call.
            if (service != null)
            {
                // Fetch the terminology.
                var terminology = service.Target
                    .GetTerminology(operationContext, providerName);

                // A null terminology and a null thesaurus both leave the result empty.
                var terms = terminology?.Thesaurus;
                if (terms != null)
                {
                    // Selects the terms related to baseTerm according to flags.
                    matchingTerms = CyviRel.ExternalConnectorHost.TerminologyProviderHosting.TermHelper.GetTerms(baseTerm, flags, terms);
                }
            }
            // Never null; an empty list when nothing matched.
            return matchingTerms;
        }

        /// <summary>
        /// Must be called while holding the write lock, since it enumerates the provider list that
        /// writers change.
        /// </summary>
        private void SetHasActiveProviders()
        {
            // Stays false for an empty list.
            bool hasActiveProviders = false;
            // Reads each provider's live declaration, so the flag reflects the enabled state at
            // the time of the call.
            foreach (IntelligenceProviderWithProcessedDeclaration intelligenceProvider in this.intelligenceProviders)
            {
                // One enabled provider is enough to set the flag.
                if (intelligenceProvider.Provider.Target.Declaration.Enabled)
                {
                    // True as soon as an enabled provider is found.
                    hasActiveProviders = true;
                    // No need to check the remaining providers.
                    break;
                }
            }
            // Written once after the scan.
            this.HasActiveProviders = hasActiveProviders;
        }

        /// <summary>
        /// After both grouping passes, the surviving suggestions are sorted by quality, highest
        /// first, into a new collection.
        /// </summary>
        private void PostProcessPropertyValueSuggestions(CyviRel.Common.Types.AutomaticMetadataResult result)
        {
            /* Post processing includes merging or deleting duplicate and conflicting
             * suggestions. This is a relatively expensive operation because it requires
             * grouping but only affects the suggestions that have the same property def
             * and value. Lookup suggestions are handled separately because there can be
             * multiple different lookups for the same item in a single property value. */

            // Handle all properties except lookups.
            var duplicateNonLookupPropertyValueSuggestions = result.PropertyValueSuggestions
                .Where(x => x.Value.DataType != Common.Types.DataType.Lookup)
                .GroupBy(
                    x => new GroupingKey(x.Value, x.PropertyDef, x.DisplayValue)
                );

            // Uses the same key as non-lookups, which compares lookups by item name, so different
            // items with the same name fall into one group.
            var singlePropertyValueLookupSuggestions = result.PropertyValueSuggestions
                .Where(x => x.Value.DataType == Common.Types.DataType.Lookup)
                .GroupBy(
                    x => new GroupingKey(x.Value,x.PropertyDef, x.DisplayValue)
                );

            // Both grouping queries captured the old collection when they were built, so replacing
            // the property does not empty their source; they are evaluated in the loops below.
            result.PropertyValueSuggestions = new Common.Types.PropertyValueSuggestionCollection();

            // From each group of non-lookup duplicates, only the highest-quality suggestion
            // survives.
            foreach (var suggestionDuplicateGroup in duplicateNonLookupPropertyValueSuggestions)
                result.PropertyValueSuggestions.Add(
                    suggestionDuplicateGroup
                    .OrderByDescending(i => i.Quality)
                    .FirstOrDefault()
            );

            // Handle lookups.
            foreach (var suggestionDuplicateGroup in singlePropertyValueLookupSuggestions)
            {
                // Materialized because the group is counted and enumerated several times below.
                var suggestionDuplicateGroupList = suggestionDuplicateGroup.ToList();

                // A group with several members survives as its best suggestion only when all their
                // Values compare equal; if any differ, the whole group is dropped and none of its
                // suggestions is returned.
                if (suggestionDuplicateGroupList.Count() == 1)
                {
                    // Only one value with this property def, use as is.
                    result.PropertyValueSuggestions.Add(suggestionDuplicateGroupList.FirstOrDefault());
                }
                else if (suggestionDuplicateGroupList.Count() > 1)
                {
                    // Multiple values with this property def
                    if (suggestionDuplicateGroupList.GroupBy(g => g.Value).Count() == 1)
                    {
                        // All values are the same. Pick highest quality one; conflicting values are dropped.
                        result.PropertyValueSuggestions.Add(
                            suggestionDuplicateGroupList
                            .OrderByDescending(i => i.Quality)
                            .FirstOrDefault());
                    }
                }
            }

            // Order the suggestions by quality.
            result.PropertyValueSuggestions = new CyviRel.Common.Types.PropertyValueSuggestionCollection(result.PropertyValueSuggestions
                .OrderByDescending(x => x.Quality)
                .ToList());
        }

        /// <summary>
        /// A request that names no intelligence services targets every provider; otherwise only
        /// providers whose instance key is listed.
        /// </summary>
        private bool IsTargetProvider(IntelligenceProviderWithProcessedDeclaration providerInstanceWithDeclaration, CyviRel.Common.Types.AutomaticMetadataRequest request)
        {
			// Both null and an empty list mean no restriction.
			if (request.IntelligenceServices == null || request.IntelligenceServices.Count == 0)
			{
				return true;
			}

			// Compares against the instance key, not the display name.
			foreach (var service in request.IntelligenceServices)
			{
				// An exact string match on the instance key is required.
				if (service == providerInstanceWithDeclaration.InstanceId)
				{
					// The first matching entry is enough.
					return true;
				}
			}

			// The request named services, but not this provider.
			return false;
        }

        /// <summary>
        /// Returns a string containing provider instance name and identifier provided for the provider.
        /// </summary>
        /// <param name="id">Identifier for the provider.</param>
        /// <returns>Name string containing provider name and identifier</returns>
        public string GetIntelligenceProviderFullNameAndId(string id)
        {
            // Takes the read lock, which the recursive lock allows even while the caller holds the
            // write lock.
            using (intelligenceProvidersRwLock.Read())
            {
                // Searches the records by their FullNameAndId.
                var provider = this.intelligenceProviders.FirstOrDefault(o => o.FullNameAndId == id);
                // A match returns that record's FullNameAndId.
                if (provider != null)
                {
                    // The record's own FullNameAndId string.
                    return provider.FullNameAndId;
                }
            }

            // Without a match, the given id is returned unchanged.
            return id;
        }

        /// <summary>
        /// Tells that we have to reload an intelligence service provider.
        /// </summary>
        /// <param name="appInfo">Vault application info for the service.</param>
        /// <param name="operationContext">Operation context.</param>
        /// <param name="service">Intelligence service.</param>
        /// <param name="applicationGuid">Guid of the application that holds the service.</param>
        /// <param name="providerId">Provider identifier.</param>
        /// <param name="recreate">If true, recreates the provider. Otherwise just disposes it.</param>
        public void InvalidateProvider(VaultApplicationInfo appInfo, CyviRel.Extensibility.Applications.IOperationContext operationContext, IIntelligenceService service, Guid applicationGuid, string providerId, bool recreate)
        {
            // The whole invalidation runs under the write lock, so no request runs against a
            // half-replaced provider.
            using (intelligenceProvidersRwLock.Write())
            {
                // Find the one.
                var providerToInvalidate = this.intelligenceProviders.FirstOrDefault(o => o.InstanceId == providerId);
                // Every record with this instance key is removed, not just the first one found.
                this.intelligenceProviders = this.intelligenceProviders.Where(o => o.InstanceId != providerId).ToList();
                // Null when no record matched, which makes the disposal below a no-op.
                var instanceToInvalidate = providerToInvalidate?.Provider?.Target;

                (instanceToInvalidate as IDisposable)?.Dispose();

                // Clear cached suggestion results
                this.InvalidateMetadataCacheForProvider(providerId);

                // The provider stays removed unless recreation is requested and the service still
                // reports it enabled.
                if (recreate && service.IsProviderEnabled(operationContext, providerId))
                {
                    // Requires Start to have set domainMap.
                    var remoteDomain = this.domainMap.GetRemoteDomainByApplicationGuid(applicationGuid);

                    // A missing domain throws after the old provider was already removed, disposed
                    // and uncached, so it stays removed.
                    if (remoteDomain == null)
                        throw new ArgumentNullException("domain");

                    // A new instance is created from the service passed in, not from the stored
                    // service handle.
                    var providerInstance = RemoteRef.Wrap(service.CreateProvider(operationContext, providerId));

                    // Built like in CreateProvidersFromService, but with the caller's operation
                    // context and application info.
                    IntelligenceProviderWithProcessedDeclaration providerWithDeclaration =
                        new IntelligenceProviderWithProcessedDeclaration(
							providerId,
							appInfo,
                            RemoteRef.Wrap(service),
                            providerInstance
                        );
                    // Populate must run before the record is added so its processed declaration is
                    // available to requests.
                    providerWithDeclaration.Populate(ServerVaultDataAccess, providerInstance.Target.Declaration);

                    // Appended at the end, so the provider's position in the list can change.
                    this.intelligenceProviders.Add(providerWithDeclaration);
                }

                // Recomputed whether or not the provider was recreated.
                this.SetHasActiveProviders();
            }
        }

        /// <summary>
        /// Invalidates cached results
        /// </summary>
        /// <param name="providerId">Provider to invalidate</param>
        public void InvalidateMetadataCacheForProvider(string providerId)
        {
            // Removes every cached result stored for this instance key, for all users and object
            // versions.
            this.metadataResultCache.RemoveAll(providerId);
        }

        /// <summary>
        /// Returns the first registered provider that implements the atomic interface and whose
        /// NameAsAtomicProvider equals name, or null.
        /// </summary>
        public CyviRel.Extensibility.AtomicIntelligenceProvider.IAtomicIntelligenceProvider GetAtomicIntelligenceProvider(string name)
        {
            // Reads under the read lock, so it cannot overlap with invalidation or Stop.
            using (intelligenceProvidersRwLock.Read())
            {
                // Scans in list order; the first match wins.
                foreach (IntelligenceProviderWithProcessedDeclaration provider in intelligenceProviders)
                {
                    // Only providers implementing the atomic interface are compared by name.
                    if (provider.Provider.Target is CyviRel.Extensibility.AtomicIntelligenceProvider.IAtomicIntelligenceProvider &&
                        ((CyviRel.Extensibility.AtomicIntelligenceProvider.IAtomicIntelligenceProvider)provider.Provider.Target).NameAsAtomicProvider.Equals(name))
                    {
                        // Returns the provider instance itself, not its RemoteRef wrapper.
                        return (CyviRel.Extensibility.AtomicIntelligenceProvider.IAtomicIntelligenceProvider)provider.Provider.Target;
                    }
                }
            }
            // Null when no registered provider matches.
            return null;
        }

        #region IDisposable Support
        /// <summary>
        /// Makes repeated Dispose calls no-ops.
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Disposes only the cache; providers are disposed by Stop, not here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // A second call does nothing.
            if (!disposedValue)
            {
                // Only the public Dispose calls this, always with true.
                if (disposing)
                {
                    // The cache is created in the constructor, so it is normally present.
                    if(metadataResultCache != null)
                    {
                        // Disposing the cache releases the memory cache it holds.
                        metadataResultCache.Dispose();
                    }
                }

                // Marked disposed whether or not disposing was true.
                disposedValue = true;
            }
        }

        /// <summary>
        /// Has no finalizer counterpart and does not call GC.SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            // Passes true so the cache is disposed.
            Dispose(true);
        }
        #endregion

        /// <summary>
        /// Equality key for grouping suggestions in PostProcessPropertyValueSuggestions; two
        /// suggestions group together when their normalized value, property definition and
        /// lower-cased display value all match.
        /// </summary>
        private class GroupingKey
        {
            /// <summary>
            /// Holds the value, property definition and display value that GetComparisonKey
            /// normalizes.
            /// </summary>
            public GroupingKey(CyviRel.Common.Types.TypedValue value, int propertyDef, string displayValue)
            {
                // The typed value before normalization.
                Value = value;
                // The property definition the suggestion targets.
                PropertyDef = propertyDef;
                // The display value, lower-cased when compared.
                DisplayValue = displayValue;
            }

            /// <summary>
            /// Compared only through GetComparisonKey, never directly.
            /// </summary>
            private CyviRel.Common.Types.TypedValue Value { get; set; }

            /// <summary>
            /// Compared unchanged.
            /// </summary>
            private int PropertyDef { get; set; }

            /// <summary>
            /// Compared case-insensitively through lower-casing.
            /// </summary>
            private string DisplayValue { get; set; }
            /// <summary>
            /// Equal keys must also produce equal hash codes, which holds because both use
            /// GetComparisonKey.
            /// </summary>
            public override bool Equals(object obj)
            {
                // The same instance is always equal to itself.
                if (this == obj)
                    return true;

                // Null and any other type are never equal.
                if (!(obj is GroupingKey second))
                    return false;

                // Tuple equality compares the items in order, using the normalized TypedValue's
                // own Equals for the first item.
                return this.GetComparisonKey().Equals(second.GetComparisonKey());
            }

            /// <summary>
            /// Hashing the same tuple keeps GroupBy consistent with Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return this.GetComparisonKey().GetHashCode();
            }

            /// <summary>
            /// Lookups compare by item name as text, text and multi-line text compare lower-cased,
            /// and other types compare as they are. For example, the text values "Invoice" and
            /// "invoice" on the same property with the same display value produce equal keys.
            /// </summary>
            private Tuple<Common.Types.TypedValue, int, string> GetComparisonKey()
            {
                var key = new Tuple<Common.Types.TypedValue, int, string>(
                    Value == null // Do not compare typed value if it is uninitialized
                        ? null
                        : Value.DataType == Common.Types.DataType.Lookup
                            ? new Common.Types.TypedValue(Common.Types.DataType.Text, Value.Value.Lookup.Name)
                            : (Value.DataType == Common.Types.DataType.Text || Value.DataType == Common.Types.DataType.MultiLineText)
                                ? new Common.Types.TypedValue(Value.DataType, Value.Value?.Text?.ToLower())
                                : Value,
                    PropertyDef,
                    DisplayValue?.ToLower()
                );

                // A fresh tuple is built on every call rather than stored.
                return key;
            }
        }
    }
}
