/*
 * Holds email and GUID patterns plus a single email check.
 */
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace Quaberio.Platform.RegEx
{
    public class RegExHelper
    {
        public const string Email = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
        public const string MultipleEmails = @"((\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)(\s*[;]\s*|))+";
        public const string Guid = @"[0-9a-f]{8}\-([0-9a-f]{4}\-){3}[0-9a-f]{12}";

        public static bool IsValidMail(string mail)
        {
            try
            {
                // Constructing MailAddress throws on malformed or null input, and the catch turns
                // that into false.
                MailAddress address = new MailAddress(mail);
                return Regex.IsMatch(mail, @"\A([a-z0-9\+\.\-]+)@([a-z0-9\-]+)\.([a-z]+)$");                
            }
            catch
            {
                return false;
            }
        }
    }
}
