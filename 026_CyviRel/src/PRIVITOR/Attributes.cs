using System;

namespace PRIVITOR
{
    /// <summary>A REST method's body argument that the call must carry (400 without it).</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class RequiredAttribute : Attribute
    {
    }

    /// <summary>A REST method's body argument that the call may leave out (the argument is then null).</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class OptionalAttribute : Attribute
    {
    }
}
