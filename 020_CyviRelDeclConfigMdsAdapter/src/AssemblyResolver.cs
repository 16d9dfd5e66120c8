/*
 * Handles assembly resolve events by loading a DLL that sits beside the executing assembly and
 * bears the requested simple name; failing that, it returns the executing assembly if its full
 * name matches, and otherwise null.
 */
using System;
using System.IO;
using System.Reflection;

namespace CyviRel.DeclConfig.Mds.Adapter
{
    class AssemblyResolver
    {
        public static Assembly AssemblyResolveFromCurrentDomain(object sender, ResolveEventArgs args)
        {
            var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var assemblyName = args.Name;

            var commaIndex = args.Name.IndexOf(',');
            if (commaIndex > 0)
            {
                assemblyName = args.Name.Substring(0, commaIndex);
            }

            var assemblyFile = Path.Combine(dir, assemblyName + ".dll");
            if (System.IO.File.Exists(assemblyFile))
            {
                return Assembly.LoadFrom(assemblyFile);
            }

            if (Assembly.GetExecutingAssembly().FullName == args.Name)
            {
                return Assembly.GetExecutingAssembly();
            }

            return null;
        }
    }
}
