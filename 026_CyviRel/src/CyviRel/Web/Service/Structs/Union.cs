using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// An untyped base class onto which we can hang implementations of unions so we can centralise their casting.
    /// </summary>
    public abstract class Union
    {
        /// <summary>
        /// The value stored in this union.
        /// </summary>
        public object Value
        {
            get;
            protected set;
        }

        /// <summary>
        /// The type of this union.
        /// </summary>
        public Type ValueType
        {
            get;
            protected set;
        }

        /// <summary>
        /// Set our underlying type data.
        /// </summary>
        /// <param name="value">A value for this union.</param>
        /// <param name="valueType">The type of this union.</param>
        protected void SetValue(object value, Type valueType)
        {
            this.Value = value;
            this.ValueType = valueType;
        }

        /// <summary>
        /// Only subclasses can build a union, so ValueType is always one of their generic
        /// arguments.
        /// </summary>
        protected Union()
        {
        }
    }

    /// <summary>
    /// A generic union type. Future types can use variations if they need more than 3 options.
    /// </summary>
    public class Union<T1, T2>
        : Union
    {
        public Union(T1 value)
        {
            // ValueType records the declared generic argument, not the runtime type, so a null
            // value still carries its intended type.
            this.SetValue(value, typeof(T1));
        }

        public Union(T2 value)
        {
            this.SetValue(value, typeof(T2));
        }
    }

    /// <summary>
    /// Overload resolution picks the constructor at compile time. If two of the type arguments are
    /// the same, a call becomes ambiguous.
    /// </summary>
    public class Union<T1, T2, T3>
        : Union
    {
        public Union(T1 value)
        {
            this.SetValue(value, typeof(T1));
        }

        public Union(T2 value)
        {
            this.SetValue(value, typeof(T2));
        }

        public Union(T3 value)
        {
            this.SetValue(value, typeof(T3));
        }
    }
}
