/*
 * Loads a companion resource assembly embedded in the executing assembly and answers the runtime's
 * resource lookups from it. The static constructor registers both handlers before loading the
 * assembly named after the executing assembly's simple name plus '&'. That Load is satisfied by
 * OnAssemblyResolve, which is why the handlers come first. OnResourceResolve returns the loaded
 * assembly for any resource name it contains. Initialize has an empty body; calling it makes the
 * static constructor run.
 */
using System;
namespace Callavia.Central.AppDesktop
{
    //--------------------------------------------------------
    internal class ResourceAssemblyResolver
    //--------------------------------------------------------
    {
        static ResourceAssemblyResolver()
        {
            AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
            System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string resourceAssemblyName = GetResourceAssemblyName(executingAssembly);
            resourceAssembly = System.Reflection.Assembly.Load(resourceAssemblyName);
        }
        //--------------------------------------------------------
        internal static void Initialize()
        {
        }
        //--------------------------------------------------------
        private static System.Reflection.Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        //--------------------------------------------------------
        {
            System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string resourceAssemblyName = GetResourceAssemblyName(executingAssembly);
            // Prefix match, so a full name that begins with the simple name plus '&' also matches.
            if (args.Name.StartsWith(resourceAssemblyName))
            {
                byte[] buffer;
                using (System.IO.Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(resourceAssemblyName))
                {
                    // The resource bytes go through ResourceDecoder.Read before Assembly.Load(byte[]), so the
                    // result has no file location.
                    buffer = ResourceDecoder.Read(97, manifestResourceStream);
                }
                // Loaded from bytes, so the result has no file location.
                return System.Reflection.Assembly.Load(buffer);
            }
            return null;
        }
        //--------------------------------------------------------
        private static string GetResourceAssemblyName(System.Reflection.Assembly assembly)
        //--------------------------------------------------------
        {
            string name = assembly.FullName;
            int comma = name.IndexOf(',');
            if (comma >= 0)
            {
                name = name.Substring(0, comma);
            }
            return name + '&';
        }
        /// <summary>
        /// Set once by the static constructor and read by OnResourceResolve.
        /// </summary>
        private static readonly System.Reflection.Assembly resourceAssembly; //--------------------------------------------------------
        private static System.Reflection.Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        //--------------------------------------------------------
        {
            System.Reflection.Assembly assembly = ResourceAssemblyResolver.resourceAssembly;
            if (assembly != null)
            {
                string[] manifestResourceNames = assembly.GetManifestResourceNames();
                foreach (string resourceName in manifestResourceNames)
                {
                    // Only an exact resource-name match returns the assembly; otherwise the method
                    // returns null.
                    if (resourceName == args.Name)
                    {
                        return assembly;
                    }
                }
                return null;
            }
            return assembly;
        }
    }
}
