/*
 * Finds the class of the document in a metadata request, either from the request's existing
 * metadata or from the application extension registered under the Smart Classifier alias.
 * TryGetClassId is the entry point and uses TryGetClassIdFromMetadata first. It calls the
 * classifier only when some property configuration uses class restrictions or targets the class
 * property. A classifier call also adds its best suggestion to the caller's MetadataResult and can
 * remove the class property from the request's existing metadata. A result of -2 means the class
 * is unknown, and 0 is kept as a possible unmanaged outcome.
 */
using CyviRel.AinoMetadata.Configuration;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.Configuration;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRel.AinoMetadata
{
    public class ClassifierService
    {
        private static readonly string SmartClassifierApplicationExtensionAlias = "MF_SMART_CLASSIFIER";
        private static readonly string SmartClassifierApplicationExtensionConfig = "all";
        /// <summary>
        /// A classifier suggestion must reach this confidence to be chosen, except for the "no
        /// value" fallback described below.
        /// </summary>
        private readonly double smartClassifierConfidence = 0.85;
        /// <summary>
        /// Serializes classifier calls from all threads that share this instance.
        /// </summary>
        private readonly object objectLock = new();
        private const int UnmanagedObjectClassId = -107;
        private readonly AinoMetadataApplication application;
        private readonly ILogger logger;

        internal ClassifierService(AinoMetadataApplication application)
        {
            this.application = application;
            this.logger = LogManager.GetLogger<ClassifierService>();
        }

        /// <summary>
        /// Returns true when the class is known from metadata or from the classifier. It returns
        /// false with -2 when the class is unknown, and false with 0 when the metadata held 0 and
        /// the classifier found nothing.
        /// </summary>
        public bool TryGetClassId(IOperationContext operationContext, MetadataRequest request, MetadataResult metadataResult, AinoMetadataConfiguration? customConfiguration, out int classId)
        {
            int classIdFromMetadata = -2;
            // Without a configured classification property, the built-in Class property is used.
            int classPropertyId = customConfiguration?.ClassificationProperty?.ID ?? (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass;

            // The "is true" comparison makes a null AdditionalPropertyConfigurations count as no
            // instruction.
            var instructionConfigured = customConfiguration is not null &&
                       customConfiguration.AdditionalPropertyConfigurations?.Any(apc => apc.ClassRestrictions.Any() || apc.Property.ID == classPropertyId) is true;

            if (!TryGetClassIdFromMetadata(request.ExistingMetadata, classPropertyId, out classIdFromMetadata))
            {
                this.logger.Info($"Class not found in existing metadata.");

                // If there were no instructions, then there is nothing we can do.
                if (!instructionConfigured)
                {
                    this.logger.Trace($"Class not available in existing metadata and classification not required as ",
                        $"there is no class restrictions or class property instruction.");
                    classId = -2;
                    return false;
                }

                // If we have instructions, we can attempt to use the Smart Classifier to get the document class
                Stopwatch sw = Stopwatch.StartNew();
                if (this.TryGetClassIdFromSmartClassifier(operationContext, request, metadataResult, customConfiguration, out int smartClassifierClassId))
                {

                    // IndexOf gives -1 when the property is absent, so removal only happens for an
                    // existing entry.
                    var indexOfClassProp = request.ExistingMetadata.IndexOf(classPropertyId);

                    if (indexOfClassProp >= 0)
                    {
                        request.ExistingMetadata.Remove(indexOfClassProp);
                    }

                    // Elapsed time is read and logged only when the classifier succeeded.
                    this.logger.Debug($"{nameof(TryGetClassIdFromSmartClassifier)} took ", $"{sw.ElapsedMilliseconds}ms");

                    sw.Stop();
                    classId = smartClassifierClassId;
                }
                else
                {
                    // We have to assume that the document is unmanaged if document class was not found,
                    // regardless of whether this is actually the case.
                    if (classIdFromMetadata == 0)
                    {
                        // Need to keep unmanaged as a possible outcome, if that is the determined class.
                        classId = 0;
                        return false;
                    }
                    else
                    {
                        // We have no idea what the class is because it is missing or invalid for all instances that have requested it.
                        this.logger.Trace($"Class not available or determined by Smart Classifier.");
                        classId = -2;
                        return false;
                    }
                }
            }
            else
            {
                classId = classIdFromMetadata;
                // Because classId was found we don't use the result here. If the AVS only wants classes, it will have them,
                // and suggestions for changed properties.
                // If user defined class restricitions (in some property configuration) or a class property instruction, then we need to invoke Smart Classifer to obtain detected class.
                if (instructionConfigured)
                {
                    // The class is already known; the call only adds the classifier's suggestion
                    // to metadataResult, and its class ID is discarded.
                    this.TryGetClassIdFromSmartClassifier(operationContext, request, metadataResult, customConfiguration, out _);
                }

            }

            return true;
        }

        /// <summary>
        /// Uses the first value for the property and treats null or uninitialized values as not
        /// found. A custom property counts as found with any lookup ID, even 0, while the built-in
        /// Class property also rejects -2, -3, -107 and 0. The out value is set even when false is
        /// returned, so a built-in value of 0 gives false with classId 0.
        /// </summary>
        public static bool TryGetClassIdFromMetadata(PropertyValues propertyValues, int classPropertyId, out int classId)
        {
            classId = -2;

            PropertyValue? classProperty = null;
            foreach (PropertyValue pv in propertyValues)
            {
                if (pv.PropertyDef == classPropertyId)
                {
                    classProperty = pv;
                    break;
                }
            }

            bool classPropertyFound = classProperty != null && !classProperty.Value.IsNULL() && !classProperty.Value.IsUninitialized();

            if (classPropertyFound)
            {
                classId = classProperty!.Value.GetLookupID();
            }

            return (classPropertyId != (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass) && classPropertyFound
                || (classPropertyId == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass) &&
                    (classId != -2
                        && classId != -3
                        && classId != UnmanagedObjectClassId
                        && classId != 0); // 0 is the classic "no class" value
        }

        private bool TryGetClassIdFromSmartClassifier(IOperationContext operationContext, MetadataRequest request, MetadataResult metaDataResult, AinoMetadataConfiguration? ainoMetadataConfiguration, out int classId)
        {
            this.logger.Info($"Attempting to invoke Smart Classifier to get class.");

            // For a configured classification property with a value list, the vault's property
            // definition supplies the list ID; otherwise the built-in Classes list is used, and
            // suggestions from any other list are skipped.
            int valueListId = ainoMetadataConfiguration?.ClassificationProperty?.ValueList is not null
                ? application.ApplicationContext.PermanentVault.PropertyDefOperations.GetPropertyDef(ainoMetadataConfiguration.ClassificationProperty.ID).ValueList
                : (int)MFBuiltInValueList.MFBuiltInValueListClasses; // default

            classId = -2;

            Stopwatch stopWatch = new Stopwatch();

            try
            {
                var classifierExtension = this.application.ApplicationContext.ServerAccess.ApplicationExtensions
                    .GetApplicationExtensionByAlias<IMetadataExtractorComponent>(SmartClassifierApplicationExtensionAlias, SmartClassifierApplicationExtensionConfig);

                if (classifierExtension is null)
                {
                    this.logger.Debug($"Unable to use Smart Classifier to determine class; application extension ",
                        $"with alias {SmartClassifierApplicationExtensionAlias} not found.");
                    // Returns false without invoking anything when no extension has the alias.
                    return false;
                }

                IMetadataExtractorComponent? classifier = (IMetadataExtractorComponent)classifierExtension;

                lock (this.objectLock)
                {
                    this.logger.Trace($"Invoking Smart Classifier to get class.");

                    stopWatch.Start();
                    MetadataResult result = classifier.ExtractMetadata(operationContext, request, new OperationOptions());
                    TimeSpan elapsedTime = stopWatch.Elapsed;

                    this.logger.Trace($"Smart Classifier returned {result.Suggestions.Count} results.");

                    if (result.Suggestions.Count > 0)
                    {
                        // Initialize the best suggestion and its confidence
                        double bestConfidence = this.smartClassifierConfidence;
                        VaultReferenceMetadataSuggestion? bestSuggestion = null;

                        // Find the suggestion with the highest confidence
                        foreach (var suggestion in result.Suggestions)
                        {
                            if (suggestion is VaultReferenceMetadataSuggestion temp)
                            {
                                if (temp.ObjId.Type != valueListId)
                                {
                                    this.logger.Trace($"Value list item {temp.ObjId.ID} from value list ",
                                        $"{temp.ObjId.Type} skipped since it is not valid for the configured ",
                                        $"classification property ",
                                        $"value list {valueListId}");
                                    continue;
                                }

                                this.logger.Trace($"Value list item {temp.ObjId.ID} from value list ",
                                    $"{temp.ObjId.Type} suggested with confidence = {temp.Confidence}");

                                if (suggestion.Confidence >= Math.Max(bestConfidence, this.smartClassifierConfidence))
                                {
                                    bestSuggestion = temp;
                                    bestConfidence = temp.Confidence;
                                }
                                else if (bestSuggestion is null
                                    && temp.ObjId.Type == (int)MFBuiltInValueList.MFBuiltInValueListClasses
                                    && temp.ObjId.ID == 0)
                                {
                                    // Also use default "No value". This indicates nonconformance to classification
                                    bestSuggestion = temp;
                                    bestConfidence = temp.Confidence;
                                }
                            }
                            else if (suggestion is TextValueMetadataSuggestion)
                            {
                                this.logger.Warn($"Smart Classifier returned an outdated TextValueMetadataSuggestion");
                            }
                            else
                            {
                                // This will never happen, but just in case the Smart Classifier returns something unexpected
                                this.logger.Warn($"Smart Classifier returned ",
                                    $"an invalid suggestion type: {suggestion.GetType()}");
                            }
                        }

                        if (bestSuggestion is null)
                        {
                            this.logger.Trace($"Smart Classifier failed to suggest a valid class.");
                            return false;
                        }

                        // A chosen "no value" fallback yields 0, which then makes the method
                        // return true.
                        classId = bestSuggestion.ObjId.ID;

                        this.logger.Info($"Best suggestion returned from Smart Classifier: Class={classId}, ",
                            $"Confidence={bestConfidence}");

                        // Add the best suggestion to the result to get it shown in class suggestion prompt.
                        metaDataResult.Suggestions.Add(bestSuggestion);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged at a level that depends on their type and are not
                // rethrown; the method then returns based on the class ID set so far.
                if (ex is InvalidComObjectException)
                {
                    this.logger.Debug($"COM error. {ex}");
                }
                else if (ex is CyviRel.Extensibility.IntelligenceServices.Exceptions.IntelligenceServiceConfigurationException)
                {
                    this.logger.Error($"Couldn't find class for object. Smart Classifier Background Tasks not ",
                        $"configured.");
                }
                else
                {
                    this.logger.Warn($"Couldn't find class for object. {ex}");
                }
            }

            // True for any chosen class ID other than -2, including 0; no suggestions or no
            // qualifying suggestion leaves -2 and gives false.
            return classId != -2;
        }
    }
}
