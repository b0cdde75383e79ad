/*
 * Resolves assemblies the runtime cannot find by loading them from resources embedded in the
 * executing assembly, and writes some resources out as files beside it. Initialize turns a packed
 * string into a flat list of name pairs. It writes the pairs marked by a prefix to disk at once,
 * records the rest in assemblyResources, then hooks AppDomain.AssemblyResolve. OnAssemblyResolve
 * looks a requested name up in that table and decodes the matching resource through
 * ResourceDecoder.Read. It loads the result from bytes or, when that fails, from a temp file made
 * by WriteTempFile, and caches it in loadedAssemblies under a lock on that table. The handler only
 * searches names recorded in assemblyResources, so Initialize must run before any resolve is
 * needed.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
namespace Callavia.Central.AppDesktop
{
    //--------------------------------------------------------
    internal class EmbeddedAssemblyLoader
    //--------------------------------------------------------
    {
        //--------------------------------------------------------
        public EmbeddedAssemblyLoader()
        //--------------------------------------------------------
        {
        }

        /// <summary>
        /// Maps an assemblyResources key to the Assembly already loaded for it; this object is also
        /// the lock that serializes OnAssemblyResolve.
        /// </summary>
        private static readonly Hashtable loadedAssemblies = new Hashtable();   // All the Assemblies we've seen so far. For every assembly we'll cache it

        // in case it's loaded multiple times.
        private static readonly Hashtable assemblyResources = new Hashtable();

        //--------------------------------------------------------
        internal static void Initialize()
        //--------------------------------------------------------
        {
            // Packed list of entries; each character is stored bit-inverted and is restored by the
            // loop below.
            string text1 = "ﾾﾇﾐﾙﾋ\uFFD1ﾬﾚﾜﾊﾍﾖﾋﾆ\uFFD1ﾼﾍﾆﾏﾋﾐﾘﾍﾞﾏﾗﾆￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎ\uFFC8\uFFD1ￆ\uFFD1ￊ\uFFD1ￎￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾮﾞﾒﾕￇﾦﾏﾦ\uFFD0ﾝﾬￊﾵﾍￔﾥﾓﾙﾦﾭ\uFFD0ﾈￂￂﾟﾱﾚﾇﾐ\uFFD1ﾾﾌﾋﾐﾍﾫﾞﾑﾘﾐￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎￇ\uFFD1ￍ\uFFD1\uFFC8\uFFD1ￎￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾩﾻﾦﾽￍﾘﾙﾶﾐￏﾇﾍﾊￋﾰﾕﾧﾑﾊﾶￊﾾￂￂﾟﾱﾚﾇﾐ\uFFD1ﾼﾚﾑﾋﾍﾞﾓ\uFFD1ﾾﾊﾋﾗﾚﾑﾋﾖﾜﾞﾋﾖﾐﾑￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￍￋ\uFFD1\uFFC9\uFFD1ￎￎ\uFFD1ￎￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾙￇﾔￌﾴﾈﾶￇﾜﾾﾗﾧﾙﾌﾕￌﾨﾔﾏﾱﾱﾈￂￂﾟﾱﾚﾇﾐ\uFFD1ﾼﾚﾑﾋﾍﾞﾓ\uFFD1ﾼﾓﾖﾚﾑﾋￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￍￋ\uFFD1\uFFC9\uFFD1ￎￎ\uFFD1ￎￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾓﾻￍﾮﾴﾌￏﾷﾐﾱﾪﾈￔ\uFFD0ￔﾖￋﾩﾌￏﾥﾘￂￂﾟﾱﾚﾇﾐ\uFFD1ﾼﾚﾑﾋﾍﾞﾓ\uFFD1ﾲﾐﾛﾚﾓￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￍￋ\uFFD1\uFFC9\uFFD1ￎￎ\uFFD1ￎￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟￍﾚﾚﾧﾹﾶﾓﾧﾾﾭﾯﾽﾱﾝﾇﾌﾵﾞﾩﾹﾧﾮￂￂﾟﾱﾚﾇﾐ\uFFD1ﾼﾚﾑﾋﾍﾞﾓ\uFFD1ﾬﾋﾐﾍﾞﾘﾚ\uFFD1ﾼﾓﾖﾚﾑﾋￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￍￋ\uFFD1\uFFC9\uFFD1ￎￎ\uFFD1ￎￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾧﾖﾐﾔￇﾻﾊﾓﾌﾭﾜﾷﾺﾬﾼﾵﾏﾆﾵﾍﾱﾮￂￂﾟﾱﾚﾇﾐ\uFFD1ﾼﾚﾑﾋﾍﾞﾓ\uFFD1ﾫﾍﾖﾘﾘﾚﾍﾌￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￍￋ\uFFD1\uFFC9\uFFD1ￎￎ\uFFD1ￎￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾫￏﾎﾆￍﾯﾋﾛﾋﾳﾅￎￇﾙﾗﾱﾫﾽﾾﾥﾛﾘￂￂﾟﾱﾚﾇﾐ\uFFD1ﾯﾓﾞﾋﾙﾐﾍﾒￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎￇ\uFFD1ￎ\uFFD1ￎￊ\uFFD1ￍￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾮﾘﾹﾉﾚﾸﾺﾨﾘﾅﾥﾯﾚﾐﾝﾮﾚﾚￎﾏﾶﾾￂￂﾟﾱﾚﾇﾐ\uFFD1ﾯﾓﾞﾋﾙﾐﾍﾒ\uFFD1ﾻﾞﾋﾞￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎￇ\uFFD1ￎ\uFFD1ￎￊ\uFFD1ￍￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾙﾎﾥﾩﾧﾉﾲﾒﾏﾐﾫﾕﾔﾫﾌ\uFFD0ﾖﾲﾯﾌﾛﾮￂￂﾟﾱﾚﾇﾐ\uFFD1ﾬﾋﾐﾍﾞﾘﾚￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￍￋ\uFFD1\uFFC9\uFFD1ￎￎ\uFFD1ￎￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾼﾱﾲﾺￋﾺﾋﾳﾘﾖﾳￔￎﾘﾹﾕﾕﾎﾑﾭﾊﾘￂￂﾟﾪﾏﾛﾞﾋﾚﾼﾓﾖﾚﾑﾋￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎ\uFFC8\uFFD1\uFFC9\uFFD1\uFFC9\uFFD1ￎￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾊﾇﾨﾔﾝￋﾔﾸﾰￍ\uFFC9ￍﾏﾙￊ\uFFD0ﾞﾥﾾﾰﾉﾾￂￂ";
            char[] array = text1.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                // Bitwise NOT of each UTF-16 code unit; applying it twice gives back the original,
                // so this undoes the stored form.
                array[i] = (char)~array[i];
            }
            text1 = new string(array);
            string text = text1;
            char[] array2 = new char[1]
            {
                '`'
            };
            // The restored text is split on the backtick into a flat list read as pairs:
            // entries[j] is a file name or table key, and entries[j + 1] is the manifest resource
            // name it comes from.
            string[] entries = text.Split(array2);
            if (entries != null && entries.Length >= 0)
            {
                // Steps two at a time, so each iteration handles one pair.
                for (int j = 0; j < entries.Length; j += 2)
                {
                    // Pairs whose resource name starts with the StringTable.Get(13347) prefix are written as
                    // files next to the executing assembly. They are not resolved in memory.
                    if (entries[j + 1].StartsWith(StringTable.Get(13347)))
                    {
                        try
                        {
                            Assembly executingAssembly = Assembly.GetExecutingAssembly();
                            // The file goes in the directory of the executing assembly's Location,
                            // under the name held in entries[j].
                            string filePath = Path.Combine(Path.GetDirectoryName(executingAssembly.Location), entries[j]);
                            // An existing file is kept as it is, so the resource is only written
                            // on a start where the file is missing.
                            if (System.IO.File.Exists(filePath))
                            {
                                continue;
                            }
                            // Only a manifest resource whose name equals entries[j + 1] exactly is
                            // written; if none matches, nothing is created.
                            string[] manifestResourceNames = executingAssembly.GetManifestResourceNames();
                            foreach (string resourceName in manifestResourceNames)
                            {
                                if (resourceName == entries[j + 1])
                                {
                                    using (Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(resourceName))
                                    {
                                        // The raw resource stream passes through
                                        // ResourceDecoder.Read with the argument 97, and the
                                        // returned bytes are what gets written.
                                        byte[] bytes = ResourceDecoder.Read(97, manifestResourceStream);
                                        // FileMode.Create truncates any file with this name that
                                        // appeared after the existence check above.
                                        FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                                        bool written = false;
                                        try
                                        {
                                            fileStream.Write(bytes, 0, bytes.Length);
                                            written = true;
                                        }
                                        finally
                                        {
                                            if (fileStream != null)
                                            {
                                                fileStream.Dispose();
                                            }
                                            // A partly written file is removed, so the next start
                                            // writes it again instead of skipping it as existing.
                                            if (!written)
                                            {
                                                System.IO.File.Delete(filePath);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Errors while writing a file pair are swallowed. Such pairs never reach
                        // assemblyResources, so OnAssemblyResolve cannot find them later.
                        continue;
                    }
                    // Every other pair is recorded for OnAssemblyResolve; a duplicate key
                    // overwrites the resource name stored earlier.
                    assemblyResources[entries[j]] = entries[j + 1];
                }
            }
            // The handler is added only after the table is filled. Each call to Initialize adds it
            // once more.
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }
        //--------------------------------------------------------
        private static string WriteTempFile(byte[] data, string folder, string name, string extension)
        //--------------------------------------------------------
        {
            // Files go into a subfolder of the user temp path. An existing file with the same name
            // is reused only when it holds the same bytes; otherwise it is written again.
            folder = Path.Combine(Path.GetTempPath(), folder);
            // Example: folder F, name Lib and extension E give the path <temp>\F\LibE.
            string path = Path.Combine(folder, name + extension);
            // Comparing contents means an existing file is read in full on every call.
            if (!System.IO.File.Exists(path) || !System.Linq.Enumerable.SequenceEqual(System.IO.File.ReadAllBytes(path), data))
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(folder);
                using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Write(data, 0, data.Length);
                }
            }
            // The path is returned whether or not the file was rewritten.
            return path;
        }
        //--------------------------------------------------------
        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        //--------------------------------------------------------
        {
            // The lock covers lookup, load and caching together. Two threads resolving the same
            // name therefore cannot both load it.
            System.Threading.Monitor.Enter(loadedAssemblies);
            try
            {
                Assembly assembly = null;
                string name = args.Name;
                // Stays empty when no key matches, which makes the method return null just below.
                string resourceName = string.Empty;
                string key = null;
                foreach (object item in assemblyResources.Keys)
                {
                    key = (string)item;
                    // Matching is by prefix: a key that starts with the requested name matches.
                    // Since Hashtable order is unspecified, the first match found wins.
                    if (key.StartsWith(name))
                    {
                        assembly = loadedAssemblies[key] as Assembly;
                        if (assembly != null)
                        {
                            return assembly;
                        }
                        resourceName = assemblyResources[key] as string;
                        break;
                    }
                }
                // With no matching key, returning null leaves the request unresolved by this
                // handler.
                if (resourceName.Length == 0)
                {
                    return null;
                }
                System.Reflection.Assembly executingAssembly = Assembly.GetExecutingAssembly();
                string[] manifestResourceNames = executingAssembly.GetManifestResourceNames();
                // The table value must equal a manifest resource name exactly; if none does, null
                // is returned at the end.
                foreach (string manifestName in manifestResourceNames)
                {
                    if (manifestName == resourceName)
                    {
                        byte[] assemblyBytes;
                        using (System.IO.Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(manifestName))
                        {
                            assemblyBytes = ResourceDecoder.Read(97, manifestResourceStream);
                        }
                        byte[] companionBytes = null;
                        try
                        {
                            // A companion resource with the StringTable.Get(13350) suffix, when present,
                            // becomes the second argument to Assembly.Load. If it is missing or
                            // unreadable, companionBytes stays null.
                            resourceName += StringTable.Get(13350);
                            string[] manifestResourceNames2 = executingAssembly.GetManifestResourceNames();
                            foreach (string companionName in manifestResourceNames2)
                            {
                                if (companionName == resourceName)
                                {
                                    using (Stream manifestResourceStream2 = executingAssembly.GetManifestResourceStream(companionName))
                                    {
                                        companionBytes = ResourceDecoder.Read(97, manifestResourceStream2);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Set when loading from bytes throws FileLoadException or
                        // BadImageFormatException. Any other exception leaves the handler, with
                        // the lock released in finally.
                        bool loadFromFile = false;
                        try
                        {
                            if (companionBytes == null)
                            {
                                assembly = Assembly.Load(assemblyBytes);
                            }
                            else
                            {
                                try
                                {
                                    // If loading with the companion bytes fails for any reason,
                                    // the assembly bytes are loaded alone.
                                    assembly = Assembly.Load(assemblyBytes, companionBytes);
                                }
                                catch (Exception)
                                {
                                    assembly = Assembly.Load(assemblyBytes);
                                }
                            }
                        }
                        catch (FileLoadException)
                        {
                            loadFromFile = true;
                        }
                        catch (BadImageFormatException)
                        {
                            loadFromFile = true;
                        }
                        if (loadFromFile)
                        {
                            // GetSimpleName cuts the requested name at its first comma, so the
                            // file is named after the simple assembly name.
                            string simpleName = GetSimpleName(name);
                            // The temp subfolder is named after resourceName, which by now has the
                            // StringTable.Get(13350) suffix appended above.
                            string filePath = WriteTempFile(assemblyBytes, resourceName, simpleName, StringTable.Get(13353));
                            if (companionBytes != null)
                            {
                                // The companion file sits beside the assembly file, with the same
                                // base name and a different extension.
                                WriteTempFile(companionBytes, resourceName, simpleName, StringTable.Get(13362));
                            }
                            // LoadFile reads from the temp path, so an assembly loaded this way
                            // has a file location.
                            assembly = Assembly.LoadFile(filePath);
                        }
                        // Cached under the table key that matched, where the lookup above reads
                        // it, so the next request for it returns early.
                        loadedAssemblies[key] = assembly;
                        // Handed to the runtime as the resolution of args.Name.
                        return assembly;
                    }
                }
                return null;
            }
            finally
            {
                // Released in finally, so an exception from Assembly.Load or LoadFile does not
                // leave the lock held.
                Monitor.Exit(loadedAssemblies);
            }
        }
        //--------------------------------------------------------
        private static string GetSimpleName(string name)
        //--------------------------------------------------------
        {
            int comma = name.IndexOf(',');
            if (comma >= 0)
            {
                name = name.Substring(0, comma);
            }
            return name;
        }
    }
}
