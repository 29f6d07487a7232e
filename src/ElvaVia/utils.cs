/*
 * Small static helpers: one joins byte arrays into one frame, one folds Turkish letters into plain
 * English capitals, and one reads the number out of a "ROW" label.
 */
using System;

namespace ElvaVia
{
    internal class utils
    {
        /// <summary>
        /// Works in two passes: it sums the lengths, then BlockCopies each array in order at a
        /// running offset. {0x65,0x01}, "AB" and "\n" give a 5-byte result, and no arguments give
        /// an empty array.
        /// </summary>
        public static byte[] CombineBytes(params byte[][] arrays)
        {
            int toplam_len = 0;

            foreach (var arr in arrays)
            {
                toplam_len += arr.Length;
            }

            byte[] result = new byte[toplam_len];

            int kopya_indx = 0;

            foreach (var arr in arrays)
            {
                System.Buffer.BlockCopy(arr, 0, result, kopya_indx, arr.Length);
                kopya_indx += arr.Length;
            }


            return result;
        }

        public static string ConvertToEnglishUpperCase(string input)
        {
            // Turkish letters are replaced first, then invariant ToUpper handles the rest, so
            // "çığ" becomes "CIG" and dotless ı ends up as I.
            input = input.Replace('ç', 'C')
                .Replace('Ç', 'C')
               .Replace('ğ', 'G')
               .Replace('Ğ', 'G')
               .Replace('ı', 'I')
               .Replace('İ', 'I')
               .Replace('ö', 'O')
               .Replace('Ö', 'O')
               .Replace('ü', 'U')
               .Replace('Ü', 'U')
               .Replace('ş', 'S')
               .Replace('Ş', 'S');
            return input.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static int ExtractRowNumber(string rowText)
        {
            // The prefix test is case-sensitive. "ROW12" returns 12 and "ROW-3" returns -3, while
            // "ROW" or "ROWx" fall through to the FormatException.
            if (rowText.StartsWith("ROW"))
            {
                string rowNumberString = rowText.Substring(3);
                int rowNumber;
                if (int.TryParse(rowNumberString, out rowNumber))
                {
                    return rowNumber;
                }
            }

            throw new FormatException("Geçersiz Row formatı.");
        }
    }
}
