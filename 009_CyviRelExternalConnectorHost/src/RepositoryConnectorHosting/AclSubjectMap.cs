namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    using System;
    using System.Collections.Generic;
    using CyviRel.Common.Types;
    using CyviRel.Common.Types.Acl;
    using CyviRel.Extensibility.ExternalRepositories;

    using ExternalRepositoryAclSubject = CyviRel.Common.Types.RepositoryAclSubject;

    /// <summary>
    /// Map from repository subject to 'native' subject.
    /// </summary>
    public class AclSubjectMap
    {
        /// <summary>
        /// Subjects by repository name and id.
        /// </summary>
        private readonly Dictionary<Tuple<string, string>, AccessControlEntrySubject> subjectsByRepoNameAndId = new Dictionary<Tuple<string, string>, AccessControlEntrySubject>();

        /// <summary>
        /// Creates the map.
        /// </summary>
        /// <param name="subjects">The repository subjects.</param>
        public AclSubjectMap(IEnumerable<ExternalRepositoryAclSubject> subjects)
        {
            // Subjects that are neither users nor groups are skipped. A repeated repository name
            // and subject id pair makes Dictionary.Add throw.
            foreach (var subject in subjects)
            {
                AccessControlEntrySubject subjectToAdd = null;
                if (subject.InternalSubjectType == AccessControlEntrySubjectType.Group)
                {
                    subjectToAdd = AccessControlEntrySubject.Group(subject.InternalSubjectId);
                }
                else if (subject.InternalSubjectType == AccessControlEntrySubjectType.User)
                {
                    subjectToAdd = AccessControlEntrySubject.User(subject.InternalSubjectId);
                }
                else
                    continue;

                this.subjectsByRepoNameAndId.Add(new Tuple<string, string>(subject.RepositoryName, subject.RepositorySubjectId), subjectToAdd);
            }
        }

        /// <summary>
        /// Gets the AOS subject for repository subject.
        /// </summary>
        /// <param name="repositoryName">The repository name.</param>
        /// <param name="subject">The connector specific subject.</param>
        /// <returns>AOS subject.</returns>
        public AccessControlEntrySubject GetSubject(string repositoryName, Subject subject)
        {
            AccessControlEntrySubject subjectToPermissions = null;
            // Subjects that already carry a server identity bypass the map and are translated
            // directly; all others are looked up by repository name and subject id.
            if (subject is IInternalIdentity<int> hostInternalIdentity)
            {
                // Server has converted the subject from SubjectWithPath to 
                // SubjectWithInternalIdentity. We can just pass that in.
                subjectToPermissions = new AccessControlEntrySubject();
                // Any negative identity becomes uint.MaxValue, which keeps the special id out of
                // the Convert.ToUInt32 call that would throw on a negative value.
                if (subject.SubjectType == SubjectType.User)
                {
                    subjectToPermissions.Type = AccessControlEntrySubjectType.User;
                    // -1 (negative one) is special user id that represents an administrative user
                    // not native to M-Files (e.g. LDAP user).
                    if (hostInternalIdentity.InternalIdentity < 0)
                        subjectToPermissions.Data.User = uint.MaxValue;
                    else
                        subjectToPermissions.Data.User = Convert.ToUInt32(hostInternalIdentity.InternalIdentity);
                }
                else if (subject.SubjectType == SubjectType.UserGroup)
                {
                    subjectToPermissions.Type = AccessControlEntrySubjectType.Group;
                    // -1 (negative one) is special user group id that represents an administrative user group
                    // not native to M-Files (e.g. "Everyone" group).
                    if (hostInternalIdentity.InternalIdentity < 0)
                        subjectToPermissions.Data.Group = uint.MaxValue;
                    else
                        subjectToPermissions.Data.Group = Convert.ToUInt32(hostInternalIdentity.InternalIdentity);
                }
                else
                    throw new NotImplementedException("Only users and user groups are supported for permissions.");
            }
            else
            {
                // We need to convert the connector specific subject.
                this.subjectsByRepoNameAndId.TryGetValue
                (
                    new Tuple<string, string>(repositoryName, subject.Identity.Id), out subjectToPermissions
                );
            }

            // Returns null when a connector-specific subject has no mapping.
            return subjectToPermissions;
        }
    }
}
