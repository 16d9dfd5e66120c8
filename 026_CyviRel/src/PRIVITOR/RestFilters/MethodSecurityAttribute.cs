using System;

namespace PRIVITOR.RestFilters
{
    /// <summary>
    /// The security of a REST method (or of each method of a handler): what the caller must be logged in to.
    /// A method without it needs a vault login, as <see cref="MethodSecurity.Vault"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public class MethodSecurityAttribute : Attribute
    {
        public MethodSecurityAttribute(MethodSecurity security)
        {
            Security = security;
        }

        public MethodSecurity Security { get; }
    }
}
