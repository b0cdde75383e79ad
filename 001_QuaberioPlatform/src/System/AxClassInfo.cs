/*
 * Pairs an assembly name with a class name; the constructor sets both, and both stay writable
 * afterwards.
 */
namespace Quaberio.Platform.System
{
    public class AxClassInfo : IClassInfo
    {  
        public AxClassInfo(string assemblyName, string className)
        {
            this.AssemblyName = assemblyName;
            this.ClassName = className;
        }

        public string AssemblyName { get; set; }

        public string ClassName { get; set; }
    }
}
