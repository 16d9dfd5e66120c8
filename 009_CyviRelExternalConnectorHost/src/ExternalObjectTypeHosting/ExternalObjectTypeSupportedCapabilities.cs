using CyviRel.Extensibility.Common;
using CyviRel.Extensibility.Common.ServerCapabilities;
using System;

namespace CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting
{
    /// <summary>
    /// Definitions about external object types.
    /// </summary>
    [Serializable]
    public class ExternalObjectTypeSupportedCapabilities : ExternalObjectTypeCapabilities
    {
        /// <inheritdoc />
        public override bool HostSupportsSomething { get { return true; } }

        /// <inheritdoc />
        public override bool BatchedRefresh => true;
    }
}
