/*
 * Read-only identity of a COM-backed service: logical component name, class ID, ProgID and server.
 */
using System;

namespace Quaberio.Platform.AstorEnterpriseServices
{
    public interface IAstorEntSvcInfo
    {
        string LogicalComponentName { get; }
        Guid ClassID { get; }
        string ProgID { get; }
        string Server { get; }
    }
}
