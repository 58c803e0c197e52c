/*
 * Two string helpers: an MD5 digest of the input's UTF-8 bytes written as hex, and a reversal.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace AirCon
{
    public static class LicUtils
    {
        public static string CalculateMD5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                // X2 gives two uppercase hex digits per byte, so the 16-byte digest becomes 32
                // characters.
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }

        public static string ReverseString(string s)
        {
            char[] chars = s.ToCharArray();
            Array.Reverse(chars);
            return new string(chars);
        }
    }
}
