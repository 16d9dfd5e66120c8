using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Linq;

namespace ElraNor
{
    /// <summary>
    /// Marks a data member with the desired <see cref="IJsonValueMapper"/> type to use for mapping.
    /// </summary>
    public class JsonValueMapperAttribute : Attribute
    {
        /// <summary>
        /// Gets the value mapper type.
        /// </summary>
        public Type Mapper { get; private set; }

        /// <summary>
        /// Optionally limits the mapper attribute impact to a specific target.
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonValueMapperAttribute"/> class.
        /// </summary>
        /// <param name="mapper">Target <see cref="IJsonValueMapper"/> to use</param>
        /// <param name="target">Optional target</param>
        public JsonValueMapperAttribute(Type mapper, string target = null)
        {
            if (mapper == null)
            {
                throw new ArgumentNullException(nameof(mapper));
            }

            // Only directly or indirectly implemented interfaces count, and the check happens when
            // the attribute is constructed, so a bad type fails at first reflection over the
            // member.
            if (!mapper.GetInterfaces().Contains(typeof(IJsonValueMapper)))
            {
                throw new ArgumentException($"Type must implement {nameof(IJsonValueMapper)}.");
            }

            // A parameterless constructor is required because the proxy creates the mapper with
            // Activator.CreateInstance.
            if (mapper.GetConstructor(Type.EmptyTypes) == null)
            {
                throw new ArgumentException("Type must implement a parameterless constructor.");
            }

            Mapper = mapper;
            Target = target;
        }
    }
}
