/*
 * Request and response shapes for an update check, where the client sends its id and version.
 */
using System;

namespace Quaberio.TangoCloud.Model.Api
{
    public class InfoUpdateResponse
    {
        public bool NeedToUpdate { get; set; }
        public string Message { get; set; }
        public string InstallUrl { get; set; }

        /// <summary>
        /// Starts with NeedToUpdate false, so a response that is never filled in asks for no
        /// update.
        /// </summary>
        public InfoUpdateResponse()
        {
            NeedToUpdate = false;
        }
    }
    public class InfoUpdateRequest
    {
        public Guid IdGuid { get; set; }
        public string VersionClient { get; set; }

        public InfoUpdateRequest()
        {
            // IdGuid starts as Guid.Empty until the caller sets it.
            IdGuid = Guid.Empty;
        }
    }

}
