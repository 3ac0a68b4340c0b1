/*
 * Static regex checks for form input; each returns false on null.
 */
using System.Text.RegularExpressions;

namespace MiriRel.Common
{
    /// <summary>
    /// 输入验证规则
    /// </summary>
    public class RegRule
    {
        /// <summary>
        /// 18位身份证号：17位数字加一位数字或X
        /// </summary>
        public static bool IsIDNumber(string str)
        {
            // Checks the shape only: exactly 18 characters, lowercase x is rejected, and the check
            // digit is not recomputed.
            return str != null && Regex.IsMatch(str, @"^[0-9]{17}[0-9X]$");
        }

        /// <summary>
        /// 11位手机号码，以1开头
        /// </summary>
        public static bool IsMobile(string str)
        {
            return str != null && Regex.IsMatch(str, @"^1[0-9]{10}$");
        }

        /// <summary>
        /// 纯数字
        /// </summary>
        public static bool IsNumber(string str)
        {
            // Requires at least one digit, so an empty string fails, while "007" passes.
            return str != null && Regex.IsMatch(str, @"^[0-9]+$");
        }
    }
}
