/*
 * Marks a property so its value options list the ground agent's installed application extensions.
 * Each option's value is the extension GUID in braced "B" format, and its label is the extension
 * name. Options work only with a GroundAgentConfigurationRequestContext.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    /// <summary>
    /// Used to inject a list of installed applications into the schema.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ApplicationOptionsAttribute
        : Attribute
        , IStableValueOptionsProvider
    {
        /// <inheritdoc />
        public IEnumerable<ValueOption> GetOptions(IConfigurationRequestContext context)
        {
            // `as` yields null for any other context type, so a wrong type and a missing
            // GroundAgent both lead to the ArgumentException.
            var groundAgent = (context as GroundAgentConfigurationRequestContext)?.GroundAgent;
            if (null == groundAgent)
                throw new ArgumentException("Must be a GroundAgentConfigurationRequestContext.", nameof(context));

            // A null result from the agent is treated as no extensions, giving an empty option
            // list.
            var extensions = groundAgent.GetGroundApplicationExtensions() ?? new GroundApplicationExtension[0];

            var items = new List<ValueOption>();
            // GetStatus is called once per extension, and options keep the extensions' order.
            foreach (var extension in extensions.Select(a => a.GetStatus()))
            {
                items.Add(
                    new ValueOption()
                    {
                        Value = extension.Guid.ToString("B"),
                        Label = extension.Name
                    }
                );
            }

            return items;
        }
    }
}
