/*
 * Declares a settable pair of assembly name and class name strings.
 */
namespace Quaberio.Platform.System
{
    public interface IClassInfo
    {
        string AssemblyName { get; set; }
        string ClassName { get; set; }
    }
}
