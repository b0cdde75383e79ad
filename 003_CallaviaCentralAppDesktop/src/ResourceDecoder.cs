/*
 * Turns an embedded resource stream into bytes. The bitwise complement of the first header byte
 * gives flags: flag 2 DES-decrypts the body with an IV and key read from the header, and flag 8
 * then inflates it with Deflate. Output goes into two static MemoryStreams shared by every call,
 * so Read serializes decodes with a monitor on syncRoot. It falls back to an unlocked decode only
 * when locking raises HostProtectionException. StringTable calls Read once, from its static
 * constructor.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Threading;

namespace Callavia.Central.AppDesktop
{
    internal class ResourceDecoder
    {
        /// <summary>
        /// Guards the two shared buffers during a locked decode.
        /// </summary>
        private static readonly object syncRoot;
        /// <summary>
        /// Reused across calls. Each decode rewinds Position to zero and writes from there.
        /// </summary>
        private static readonly MemoryStream decryptBuffer;
        private static readonly MemoryStream inflateBuffer;

        /// <summary>
        /// Parses the 16 hex digits after "PublicKeyToken=" in the assembly's full name into 8
        /// bytes. It returns null when the token is absent, when it begins with n as in "null" for
        /// an unsigned assembly, or when parsing throws.
        /// </summary>
        private static byte[] GetPublicKeyToken(Assembly assembly)
        {
            byte[] result;
            try
            {
                string text = assembly.FullName;
                int index = text.IndexOf("PublicKeyToken=");
                if (index < 0)
                {
                    index = text.IndexOf("publickeytoken=");
                }

                if (index < 0)
                {
                    result = null;
                }
                else
                {
                    // 15 is the length of "PublicKeyToken=", so index now points at the first hex
                    // digit.
                    index += 15;
                    if (text[index] != 'n' && text[index] != 'N')
                    {
                        string value = text.Substring(index, 16);
                        long token = long.Parse(value, NumberStyles.HexNumber);
                        byte[] tokenBytes = BitConverter.GetBytes(token);
                        // On a little-endian machine GetBytes puts the least significant byte
                        // first, and reversing restores the written order. For example,
                        // 0011223344556677 becomes 00 11 22 33 44 55 66 77.
                        Array.Reverse(tokenBytes);
                        result = tokenBytes;
                    }
                    else
                    {
                        result = null;
                    }
                }
            }
            catch
            {
                result = null;
            }

            return result;
        }

        internal static byte[] ReadLocked(Stream stream)
        {
            var obj = syncRoot;
            byte[] result;
            bool lockTaken = false;
            try
            {
                // The lockTaken overload means finally releases the monitor only if Enter actually
                // acquired it.
                Monitor.Enter(obj, ref lockTaken);
                result = Decode(97L, stream);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }

            return result;
        }

        internal static byte[] Read(long tag, Stream stream)
        {
            byte[] result;
            try
            {
                result = ResourceDecoder.ReadLocked(stream);
            }
            catch (HostProtectionException)
            {
                result = ResourceDecoder.Decode(97L, stream);
            }

            return result;
        }

        internal static byte[] Decode(long tag, Stream source)
        {
            Stream stream = source;
            MemoryStream memoryStream = null;
            // ReadByte returns -1 at end of stream, which casts to 0xFFFF and inverts to 0, so no
            // flags apply. A raw 0xF5 inverts to 0xFF0A, which has both 2 (decrypt) and 8
            // (inflate) set.
            ushort flags = (ushort)source.ReadByte();
            flags = (ushort)~flags;
            // Skips the other two bytes of the three-byte header.
            for (int i = 1; i < 3; i++)
            {
                source.ReadByte();
            }

            if ((flags & 2) != 0)
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] buffer = new byte[8];
                // After the header come 8 bytes of IV, then 8 bytes of key.
                source.Read(buffer, 0, 8);
                des.IV = buffer;
                buffer = new byte[8];
                source.Read(buffer, 0, 8);
                bool allZero = true;
                byte[] keyBytes = buffer;
                for (int j = 0; j < keyBytes.Length; j++)
                {
                    if (keyBytes[j] != 0)
                    {
                        allZero = false;
                        break;
                    }
                }

                // When the stored key bytes are all zero, the key comes from the executing
                // assembly's public key token instead.
                if (allZero)
                {
                    buffer = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                }

                des.Key = buffer;

                decryptBuffer.Position = 0L;
                ICryptoTransform cryptoTransform = des.CreateDecryptor();
                int inputBlockSize = cryptoTransform.InputBlockSize;
                byte[] outputBlock = new byte[cryptoTransform.OutputBlockSize];
                byte[] inputBlock = new byte[cryptoTransform.InputBlockSize];
                int position = (int)source.Position;
                // Only blocks that end strictly before the stream's end go through TransformBlock,
                // so the final block keeps 1 to 8 bytes. For example, with a 3-byte header, a
                // 16-byte IV and key, and a 16-byte body (length 35), the loop starts at 19. Since
                // 19+8=27 is below 35, one block is transformed. Since 27+8=35 is not below 35,
                // the loop stops and the last 8 bytes go to TransformFinalBlock, which also strips
                // the padding.
                while ((long)(position + inputBlockSize) < source.Length)
                {
                    source.Read(inputBlock, 0, inputBlockSize);
                    int written = cryptoTransform.TransformBlock(inputBlock, 0, inputBlockSize, outputBlock, 0);
                    decryptBuffer.Write(outputBlock, 0, written);
                    position += inputBlockSize;
                }

                source.Read(inputBlock, 0, (int)(source.Length - (long)position));
                byte[] finalBlock = cryptoTransform.TransformFinalBlock(inputBlock, 0, (int)(source.Length - (long)position));
                decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
                // Inflation reads the decrypted bytes from the start of the buffer.
                stream = decryptBuffer;
                stream.Position = 0L;
                memoryStream = decryptBuffer;
            }

            if ((flags & 8) != 0)
            {
                try
                {
                    inflateBuffer.Position = 0L;
                    // Reads from the decrypted buffer when flag 2 was set, otherwise straight from
                    // source just after the header.
                    DeflateStream deflateStream = new DeflateStream(stream, CompressionMode.Decompress);
                    const int count = 1000;
                    byte[] chunk = new byte[1000];
                    int read;
                    do
                    {
                        read = deflateStream.Read(chunk, 0, count);
                        if (read > 0)
                        {
                            inflateBuffer.Write(chunk, 0, read);
                        }
                    } while (read >= count);

                    memoryStream = inflateBuffer;
                }
                catch (Exception)
                {
                    // If inflation throws, the method returns the decrypted bytes when there are
                    // any. Otherwise it returns whatever remains of source from its current
                    // position.
                    if (memoryStream != null)
                    {
                        return memoryStream.ToArray();
                    }

                    byte[] remaining = new byte[source.Length - source.Position];
                    source.Read(remaining, 0, remaining.Length);
                    return remaining;
                }
            }

            // With neither flag set, this returns the bytes after the header unchanged.
            if (memoryStream != null)
            {
                return memoryStream.ToArray();
            }

            {
                byte[] remaining = new byte[source.Length - source.Position];
                source.Read(remaining, 0, remaining.Length);
                return remaining;
            }
        }

        static ResourceDecoder()
        {
            decryptBuffer = new MemoryStream(0);
            inflateBuffer = new MemoryStream(0);
            syncRoot = new object();
        }
    }
}
