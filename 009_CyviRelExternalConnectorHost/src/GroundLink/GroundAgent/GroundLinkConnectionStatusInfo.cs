/*
 * Serializable, data-contract snapshot of one connection's name, whether it can connect, and
 * whether staged configuration exists for it, with a way to copy it.
 */
using System;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    [Serializable]
    [DataContract]
    public class GroundLinkConnectionStatusInfo
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool CanConnect { get; set; }
        [DataMember]
        public bool HasStagedConfig { get; set; }

        /// <summary>
        /// Builds a new instance from all three values; the Name string reference is shared with
        /// the original, not duplicated.
        /// </summary>
        public GroundLinkConnectionStatusInfo Clone()
        {
            return new GroundLinkConnectionStatusInfo()
            {
                Name = Name,
                CanConnect = CanConnect,
                HasStagedConfig = HasStagedConfig
            };
        }
    }
}
