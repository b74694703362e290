/*
 * Computes hex SHA-256 or SHA-512 checksums of a stream, and encrypts or decrypts text with
 * Rijndael using 256-bit blocks in CBC mode. Encrypt and Decrypt both derive the same 32-byte key
 * from the password and salt strings through Rfc2898DeriveBytes. Both build the IV with
 * CreateIVBlock, which repeats the IV string's ASCII bytes. A round trip therefore needs identical
 * salt, IV and password strings on both sides, and ciphertext travels as Base64.
 */
namespace PropertyGridHelper
{
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System;

    public class HelperFunctions
    {
        public static string GetCodeCheckSumBuffered_SHA256(Stream stream)
        {
            // The hash covers the stream from its current position to its end, read in 32768-byte
            // chunks; disposing the BufferedStream also closes the caller's stream.
            using (BufferedStream bs = new BufferedStream(stream, 32768))
            {
                using (SHA256Managed sha256 = new SHA256Managed())
                {
                    byte[] checksum = sha256.ComputeHash(bs);
                    // BitConverter gives dash-separated uppercase hex pairs; removing the dashes
                    // leaves 64 hex characters for the 32-byte digest.
                    return BitConverter.ToString(checksum).Replace("-", string.Empty);
                }
            }
        }

        public static string GetCodeCheckSumBuffered_SHA512(Stream stream)
        {
            using (BufferedStream bs = new BufferedStream(stream, 32768))
            {
                using (SHA512CryptoServiceProvider sha512 = new SHA512CryptoServiceProvider())
                {
                    byte[] checksum = sha512.ComputeHash(bs);
                    // Same format as the SHA-256 variant, giving 128 hex characters for the
                    // 64-byte digest.
                    return BitConverter.ToString(checksum).Replace("-", string.Empty);
                }
            }
        }

        /// <summary>
        /// Fills nBlockSize bytes by cycling through the ASCII bytes of s. For example, s = "abc"
        /// and size 5 give a, b, c, a, b. s must hold at least one character, since the first read
        /// is at index 0.
        /// </summary>
        private static byte[] CreateIVBlock(string s, int nBlockSize)
        {
            byte[] bIVKey = Encoding.ASCII.GetBytes(s);
            byte[] blocktosend = new byte[nBlockSize];
            int j = 0;
            for (int i = 0; i < nBlockSize; i++)
            {
                if (j == bIVKey.Count<byte>())
                {
                    j = 0;
                }
                blocktosend[i] = bIVKey[j];
                j++;
            }
            return blocktosend;
        }

        public static string Encrypt(
            string plainText,
            string sSaltKey,
            string sIVKey,
            string sPasswordHash)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            // Asking for 32 bytes gives a 256-bit key; the salt string's ASCII bytes serve as the
            // salt.
            byte[] rgbKey = new Rfc2898DeriveBytes(sPasswordHash, Encoding.ASCII.GetBytes(sSaltKey)).GetBytes(32);
            RijndaelManaged rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.Mode = CipherMode.CBC;
            // Zero padding fills the last block with zero bytes; Decrypt removes them by trimming
            // NUL characters.
            rijndaelManaged.Padding = PaddingMode.Zeros;
            // A 256-bit block needs a 32-byte IV, which is why the IV block is sized from the
            // 32-byte key.
            rijndaelManaged.BlockSize = 256;
            byte[] buffer = HelperFunctions.CreateIVBlock(sIVKey, rgbKey.Count<byte>());
            ICryptoTransform encryptor = rijndaelManaged.CreateEncryptor(rgbKey, buffer);
            byte[] array;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(bytes, 0, bytes.Length);
                    cryptoStream.FlushFinalBlock();
                    // The buffer is read only after FlushFinalBlock has written the padded last
                    // block.
                    array = memoryStream.ToArray();
                    cryptoStream.Close();
                }
                memoryStream.Close();
            }
            return Convert.ToBase64String(array);
        }

        public static string Decrypt(
            string encryptedText,
            string sSaltKey,
            string sIVKey,
            string sPasswordHash)
        {
            byte[] buffer = Convert.FromBase64String(encryptedText);
            byte[] rgbKey = new Rfc2898DeriveBytes(sPasswordHash, Encoding.ASCII.GetBytes(sSaltKey)).GetBytes(32);
            RijndaelManaged rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.Mode = CipherMode.CBC;
            // Nothing is unpadded here; the zero bytes Encrypt added come back as NUL characters
            // and are trimmed at the end.
            rijndaelManaged.Padding = PaddingMode.None;
            rijndaelManaged.BlockSize = 256;
            byte[] buffer2 = HelperFunctions.CreateIVBlock(sIVKey, rgbKey.Count<byte>());
            ICryptoTransform decryptor = rijndaelManaged.CreateDecryptor(rgbKey, buffer2);
            MemoryStream memoryStream = new MemoryStream(buffer);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            // The ciphertext is at least as long as the decrypted bytes, so a buffer of its length
            // holds them.
            byte[] array = new byte[buffer.Length];
            int count = cryptoStream.Read(array, 0, array.Length);
            memoryStream.Close();
            cryptoStream.Close();
            // Because of the trim, the returned text never ends in a NUL character.
            return Encoding.UTF8.GetString(array, 0, count).TrimEnd("\0".ToCharArray());
        }
    }
}
