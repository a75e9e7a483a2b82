using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Shared
{
    public class Utils
    {
        /// <summary>
        /// Produce a hash from the string that has no trace of the value it was computed from.
        /// </summary>
        /// <param name="password">The value to create a hash from.</param>
        /// <returns>An irreversable has from the specified value.</returns>
        public static string HashedValue(string password)
        {
            // An empty string returns "" instead of a hash, and a null string throws here.
            if (password.Length < 1)
                return "";

            MD5 md5 = MD5.Create();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(password);
            byte[] hash = md5.ComputeHash(inputBytes);

            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                // MD5 gives 16 bytes, so the result is always 32 lowercase hex characters.
                sb.Append(b.ToString("x2").ToLower());
            }
            return sb.ToString();
        }
    }
}
