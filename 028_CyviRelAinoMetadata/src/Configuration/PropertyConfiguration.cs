/*
 * Describes one per-property entry of the metadata suggestion configuration: the property, its
 * instruction text, the classes it is limited to and which users see it. Data member names fix the
 * serialized keys, and the editor attributes drive how the configuration editor shows each field.
 * Equals, GetHashCode and ToString all cover the same four members. Two entries are therefore
 * equal when their property, instruction, class list (in order) and availability match.
 */
using CyviRel.VAF.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System;
using CyviRel.VAF.Configuration.DynamicList;

namespace CyviRel.AinoMetadata.Configuration
{
    [DataContract]
    [JsonConfEditor(NameMember = "property", UseNonPublicMembers = true)]
    public class PropertyConfiguration
    {
        /// <summary>
        /// The property below has no initializer, so a new entry gets the zero value AllUsers,
        /// which matches the editor's default.
        /// </summary>
        public enum UserAvailabilityType
        {
            [JsonConfEditor(Label = "All Users")]
            AllUsers,
            [JsonConfEditor(Label = "Test Users")]
            LimitedToTestGroup
        }
        /// <summary>
        /// A configuration mode member for setting the M-Files class to which the AI suggests metadata.
        /// </summary>
        [DataMember(Name = "property")]
        [MFPropertyDef]
        [JsonConfEditor(Label = "Property",
            HelpText = "Select the property for further configuration.",
            TypeEditor = "options",
            IsRequired = true)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        [DynamicListSubscriber(ListName = "declaration_suggestionProps")]
        public MFIdentifier Property { get; set; }

        /// <summary>
        /// A configuration mode member for setting the instruction for the M-Files class to which the AI suggests metadata.
        /// </summary>
        [DataMember(Name = "instruction")]
        [TextEditor(Label = "Instruction", IsRequired = false, HelpText = "Write the instruction that specifies a given task. For example, \"Analyze whether the document contains any personally identifiable information.\"")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public string Instruction { get; set; }

        /// <summary>
        /// A configuration mode member to limit the applicable class.
        /// </summary>
        [DataMember(Name = "classRestrictions")]
        [MFValueListItem(Required = false, AllowEmpty = true)]
        [JsonConfEditor(Label = "Class Restrictions", ChildName = "Class",
            HelpText = "If you specify class restrictions, the property is searched for only when the document under analysis belongs to the restricted class. If no restricted class is specified, the property is always searched for.",
            Hidden = false, IsRequired = false,
            Options = "{ \"filterReferencePath\": \".parent.parent.parent._children{.key === 'classProperty' }\" }")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public List<MFIdentifier> ClassRestrictions { get; set; } = new List<MFIdentifier>();

        /// <summary>
        /// A configuration mode member for choosing between All Users and Test Users for Availability.
        /// </summary>
        [DataMember(Name = "userAvailability")]
        [JsonConfEditor(Label = "User Availability", IsRequired = false, DefaultValue = UserAvailabilityType.AllUsers,
            HelpText = @"Select which users will see this property and instruction. If you select ""Test Users"", set the correct user group in ""Testing User Group"".")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public UserAvailabilityType UserAvailability { get; set; }

        /// <summary>
        /// ClassRestrictions are compared with order-sensitive SequenceEqual, so [A, B] and [B, A]
        /// differ, and a null list equals only another null list, not an empty one. Property uses
        /// MFIdentifier's default equality comparer, and Instruction uses ordinal string equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is PropertyConfiguration config &&
                   EqualityComparer<MFIdentifier>.Default.Equals(Property, config.Property) &&
                   Instruction == config.Instruction &&
                   ((ClassRestrictions == null && config.ClassRestrictions == null) ||
                        (ClassRestrictions != null && config.ClassRestrictions != null && ClassRestrictions.SequenceEqual(config.ClassRestrictions))) &&
                   UserAvailability == config.UserAvailability;
        }

        /// <summary>
        /// Hashes the same members that Equals compares, in a fixed order, so equal entries give
        /// equal hashes. Every member is settable, so changing one after the entry is stored in a
        /// hash set or used as a dictionary key changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            HashCode hashCode = new HashCode();
            hashCode.Add(Property);
            hashCode.Add(Instruction);
            // A null list adds a single null entry, while a non-null list adds each item in order,
            // mirroring the order-sensitive list comparison in Equals.
            if (ClassRestrictions == null)
            {
                hashCode.Add(ClassRestrictions);
            }
            else
            {
                foreach (var classdef in ClassRestrictions)
                {
                    hashCode.Add(classdef);
                }
            }
            hashCode.Add(UserAvailability);

            return hashCode.ToHashCode();
        }

        public override string ToString()
        {
            // Joins the fields with hyphens and writes "null" for a missing property or
            // instruction. A null or empty class list yields a null element, which string.Join
            // renders as empty. Property P, instruction I, no classes and AllUsers therefore give
            // "P-I--AllUsers", while classes C1 and C2 give "P-I-C1,C2-AllUsers".
            return string.Join("-", new string[]
            {
                Property?.ToString() ?? "null",
                Instruction ?? "null",
                ClassRestrictions?.Count > 0 ? string.Join(",", ClassRestrictions.Select(x => x.ToString())) : null,
                UserAvailability.ToString()
            });
        }
    }
}
