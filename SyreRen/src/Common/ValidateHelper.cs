/*
 * Checks a string against a fixed pattern chosen by enumValidateType. Null is checked as an empty
 * string, and every pattern needs at least one character, so null always fails.
 */
using System.Text.RegularExpressions;

namespace SyreRen.Common
{
    public static class ValidateHelper
    {
        public enum enumValidateType
        {
            手机号码,
            身份证号码,
            电子邮箱,
            validateInt,
            字母数字
        }

        public static bool Validate(string value, enumValidateType type)
        {
            string pattern;
            switch (type)
            {
                case enumValidateType.手机号码:
                    // Eleven digits that begin with 1 followed by 3 to 9, such as 13800000000.
                    pattern = @"^1[3-9]\d{9}$";
                    break;
                case enumValidateType.身份证号码:
                    // Seventeen digits followed by a digit or an X in either case; no checksum is
                    // computed.
                    pattern = @"^\d{17}[\dXx]$";
                    break;
                case enumValidateType.电子邮箱:
                    pattern = @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$";
                    break;
                case enumValidateType.validateInt:
                    pattern = @"^\d+$";
                    break;
                // 字母数字 and any other value accept ASCII letters and digits only.
                default:
                    pattern = "^[A-Za-z0-9]+$";
                    break;
            }
            return Regex.IsMatch(value ?? "", pattern);
        }
    }
}
