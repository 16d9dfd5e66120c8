using System;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using Newtonsoft.Json;
using CyviRel.VAF.Configuration;
using CyviRelAPI;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// Traceable settings.
    /// </summary>
    /// <typeparam name="TSettings">Type of the settings..</typeparam>
    public class SettingsHelper<TSettings> : SecureConfigurationManager<TSettings> where TSettings : class, new()
    {

        /// <summary>
        /// Name of the settins class. Is displayed in the tracing and analytics messages.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Default contructor for serialization.
        /// </summary>
        protected SettingsHelper()
            : base("FAKE.NAMESPACE", "configuration", SecurityAttribute.UserLevel.SystemAdministrator, null)
        {
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="ns">Namespace where the configuration is stored</param>
        /// <param name="key">Key using which the configuration can be retrieved within the namespace.</param>
        /// <param name="name">Name of the configuration class. Is displayed in the tracing and analytics messages.</param>
        /// <param name="defaultLevel">Default access level for the settings. Settings are not used if the user has a lower access level.</param>
        public SettingsHelper(string ns, string key, string name, SecurityAttribute.UserLevel defaultLevel = SecurityAttribute.UserLevel.SystemAdministrator)
            : base(ns, key, defaultLevel)
        {
            // Name labels the settings in validation findings and is the item name passed to the
            // validator.
            this.Name = name;
        }

        /// <summary>
        /// <see cref="SecureConfigurationManager{TSetup}.LoadText(Vault)"/>.
        /// </summary>
        public override string LoadText(Vault vault)
        {
            var text = Storage.ReadConfigurationData(vault, this.Namespace, this.Key);
            // Missing or empty stored data is treated as an empty JSON object, so deserialization
            // yields defaults instead of failing.
            if (string.IsNullOrEmpty(text))
                text = "{}";
            return text;
        }

        /// <summary>
        /// <see cref="SecureConfigurationManager{TSetup}.Load(Vault)"/>.
        /// </summary>
        public override TSettings Load(Vault vault)
        {
            // The base overload always falls back to default settings on any load or parse
            // failure.
            return Load(vault, true);
        }

        /// <summary>
        /// Loads <see cref="TSettings"/>.
        /// </summary>
        /// <param name="vault">Vault to use for loading.</param>
        /// <param name="fallbackToDefault">Whether to return default settings if loading fails.</param>
        public virtual TSettings Load(Vault vault, bool fallbackToDefault)
        {
            try
            {
                return Deserialize(LoadText(vault));
            }
            catch (Exception)
            {
                // With fallback the error is swallowed and a new TSettings with constructor
                // defaults is returned; without it the original exception is rethrown with its
                // stack intact.
                if (fallbackToDefault)
                    return new TSettings();
                throw;
            }
        }

        /// <summary>
        /// Validates the settings against the given <paramref name="json"/> string input
        /// or if that is not given, reads the current configuration from the server.
        /// </summary>
        /// <param name="vault">Target vault.</param>
        /// <param name="json">JSON configuration to validate.</param>
        /// <returns>
        /// Findings or an empty array if no issues were found.
        /// </returns>
        public virtual IEnumerable<ValidationFinding> ValidateSettings(Vault vault, string json = null)
        {
            // A null vault throws before the try, so it is never turned into a finding like other
            // errors.
            if (null == vault)
                throw new ArgumentNullException(nameof(vault));
            try
            {
                // Retrieve the json if none was given.
                if (null == json)
                    json = LoadText(vault);

                // Parse errors are caught below and returned as a single Error finding, not
                // thrown.
                var deserialized = Deserialize(json);
                return ValidateSettings(vault, deserialized);
            }
            catch (Exception pE)
            {
                // Otherwise, give details about the encountered exception.
                return new ValidationFinding[] { this.CreateExceptionFinding(pE) };
            }
        }

        /// <summary>
        /// Validates the settings against the given <paramref name="settings"/>
        /// or if that is not given, reads the current configuration from the server.
        /// </summary>
        /// <param name="vault">Target vault.</param>
        /// <param name="settings">JSON configuration to validate.</param>
        /// <returns>
        /// Findings or an empty array if no issues were found.
        /// </returns>
        public virtual IEnumerable<ValidationFinding> ValidateSettings(Vault vault, TSettings settings)
        {
            if (null == vault)
                throw new ArgumentNullException(nameof(vault));
            if (null == settings)
                throw new ArgumentNullException(nameof(settings));

            try
            {
                // We do not have direct access to the validation, so we must
                // run the standard validation and read the validation result from
                // that.
                var validator = new MetadataStructureValidator();
                // The validator writes its results into this object, and findings are read back
                // from it afterwards.
                var validationResult = new ValidationResultForValidation();
                validator.ValidateItem(vault, this.Name, settings, validationResult);

                return validationResult.GetAsValidationFindings();
            }
            catch (Exception pE)
            {
                // Any validator exception becomes a single Error finding carrying the message and
                // stack trace.
                return new ValidationFinding[] { this.CreateExceptionFinding(pE) };
            }
        }

        /// <summary>
        /// Check if settings are valid in the given vault.
        /// </summary>
        /// <param name="vault">Vault.</param>
        /// <param name="settings">Settings.</param>
        /// <returns>Whether are valid (have no validation findings of type <see cref="ValidationFindingType.Error"/>).</returns>
        public virtual bool IsValid(Vault vault, TSettings settings)
        {
            // Critical findings count as invalid too, not only Error; warnings and lower still
            // pass.
            return !this.ValidateSettings(vault, settings).Any(f => f.Type == ValidationFindingType.Error || f.Type == ValidationFindingType.Critical);
        }

        /// <summary>
        /// Format validation finding for the given exception.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <returns>finding</returns>
        public ValidationFinding CreateExceptionFinding(Exception ex)
        {
            // Message and stack are joined with a newline so the finding holds the full diagnostic
            // text.
            return new ValidationFinding(ValidationFindingType.Error, this.Name, ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }
}
