/*
 * Numeric ID and message for a failed service call. InvokeMethod sets ID 1.
 */
namespace Quaberio.Platform.Diagnostics
{
    public interface IAstorError
    {
        int ID { get; set;}
        string Message { get; set; }
    }
}
