using System;
using System.Reflection;

namespace Backend.Mono.Tests
{
    /// <summary>
    /// The tests run in an application domain of the xunit runner, not in Mono's root domain. There the first read of
    /// Mono's internal AppDomain.DefaultDomain, which AppDomain.CreateDomain makes, marshals the root domain; Mono
    /// publishes the root domain's ObjRef before it sets its type, so two test classes creating their first domains at
    /// once could get that ObjRef without a type, and CreateDomain failed (NullReferenceException in
    /// ObjRef.get_ServerType). Test classes that create domains read it here first, one at a time; later reads take
    /// Mono's cached proxy.
    /// </summary>
    public static class RootDomain
    {
        private static readonly object Gate = new object();

        public static void Resolve()
        {
            lock (Gate)
            {
                typeof(AppDomain).GetProperty("DefaultDomain", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            }
        }
    }
}
