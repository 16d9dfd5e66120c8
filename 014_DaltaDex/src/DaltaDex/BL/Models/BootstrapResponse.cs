/*
 * Plain data shapes for a bootstrap reply, with no logic of their own. BootstrapResponse groups
 * the user's identity, an access token with its expiry, and the root container listing. That
 * listing nests pointers to child containers, child files and ancestors, and the container's own
 * permission flags.
 */
using DaltaDex.BL.Enums;
using Newtonsoft.Json;

namespace DaltaDex.BL.Models
{
    public class BootstrapResponse
    {
        public BootstrapData Bootstrap { get; set; }
        public AccessTokenData AccessTokenInfo { get; set; }
        public ContainerOperationResponse RootContainerInfo { get; set; }


    }
    public class BootstrapData
    {
        public string EcosystemUrl { get; set; }
        public string UserId { get; set; }
        public string SignInName { get; set; }
        public string UserFriendlyName { get; set; }
    }
    public class AccessTokenData
    {
        public string AccessToken { get; set; }
        public long AccessTokenExpiry { get; set; }
    }
    public class ContainerOperationResponse
    {
        /// <summary>
        /// Points at the container this response describes, while ContainerInfo beside it carries
        /// that container's name and the user's permission flags on it.
        /// </summary>
        public ContainerPointer ContainerPointer { get; set; }
        public ContainerInfo ContainerInfo { get; set; }
        /// <summary>
        /// Child containers and child files are listed separately: a ContainerPointer carries only
        /// a URL and a name, while ChildFile adds a version, a size and a modification time.
        /// </summary>
        public List<ContainerPointer> ChildContainers { get; set; }
        public List<ChildFile> ChildFiles { get; set; }
        public List<ContainerPointer> AncestorsWithRootFirst { get; set; }
    }

    public class ContainerPointer
    {
        public string Url { get; set; }
        public string Name { get; set; }
    }
    public class ContainerInfo
    {
        public string Name { get; set; }
        public bool UserCanCreateChildContainer { get; set; }
        public bool UserCanCreateChildFile { get; set; }
        public bool UserCanDelete { get; set; }
        public bool UserCanRename { get; set; }
        public bool LicenseCheckForEditIsEnabled { get; set; }
        public bool IsEduUser { get; set; }
    }
    public class ChildFile
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public long Size { get; set; }
        /// <summary>
        /// The modification time is kept as a string and never parsed into a date type here, so its
        /// format is whatever the producer writes.
        /// </summary>
        public string LastModifiedTime { get; set; }
    }
}
