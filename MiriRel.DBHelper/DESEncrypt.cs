/*
 * Returns the MD5 digest of the text's UTF-8 bytes as lowercase hex.
 */
using System.Security.Cryptography;
using System.Text;

namespace MiriRel.DBHelper
{
    /// <summary>
    /// 加密
    /// </summary>
    public class DESEncrypt
    {
        /// <summary>
        /// MD5 加密，返回32位小写十六进制串（密码按此保存）
        /// </summary>
        public static string MD5(string text)
        {
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // A null input hashes the same as an empty string instead of throwing.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // Each of the 16 digest bytes becomes two hex digits (for example, 10 gives
                    // "0a"), so the result is 32 characters long.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
