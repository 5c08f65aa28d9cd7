// Stand-in for the maker's KellermanSoftware.Common library: RC4 encryption of short texts (passwords in the
// saved project). The cipher bytes of the UTF-8 text are kept as Base64; null passes through.
using System;
using System.Text;

namespace KellermanSoftware.Common
{
    public class RC4Encryption
    {
        public string Encrypt(string data, string key)
        {
            if (data == null)
                return null;
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(data), key));
        }

        public string Decrypt(string data, string key)
        {
            if (data == null)
                return null;
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(data), key));
        }

        private static byte[] Transform(byte[] input, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
                s[i] = (byte)i;
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + keyBytes[i % keyBytes.Length]) & 255;
                Swap(s, i, j);
            }

            byte[] output = new byte[input.Length];
            for (int n = 0, i = 0, j = 0; n < input.Length; n++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                Swap(s, i, j);
                output[n] = (byte)(input[n] ^ s[(s[i] + s[j]) & 255]);
            }

            return output;
        }

        private static void Swap(byte[] s, int i, int j)
        {
            byte t = s[i];
            s[i] = s[j];
            s[j] = t;
        }
    }
}
