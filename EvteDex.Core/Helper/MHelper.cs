using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace EvteDex.Core.Helper
{
    /// <summary>
    /// String helpers for SEO aliases, sort keys and file names.
    /// </summary>
    public static class MHelper
    {
        /// <summary>
        /// Lower-case URL slug: Vietnamese letters become plain Latin, every other run of
        /// non-letters/digits becomes one "-".
        /// </summary>
        public static string ConvertStringToUrl(string str)
        {
            var plain = BoDauTiengViet(str).ToLowerInvariant();
            return Regex.Replace(plain, "[^a-z0-9]+", "-").Trim('-');
        }

        /// <summary>
        /// Xoá ký tự đặc biệt: keeps letters, digits and "-".
        /// </summary>
        public static string XoaKyTuDacBiet(string str)
        {
            return Regex.Replace(str, @"[^\p{L}\p{Nd}-]", string.Empty);
        }

        /// <summary>
        /// File-name-safe form: Vietnamese letters become plain Latin; letters, digits, "-" and "_"
        /// are kept.
        /// </summary>
        public static string RemoveSpecialCharactersAndVietnamese(string str)
        {
            return Regex.Replace(BoDauTiengViet(str), "[^A-Za-z0-9_-]", string.Empty);
        }

        // Bỏ dấu tiếng Việt: tách dấu (FormD) rồi bỏ, đ/Đ thành d/D
        private static string BoDauTiengViet(string str)
        {
            var sb = new StringBuilder();
            foreach (var c in str.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Replace('đ', 'd').Replace('Đ', 'D');
        }
    }
}
