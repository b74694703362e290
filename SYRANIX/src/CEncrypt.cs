/*
 * Encrypts and decrypts strings with a passphrase. The passphrase's UTF-8 bytes are hashed with
 * MD5 into a 16-byte TripleDES key used in ECB mode with PKCS7 padding, and ciphertext travels as
 * Base64. Decryption only round-trips with the same passphrase, and each call builds and clears
 * its own providers.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;

namespace SYRANIX
{
  internal class CEncrypt
  {
    public CEncrypt()
    {}
    
    // The main function which calls the encryption function with the key.
    public static string EncryptString(string Passphrase, string Message)
    {
      byte[] Results;
      UTF8Encoding UTF8 = new UTF8Encoding();
      var HashProvider = new MD5CryptoServiceProvider();
      // MD5 always yields 16 bytes, which is a valid TripleDES key length.
      var TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
      var cryptoProvider = new TripleDESCryptoServiceProvider();
      cryptoProvider.Key = TDESKey;
      cryptoProvider.Mode = CipherMode.ECB;
      cryptoProvider.Padding = PaddingMode.PKCS7;
      var DataToEncrypt = UTF8.GetBytes(Message);
      try
      {
        var encryptor = cryptoProvider.CreateEncryptor();
        // PKCS7 pads to whole 8-byte blocks; for example, a 5-byte message becomes 8 bytes, or 12
        // Base64 characters.
        Results = encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
      }
      finally
      {
        // Clear the TripleDes and Hashprovider services of any sensitive information
        cryptoProvider.Clear();
        HashProvider.Clear();
      }

      // Return the encrypted data into unreadable text.
      return Convert.ToBase64String(Results);
    }

    // Decryption when needed.
    public static string DecryptString(string Passphrase, string Message)
    {
      // An empty message returns "" without decrypting. CompareString also treats null as empty
      // here.
      if (Operators.CompareString(Message, "", true) == 0)
        return "";
      byte[] Results;
      UTF8Encoding UTF8 = new UTF8Encoding();
      var HashProvider = new MD5CryptoServiceProvider();
      var TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
      var cryptoProvider = new TripleDESCryptoServiceProvider();
      cryptoProvider.Key = TDESKey;
      cryptoProvider.Mode = CipherMode.ECB;
      cryptoProvider.Padding = PaddingMode.PKCS7;
      // Malformed Base64 throws here, before the try block.
      var DataToDecrypt = Convert.FromBase64String(Message);
      try
      {

        var decryptor = cryptoProvider.CreateDecryptor();
        // A passphrase that differs from the one used for encryption can throw here during padding
        // removal.
        Results = decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
      }
      finally
      {
        // Clear the TripleDes and Hashprovider services of any sensitive information
        cryptoProvider.Clear();
        HashProvider.Clear();
      }
      return UTF8.GetString(Results);
    }
  }
}
