/*
 * Backs a standalone configuration manager that addresses configuration domain nodes by dotted ID
 * paths and describes their reads, writes and commands as vault extension method calls. A factory
 * with a virtual Create builds the manager. A small request context supplies the vault, the
 * vault's logged-in user and automatic login resolution. GetNodeReference joins ancestor IDs with
 * dots, and ResolveNodeReference reads that path back from the domainPath entry of a JSON object
 * and walks down from the registered root nodes. Every generated call carries the application
 * GUID, the node's service and instance IDs, and that path in its input. SaveConfiguration unwraps
 * a JSON "text" field before handing the configuration to the base class.
 */
using CyviRel.VAF.Configuration;
using static CyviRel.VAF.Configuration.AccountHelper;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyviRel.VAF.Configuration.Domain;
using System.Collections.Generic;
using System.Linq;
using System;

namespace CyviRel.ExternalConnectorHost.GroundLink.Configuration
{
    /// <summary>
    /// The default implementation for <see cref="ImlAdminConfigurationManager"/>'s factory.
    /// </summary>
    /// <remarks>
    /// This class is provided for tests, which can then
    /// override the Create method.
    /// </remarks>
    public class ImlAdminConfigurationManagerFactory
    {
        /// <summary>
        /// Creates a new <see cref="ImlAdminConfigurationManager"/> instance.
        /// </summary>
        /// <param name="vault"></param>
        /// <param name="registrationNamespace"></param>
        /// <param name="applicationGuid"></param>
        /// <returns></returns>
        public virtual ImlAdminConfigurationManager Create(Vault vault, string registrationNamespace, Guid applicationGuid)
        {
            return new ImlAdminConfigurationManager(vault, registrationNamespace, applicationGuid);
        }
    }

    /// <summary>
    /// Provides a simple <see cref="IConfigurationRequestContext"/> for standalone Ground Link configuration manager.
    /// </summary>
    public class ImlConfigurationRequestContext
        : IConfigurationRequestContext
    {
        /// <inheritdoc />
        public CyviRelAPI.Vault Vault { get; private set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "Jubjubnest_NamePropertiesWithPascalCase", Justification = "Interface property, we can't choose the name.")]
        /// <inheritdoc />
        public int CurrentUserID => Vault.CurrentLoggedInUserID;

        /// <inheritdoc />
        public virtual ResolveLoginAccount ResolveLoginAccount => ResolveLoginAccount.Automatic;

        /// <inheritdoc />
        public SessionInfo CurrentUserSessionInfo => null;

        public ImlConfigurationRequestContext(Vault vault)
        {
            this.Vault = vault;
        }
    }
    
    /// <summary>
    /// Provides the IML logic for accessing/mutating configuration data.
    /// </summary>
    public class ImlAdminConfigurationManager : AdminConfigurationManagerBase, IDisposable
    {
        /// <summary>
        /// The domain path key.
        /// </summary>
        public const string DomainPathKey = "domainPath";

        /// <summary>
        /// The VAF application guid.
        /// </summary>
        public Guid ApplicationGuid { get; private set; }

        /// <summary>
        /// Constructs a new <see cref="ImlAdminConfigurationManager"/> instance.
        /// </summary>
        public ImlAdminConfigurationManager(Vault vault, string registrationNamespace, Guid applicationGuid)
            : base(vault, registrationNamespace)
        {
            // Kept for every generated call, where it is written in "D" format (hyphenated, no
            // braces).
            this.ApplicationGuid = applicationGuid;
        }

        /// <inheritdoc />
        public override string GetNodeReference(DomainNodeLocation nodeLocation)
        {
            // Builds the path leaf-first by prefixing each ancestor's ID. For example, node "c"
            // under "b" under root "a" gives "c", then "b.c", then "a.b.c". Resolution splits on
            // '.', so a path only resolves back to its node when no ID in the chain contains a
            // dot.
            var fullPathId = nodeLocation.Node.GetID();
            for (var parent = nodeLocation.Parent; parent != null; parent = parent.Parent)
            {
                fullPathId = parent.Node.GetID() + '.' + fullPathId;
            }
            return fullPathId;
        }

        /// <inheritdoc />
        public override DomainNodeLocation ResolveNodeReference(IConfigurationRequestContext context, string reference)
        {
            // reference is a string that represents a json object with the form {"domainPath":"..."}
            // where "..." is a key/value pair of ancestors joined with '.'
            var foundAppDefinitionPath = (string)JsonConvert.DeserializeObject<Dictionary<string, object>>(reference)[DomainPathKey];
            // Each recursion level dequeues one ID. Split always yields at least one element, so
            // an empty path still gives one ID: an empty string.
            var idPath = new Queue<string>(foundAppDefinitionPath.Split('.'));

            // Root nodes start with a null parent. That null parent is what ends the ancestor walk
            // in GetNodeReference.
            var foundAncestryLocations = this.RegisteredRootNodes.Select(n => new DomainNodeLocation(n, null));

            var foundNodeLocation = ResolveNodeRecurse(context, foundAncestryLocations, idPath);
            // A null result covers both cases: a segment matched no node, or an intermediate node
            // is not an acceptor.
            if (foundNodeLocation == null)
                throw new DomainNodeNotFoundException(reference);
            return foundNodeLocation;
        }

        private DomainNodeLocation ResolveNodeRecurse(IConfigurationRequestContext context, IEnumerable<DomainNodeLocation> nodeLocations, Queue<string> idPath)
        {
            // The queue is shared across the recursion, so this consumes the segment for the
            // current depth only.
            var targetId = idPath.Dequeue();

            foreach (var nodeLoc in nodeLocations)
            {
                // The first sibling with a matching ID wins, and later siblings with the same ID
                // are never tried.
                if (nodeLoc.Node.GetID() == targetId)
                {
                    // The path is exhausted, so this node is the target, whatever its
                    // capabilities.
                    if (idPath.Count == 0)
                        return nodeLoc;

                    // Can't resolve node because requested is not an acceptable domain
                    if (!nodeLoc.Node.IsCapable(ConfigurationDomain.Capabilities.Acceptor))
                        return null;

                    // CreateSubNodeLocation links each child to this location as its parent, which
                    // keeps the chain GetNodeReference walks.
                    var subDomains = nodeLoc.Node.GetSubDomainNodes(context).Select(n => nodeLoc.CreateSubNodeLocation(n));
                    return ResolveNodeRecurse(context, subDomains, idPath);
                }
            }

            // No sibling at this depth had the requested ID.
            return null;
        }

        /// <inheritdoc />
        public override SourceDefinition CreateSourceDefinition(DomainNodeLocation nodeLocation, BuiltInDomainCommand command, params string[] argNames)
        {
            var input = new Dictionary<string, object>();
            // Each argument name becomes an input key with a null value. A repeated name makes
            // Dictionary.Add throw.
            foreach (var arg in argNames) input.Add(arg, null);

            // Only the Read call is set here.
            var source = new SourceDefinition(CreateSource(nodeLocation, command, input));
            return source;
        }

        /// <inheritdoc />
        public override SourceDefinition CreateReadWriteConfigurationSourceDefinition(DomainNodeLocation nodeLocation)
        {
            // The read side uses the TEXT command. The cast below relies on CreateSource returning
            // an ExtendedVaultExtensionMethodSource.
            var source = CreateSourceDefinition(nodeLocation, BuiltInDomainCommand.TEXT);

            var src = source.Source as ExtendedVaultExtensionMethodSource;
            // Adds the matching write call. Its "text" input is the same field that
            // SaveConfiguration extracts.
            src.Write = CreateExtendedVaultExtensionMethodCall(
                nodeLocation,
                BuiltInDomainCommand.TEXTSAVE,
                new Dictionary<string, object>
                {
                    { "text", null }
                });
            return source;
        }

        /// <inheritdoc />
        public override MethodSourceDefinition CreateCommandMethodSource(DomainNodeLocation nodeLocation, string commandId)
        {
            // The command ID string is used directly as the method name, without enum conversion.
            var source = new MethodSourceDefinition(CreateSource(nodeLocation, commandId));
            return source;
        }

        /// <summary>
        /// Creates an <see cref="ExtendedVaultExtensionMethodCall"/>.
        /// </summary>
        protected virtual ExtendedVaultExtensionMethodCall CreateExtendedVaultExtensionMethodCall(DomainNodeLocation nodeLocation, BuiltInDomainCommand command,
Dictionary<string, object> input = null)
        {
            // GetName yields the enum member's name, for example TEXTSAVE gives "TEXTSAVE". An
            // undefined value yields null, which the overload below turns into an empty method
            // name.
            var commandStr = Enum.GetName(typeof(BuiltInDomainCommand), command);
            return CreateExtendedVaultExtensionMethodCall(nodeLocation, commandStr, input);
        }

        /// <summary>
        /// Creates an <see cref="ExtendedVaultExtensionMethodCall"/>.
        /// </summary>
        protected virtual ExtendedVaultExtensionMethodCall CreateExtendedVaultExtensionMethodCall(DomainNodeLocation nodeLocation, string command,
            Dictionary<string, object> input)
        {
            // A supplied dictionary is modified in place, so the caller's input gains the
            // domainPath entry.
            input = input ?? new Dictionary<string, object>();
            // Overwrites any domainPath value the caller supplied, so the path always matches
            // nodeLocation.
            input[DomainPathKey] = GetNodeReference(nodeLocation);

            // Service and Instance stay empty unless the node is one of the two service node kinds
            // checked below.
            var source = new ExtendedVaultExtensionMethodCall
            {
                ApplicationGuid = this.ApplicationGuid.ToString("D"),
                Service = "",
                Instance = "",
                Method = command ?? "",
                Input = input
            };

            // The service check comes first, so a node implementing both interfaces gets only its
            // ServiceId.
            if (nodeLocation.Node is IServiceConfigurationDomainNode serviceNode)
                source.Service = serviceNode.ServiceId;
            else if (nodeLocation.Node is IServiceInstanceConfigurationDomainNode instanceConfigNode)
            {
                source.Service = instanceConfigNode.ServiceId;
                source.Instance = instanceConfigNode.InstanceId;
            }

            return source;
        }

        /// <summary>
        /// Creates an <see cref="ExtendedVaultExtensionMethodSource"/>.
        /// </summary>
        protected virtual ExtendedVaultExtensionMethodSource CreateSource(DomainNodeLocation nodeLocation, BuiltInDomainCommand command, Dictionary<string, object> input = null)
        {
            var commandStr = Enum.GetName(typeof(BuiltInDomainCommand), command);
            return CreateSource(nodeLocation, commandStr, input);
        }

        /// <summary>
        /// Creates an <see cref="ExtendedVaultExtensionMethodSource"/>.
        /// </summary>
        protected virtual ExtendedVaultExtensionMethodSource CreateSource(DomainNodeLocation nodeLocation, string command, Dictionary<string, object> input = null)
        {
            // Write is left unset; CreateReadWriteConfigurationSourceDefinition fills it
            // afterwards.
            var source = new ExtendedVaultExtensionMethodSource
            {
                Read = CreateExtendedVaultExtensionMethodCall(nodeLocation, command, input)
            };

            return source;
        }

        /// <inheritdoc />
        public override ConfigurationDomainCommandResponse SaveConfiguration(IConfigurationRequestContext context, DomainNodeLocation nodeLocation, string configuration)
        {
            // The incoming configuration must be a JSON object; only its "text" string is passed
            // on to the base save.
            var obj = JObject.Parse(configuration);
            var text = obj["text"].Value<string>();
            return base.SaveConfiguration(context, nodeLocation, text);
        }
    }
}
