/*
 * Loads an assembly that the running assembly carries as an encoded manifest resource, and hands
 * it to the runtime. The static constructor hooks both resolve events before calling Assembly.Load
 * with the resource name, so that load request reaches OnAssemblyResolve, which decodes the
 * resource bytes. OnResourceResolve then answers resource lookups from the loaded assembly.
 */
namespace Callavia.Central.WinService
{
    using System;
    using System.IO;
    using System.Reflection;

    internal class EmbeddedAssemblyResolver
    {
        private static readonly Assembly embeddedAssembly;

        static EmbeddedAssemblyResolver()
        {
            AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(EmbeddedAssemblyResolver.OnResourceResolve);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(EmbeddedAssemblyResolver.OnAssemblyResolve);
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string name = GetResourceName(executingAssembly);
            embeddedAssembly = Assembly.Load(name);
        }

        public EmbeddedAssemblyResolver()
        {
        }

        /// <summary>
        /// Has an empty body, but calling it forces the static constructor to run, which registers
        /// both handlers.
        /// </summary>
        internal static void Initialize()
        {
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string resourceName = GetResourceName(executingAssembly);
            // Only names starting with the resource name are answered; returning null lets the
            // runtime keep searching elsewhere.
            if (args.Name.StartsWith(resourceName))
            {
                byte[] buffer;
                using (Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(resourceName))
                {
                    buffer = EmbeddedRuntime.ResourceDecoder.Decode(0x61L, manifestResourceStream);
                }
                return Assembly.Load(buffer);
            }
            return null;
        }

        /// <summary>
        /// Keeps the text before the first comma and appends '&amp;', e.g. "Name, Version=..."
        /// gives "Name&amp;"; a name with no comma is used whole.
        /// </summary>
        private static string GetResourceName(Assembly assembly)
        {
            string fullName = assembly.FullName;
            int index = fullName.IndexOf(',');
            if (index >= 0)
            {
                fullName = fullName.Substring(0, index);
            }
            return (fullName + '&');
        }

        private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            if (embeddedAssembly == null)
            {
                return embeddedAssembly;
            }
            // Matches exact resource names only.
            foreach (string resourceName in embeddedAssembly.GetManifestResourceNames())
            {
                if (resourceName == args.Name)
                {
                    return embeddedAssembly;
                }
            }
            return null;
        }
    }
}
