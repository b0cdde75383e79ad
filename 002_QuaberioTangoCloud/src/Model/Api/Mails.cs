/*
 * Mail message data: a recipient list, a sender with a display name, subject, body and an HTML
 * flag.
 */
using System.Collections.Generic;

namespace Quaberio.TangoCloud.Model.Api
{
    public class MailModel
    {
        /// <summary>
        /// To and From are created at once, so a caller can add recipients or set the sender
        /// without checking for null first.
        /// </summary>
        public MailModel()
        {
            To = new List<string>();
            From = new MailFrom();
        }

        public List<string> To { get; set; }
        public MailFrom From { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsHTMLBody { get; set; }
    }

    public class MailFrom
    {
        public string Mail { get; set; }
        public string DisplayName { get; set; }
    }
}
