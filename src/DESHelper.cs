/*
 * Provides two reversible string encodings. Encrypt3Des and Decrypt3Des run Triple DES with zero
 * padding over UTF-8 bytes, carry the ciphertext as Base64 and return an empty string on any
 * exception. Encrypt and Decrypt shift each letter or digit within its class by a repeating
 * nine-entry key. After every character, Encrypt inserts as many random filler characters as that
 * key entry, and Decrypt skips them.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DiskRecovery
{
    internal class DESHelper
    {
        /// <summary>
        /// A single instance is shared by every dg call, so all filler comes from one sequence.
        /// </summary>
        private static Random _rdm = new Random();

        //TripleDESCryptoServiceProvider 3DES
        public static string Encrypt3Des(string aStrString, string aStrKey, CipherMode mode=CipherMode.ECB, string iv= "12345678")
        {
            try
            {
                var tripleDESCryptoService = new TripleDESCryptoServiceProvider();

                // The key is the UTF-8 bytes of aStrKey, so it must encode to a length Triple DES
                // accepts (16 or 24 bytes). Otherwise this setter throws and the method returns an
                // empty string.
                tripleDESCryptoService.Key = Encoding.UTF8.GetBytes(aStrKey);

                tripleDESCryptoService.Mode = mode;
                // The IV is set only for CBC, where iv must encode to 8 bytes. ECB does not use an
                // IV.
                if (mode == CipherMode.CBC)
                {
                    tripleDESCryptoService.IV = Encoding.UTF8.GetBytes(iv);
                }
                // Zero padding fills out the last 8-byte block with zeros. When the UTF-8 input
                // length is not a multiple of 8, Decrypt3Des returns those zeros as trailing '\0'
                // characters.
                tripleDESCryptoService.Padding = PaddingMode.Zeros;

                ICryptoTransform encryptor = tripleDESCryptoService.CreateEncryptor();
                byte[] from = Encoding.UTF8.GetBytes(aStrString);

                return System.Convert.ToBase64String(encryptor.TransformFinalBlock(from, 0, from.Length));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static string Decrypt3Des(string aStrString, string aStrKey, CipherMode mode = CipherMode.ECB, string iv = "12345678")
        {
            try
            {
                var tripleDESCryptoService = new TripleDESCryptoServiceProvider();

                tripleDESCryptoService.Key = Encoding.UTF8.GetBytes(aStrKey);

                tripleDESCryptoService.Mode = mode;
                if (mode == CipherMode.CBC)
                {
                    tripleDESCryptoService.IV = Encoding.UTF8.GetBytes(iv);
                }
                tripleDESCryptoService.Padding = PaddingMode.Zeros;

                ICryptoTransform encryptor = tripleDESCryptoService.CreateDecryptor();
                string result = "";
                // Invalid Base64, or a decoded length that is not a multiple of 8, throws here or
                // in TransformFinalBlock and ends in the catch with an empty string.
                byte[] buffer = Convert.FromBase64String(aStrString);
                result = Encoding.UTF8.GetString(encryptor.TransformFinalBlock(buffer, 0, buffer.Length));

                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        #region 数据加密

        /// <summary>
        ///pyramid解密
        /// </summary>
        /// <param name="zhi"></param>
        /// <returns></returns>
        public static string Decrypt(string zhi)
        {
            var arrZhi = zhi.ToCharArray();
            var decKey = new int[] { 2, 3, 6, 5, 1, 4, 2, 3, 2 };
            var index = 0;
            var i = 0;
            var result = new StringBuilder();
            foreach (var item in arrZhi)
            {
                // i counts filler characters still to skip. After each real character it is set to
                // that character's key entry, which matches the count dg appended.
                if (i > 0)
                {
                    i--;
                    continue;
                }
                if (index > decKey.Length - 1)
                    index = 0;
                i = decKey[index];
                var ichar = 0;
                if (item >= '0' && item <= '9')
                {
                    // Subtracting the key and adding 10 on underflow undoes dg's wrap: '1' minus 2
                    // is 47, which is below '0', so it becomes 57 ('9'), the character dg turned
                    // into '1'.
                    ichar = item - decKey[index];
                    if (ichar - 48 < 0)
                        ichar = ichar + 10;
                }
                else if (item >= 'A' && item <= 'Z')
                {
                    ichar = item - decKey[index];
                    if (ichar - 65 < 0)
                        ichar = ichar + 26;
                }
                else if (item >= 'a' && item <= 'z')
                {
                    ichar = item - decKey[index];
                    if (ichar - 97 < 0)
                        ichar = ichar + 26;
                }
                else
                {
                    // Characters outside the three classes pass through unchanged, but they still
                    // advance index and set i, because dg appends filler after them too.
                    ichar = item;

                }
                index++;

                result.Append((char)ichar);
            }

            return result.ToString();

        }

        /// <summary>
        ///pyramid加密
        /// </summary>
        /// <param name="zhi"></param>
        /// <returns></returns>
        public static string Encrypt(string zhi)
        {
            var arrZhi = zhi.ToCharArray();
            var key = new int[] { 2, 3, 6, 5, 1, 4, 2, 3, 2 };
            var index = 0;

            var result = "";
            foreach (var item in arrZhi)
            {
                if (index > key.Length - 1)
                    index = 0;

                // Example: "a1" becomes 'c' plus 2 random characters, then '4' plus 3, seven
                // characters in all. Decrypt reads 'c' and '4' and skips the rest.
                result = result + dg(item, key[index++]);
            }

            return result;

        }

        private static string dg(char c, int key)
        {
            var ichar = 0;
            var s = "1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            var result = new StringBuilder();


            if (c >= '0' && c <= '9')
            {
                ichar = c + key;
                if (ichar - 48 > 9)
                    ichar = ichar - 10;
            }
            else if (c >= 'A' && c <= 'Z')
            {
                ichar = c + key;
                if (ichar - 65 > 25)
                    ichar = ichar - 26;
            }
            else if (c >= 'a' && c <= 'z')
            {
                ichar = c + key;
                if (ichar - 97 > 25)
                    ichar = ichar - 26;
            }
            else
            {
                ichar = c;
            }

            result.Append((char)ichar);
            // The filler count equals the shift, so Decrypt can work out how many characters to
            // skip from its own copy of the key.
            for (var i = 0; i < key; i++)
            {
                result.Append(s[_rdm.Next(0, s.Length)]);
            }
            return result.ToString();
        }

        #endregion 数据加密
    }
}
