/*
 * Plain property bags for service replies: a bootstrap reply that pairs bootstrap data with an
 * access token and its expiry value, an ecosystem reply holding one URL, and a container listing
 * built from pointers that each hold a URL and a name.
 */
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs
{
    public class BootstrapResponse
    {
        public BootstrapData Bootstrap { get; set; }
        public AccessTokenData AccessTokenInfo { get; set; }
    }

    public class AccessTokenData
    {
        public string AccessToken { get; set; }
        public long AccessTokenExpiry { get; set; }
    }

    public class EcosystemResponse
    {   
        public string Url { get; set; }       
    }

    /// <summary>
    /// Every list here is null until it is assigned, so readers must check it before iterating.
    /// </summary>
    public class ContainerOperationResponse
    {
        public ContainerPointer ContainerPointer { get; set; }
        public ContainerInfo ContainerInfo { get; set; }
        public List<ContainerPointer> ChildContainers { get; set; }
        public List<ChildFile> ChildFiles { get; set; }
        public List<ContainerPointer> AncestorsWithRootFirst { get; set; }
    }

    public class ContainerPointer
    {
        public string Url { get; set; }
        public string Name { get; set; }
    }
}
