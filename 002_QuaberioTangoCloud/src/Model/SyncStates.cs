/*
 * Sync states are numbered 1 to 4, so the default value 0 names none of them.
 */
namespace Quaberio.TangoCloud.Model
{
    public enum SyncStates
    {
        Offline = 1,
        OnlineDisconnected = 2,
        OnlineConnected = 3,
        Unrelated = 4
    }
}
