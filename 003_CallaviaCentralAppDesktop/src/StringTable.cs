/*
 * Supplies the application's text by offset into one byte array, loaded once in the static
 * constructor from an embedded resource passed through ResourceDecoder.Read. Each entry is a
 * length prefix of 1, 2 or 4 bytes, followed by that many bytes of UTF-16 text. Get returns the
 * decoded string interned.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Callavia.Central.AppDesktop
{
    internal class StringTable
    {
        internal static readonly byte[] data;

        internal static string Get(int offset)
        {
            int length = 0;
            // Top bit clear means a one-byte length up to 127. A leading 10 means a 14-bit length
            // over two bytes, so 0x81 0x04 gives 260 bytes, or 130 characters. A leading 11 means
            // a 30-bit length over four bytes.
            if ((data[offset] & 128) == 0)
            {
                length = data[offset];
                offset++;
            }
            else if ((data[offset] & 64) == 0)
            {
                length = (data[offset] & -129) << 8;
                length |= data[offset + 1];
                offset += 2;
            }
            else
            {
                length = (data[offset] & -193) << 24;
                length |= data[offset + 1] << 16;
                length |= data[offset + 2] << 8;
                length |= data[offset + 3];
                offset += 4;
            }

            // A zero length returns the empty string without reading any text bytes.
            if (length < 1)
            {
                return string.Empty;
            }

            string s = Encoding.Unicode.GetString(data, offset, length);
            // Interning makes repeated lookups of the same entry share one string instance.
            return string.Intern(s);
        }

        static StringTable()
        {
            if (data == null)
            {
                // The resource name is stored Base64-encoded and turned back into text as UTF-8.
                byte[] nameBytes = Convert.FromBase64String("VGFuZ29uZXQk");
                string text = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
                StringTable.data = ResourceDecoder.Read(97L, manifestResourceStream);
            }
        }
    }
}
