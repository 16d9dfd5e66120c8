/*
 * Decides whether a member named by a dotted path, such as "name.givenName", belongs in output,
 * using a set of names that acts as either an include list or an exclude list. The static methods
 * return the caller's default when the filter is null or its set is null or empty. Only otherwise
 * do they call the private checks, which need a non-null set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Web.Service.Structs.Scim
{
    public class Attributes
    {
        public HashSet<string> setAttr { get; private set; }
        public bool include { get; private set;  }


        /// <summary>
        /// A null list leaves setAttr null; include true makes the set a keep list, and false makes
        /// it a drop list.
        /// </summary>
        public Attributes(IEnumerable<string> attrList = null, bool include = true)
        {
            setAttr = attrList != null ? new HashSet<string>(attrList) : null;
            this.include = include;
        }

       

        /// <summary>
        /// Matches the exact member or its top-level parent: with include set {"name"},
        /// "name.givenName" gives true and "title" gives false; with that set as an exclude list,
        /// "title" gets inclDefault.
        /// </summary>
        private bool DoInclude(string member, bool inclDefault)
        {
            bool result = include ? false : inclDefault;

            string[] sSplit = member.Split(new char[] { '.' });
            if (sSplit.Count() > 1 && setAttr.Contains(sSplit.First()))
            {
                return include;   
            }

            if(setAttr.Contains(member))
            {
                result = include;
            }

            return result;
        }

        /// <summary>
        /// An exact entry returns include; in exclude mode with default true, "name" is false when
        /// any entry starts with "name.".
        /// </summary>
        private bool IncludeAll(string member, bool inclDefault)
        {
            if(setAttr.Contains(member))
            {
                return include;
            }

            if (include || !inclDefault)
            {
                return false;
            }

            bool result = true;
            string memberWithPeriod = member + ".";
            foreach (string memberList in setAttr)
            {
                if (memberList.StartsWith(memberWithPeriod))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// In include mode this is true if the member or any subpath of it is listed; in exclude
        /// mode only the exact name counts, and inclDefault is ignored.
        /// </summary>
        private bool IncludeAny(string member, bool inclDefault)
        {   
            if (!include)
            {
                return !setAttr.Contains(member);
            }

            bool result = false;
            string memberWithPeriod = member + ".";
            foreach (string memberList in setAttr)
            {
                if (memberList == member || memberList.StartsWith(memberWithPeriod))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public static bool DoInclude(Attributes attr, string member, bool inclDefault = true)
        {
            if (attr?.setAttr == null || !attr.setAttr.Any())
            {
                return inclDefault;
            }

            return attr.DoInclude(member, inclDefault);
        }

        public static bool IncludeAny(Attributes attr, string member, bool inclDefault = true)
        {
            if (attr?.setAttr == null || !attr.setAttr.Any())
            {
                return inclDefault;
            }

            return attr.IncludeAny(member, inclDefault);
        }

        public static bool IncludeAll(Attributes attr, string member, bool inclDefault = true)
        {
            if (attr?.setAttr == null || !attr.setAttr.Any())
            {
                return inclDefault;
            }

            return attr.IncludeAll(member, inclDefault);
        }

        /// <summary>
        /// Only an exact entry in an exclude set counts, so "name.givenName" is not excluded by
        /// {"name"}.
        /// </summary>
        public static bool IsExcluded(Attributes attr, string member)
        {
            if (attr?.setAttr == null || !attr.setAttr.Any())
            {
                return false;
            }

            return (attr.setAttr.Contains(member) && !attr.include);
        }
    }
}
