/*
 * String helpers grouped by use. They strip HTML tags and Spanish accents, XOR-encode and decode
 * text with a key, check file extensions against a list, join lists, clean whitespace, title-case
 * names and format phone digits. Most return the input, or an empty string, for null or empty text
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Pelremex.Entities.Basic.Static.Extensions
{
    public static class StringExtensions
    {
        #region Normal

        public static string RemoveHtmlTags(this string text, bool isHtml)
        {
            if (!isHtml) return text;
            // The single-argument overload strips tags only when isHtml is true. Otherwise the
            // text comes back untouched.
            return text.RemoveHtmlTags();
        }
        public static string RemoveHtmlTags(this string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            // The lazy pattern removes each "<...>" up to the nearest ">". Since "." does not
            // match a newline, a tag broken across lines stays.
            return Regex.Replace(text, @"<.*?>", string.Empty);
        }
        /// <summary>
        /// Upper-casing runs before the replacements, so with convertToUpped set only the capital
        /// forms need mapping. Ñ is kept unless replaceÑ is true. Null becomes "".
        /// </summary>
        public static string NormalizeText(this string text, bool convertToUpped = false, bool replaceÑ = false)
        {
            if (!string.IsNullOrEmpty(text))
            {
                if (convertToUpped)
                    text = text.ToUpper();
                text = text.Replace("Á", "A").Replace("á", "a").
                    Replace("É", "E").Replace("é", "e").
                    Replace("Í", "I").Replace("í", "i").
                    Replace("Ó", "O").Replace("ó", "o").
                    Replace("Ú", "U").Replace("ú", "u").
                    Replace("Ü", "U").Replace("ü", "u");
                if (replaceÑ)
                    text = text.Replace("Ñ", "N").Replace("ñ", "n");
            }
            return text ?? "";
        }
        /// <summary>
        /// Each UTF-8 byte of the text is XORed with the key's bytes in turn, repeating the key as
        /// needed. Each result byte is written as two upper-case hex digits, and that hex text is
        /// Base64-encoded. For example, "A" (0x41) with key "B" (0x42) gives 0x03, then "03", then
        /// "MDM=". Decrypt reverses these steps with the same key.
        /// </summary>
        public static string Encrypt(this string plainText, string key)
        {
            if (string.IsNullOrEmpty(plainText) || string.IsNullOrEmpty(key))
                return plainText;

            try
            {
                StringBuilder result = new StringBuilder();
                byte[] keyBytes = Encoding.UTF8.GetBytes(key);
                byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

                for (int i = 0; i < plainTextBytes.Length; i++)
                {
                    byte encryptedByte = (byte)(plainTextBytes[i] ^ keyBytes[i % keyBytes.Length]);
                    result.Append(encryptedByte.ToString("X2"));
                }

                return Convert.ToBase64String(Encoding.UTF8.GetBytes(result.ToString()));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error encriptando: " + ex.Message);
                // On failure the error is written to the console and the original text is
                // returned.
                return plainText;
            }
        }

        public static string Decrypt(this string cipherText, string key)
        {
            if (string.IsNullOrEmpty(cipherText) || string.IsNullOrEmpty(key))
                return cipherText;

            try
            {
                string hexString = Encoding.UTF8.GetString(Convert.FromBase64String(cipherText));
                byte[] keyBytes = Encoding.UTF8.GetBytes(key);
                List<byte> decryptedBytes = new List<byte>();

                for (int i = 0; i < hexString.Length; i += 2)
                {
                    // Each pair of hex characters is one byte, so hex index i maps to byte i/2.
                    // That byte index cycles through the key exactly as in Encrypt.
                    byte decryptedByte = (byte)(Convert.ToByte(hexString.Substring(i, 2), 16) ^ keyBytes[i / 2 % keyBytes.Length]);
                    decryptedBytes.Add(decryptedByte);
                }

                return Encoding.UTF8.GetString(decryptedBytes.ToArray());
            }
            catch
            {
                // Bad Base64 or bad hex yields an empty string, not the input.
                return string.Empty;
            }
        }
        #endregion

        #region Files

        public static bool ValidateFileExtensions(this string fileName, List<string> supportedExtensions)
        {
            // A null or empty list accepts every file name.
            if (supportedExtensions == null || supportedExtensions.Count == 0) return true;
            if (!string.IsNullOrEmpty(fileName))
            {
                // Path.GetExtension includes the leading dot, so list entries need it too, for
                // example ".pdf". The comparison ignores case because both sides are upper-cased.
                // A name with no extension gives "".
                string extension = Path.GetExtension(fileName).ToUpper();
                if (supportedExtensions != null && supportedExtensions.Exists(x => x.ToUpper() == extension)) return true;
            }
            return false;
        }
        public static string GetExtensions(this string fileName)
        {
            return Path.GetExtension(fileName);
        }

        #endregion

        /// <summary>
        /// Puts the separator between items but not after the last one: ["a","b","c"] gives "a, b,
        /// c". A null list gives "".
        /// </summary>
        public static string ConcatenateString(this List<string> list, string concatenate = ", ")
        {
            string result = "";
            if (list != null)
            {
                for (int i = 0, count = list.Count; i < count; i++)
                {
                    if (i >= (count - 1)) concatenate = "";
                    result += list[i] + concatenate;
                }
            }
            return result;
        }
        public static string RemoveAllSpaces(this string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            return Regex.Replace(text, @"\s", "");
        }
        public static string RemoveDoubleSpaces(this string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            text = text.Trim();
            // Runs of two or more whitespace characters become one space. A single tab or newline
            // is left as it is.
            return Regex.Replace(text, @"\s{2,}", " ");
        }
        /// <summary>
        /// Cleans the spacing, lower-cases the text, then upper-cases the first letter of each
        /// space-separated word: "  juan   PÉREZ " becomes "Juan Pérez".
        /// </summary>
        public static string FormatName(this string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            string result = "";
            text = text.RemoveDoubleSpaces().ToLower();
            string[] names = text.Split(" ");
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i].FirstCharToUpper();
                string space = names.Length == i + 1 ? "" : " ";
                result += name + space;
            }
            return result;
        }
        public static string FirstCharToUpper(this string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            string input = text.ToLower();
            // The rest of the word is lower-cased, so "mcDonald" becomes "Mcdonald".
            return input.First().ToString().ToUpper() + input.Substring(1);
        }
        public static string FormatPhoneNumber(this string phoneNumber)
        {
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                // All non-digits are removed first, and the grouping is chosen by the digit count.
                // For example, "123-456-7890" has 10 digits and becomes "(123) 456 7890". With 12
                // digits, the first two become a "+" prefix. Any other count returns the bare
                // digits.
                string _phone = Regex.Replace(phoneNumber, @"\D", "");
                switch (_phone.Length)
                {
                    case 6:
                        return Regex.Replace(_phone, @"(\d{2})(\d{4})", "$1 $2");
                    case 7:
                        return Regex.Replace(_phone, @"(\d{3})(\d{4})", "$1 $2");
                    case 10:
                        return Regex.Replace(_phone, @"(\d{3})(\d{3})(\d{4})", "($1) $2 $3");
                    case 12:
                        return Regex.Replace(_phone, @"(\d{2})(\d{3})(\d{3})(\d{4})", "+$1 ($2) $3 $4");
                    default:
                        return _phone;
                }
            }
            return phoneNumber;
        }
    }
}
