/*
 * Sync commands with fixed values 1 to 4; no member has the default value 0.
 */
using System.Security.Cryptography;

namespace Quaberio.TangoCloud.Model
{
    public enum SyncAction
    {
        SetParameter = 1,
        GetParameter = 2,
        StartSync    = 3,
        StopSync     = 4
    }
}
