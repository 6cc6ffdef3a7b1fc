/*
 * Hashes text as UTF-8 with MD5; BitConverter gives dashed upper-case hex, so dashes are removed
 * and it is lowered, e.g. "abc" gives 900150983cd24fb0d6963f7d28e17f72.
 */
using System;
using System.Text;

namespace EAS.Uitility
{
    public static class Uitl
    {
        /// <summary>
        /// UTF-8文本的MD5，32位小写
        /// </summary>
        public static string MD5(string text)
        {
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text));
            return BitConverter.ToString(hash).Replace("-", "").ToLower();
        }
    }
}
