using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.UiDashboards.Components
{
    /// <summary>
    /// Model for describing a Dom element with attributes as it is
    /// recreated to the client Dom by Dialog Controller Web Socket
    /// updates.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class DomElement
    {
        /// <summary>
        /// These are serialized as "attributes" and become attributes of the element built in the
        /// client DOM.
        /// </summary>
        [DataMember( Name = "attributes" )]
        public Dictionary<string, string> Attributes { get; set; }
    }
}
