/*
 * Carries cluster status for a panel: an indicator circle CSS class, this server's identifier, and
 * string-to-flag dictionaries for this node and for others.
 */
using System.Collections.Generic;

namespace CyviRel.BatchProcessor.PageRender.Models
{
    public class ClusterStatusModel
    {
        public string CircleClass { get; set; }
        public string CurrentServerGuid { get; set; }
        public Dictionary<string, bool> CurrentNodeStatuses { get; set; } = new Dictionary<string, bool>();
        /// <summary>
        /// The outer key is a node, and each inner dictionary maps names to flags. Every collection
        /// starts empty rather than null.
        /// </summary>
        public Dictionary<string, Dictionary<string, bool>> OtherNodesStatuses { get; set; } = new Dictionary<string, Dictionary<string, bool>>();
        public Dictionary<string, string> QueueRegistrationCommands { get; set; } = new Dictionary<string, string>();
    }
}
