/*
 * Encrypts and decrypts text with Rijndael in CBC mode, producing and accepting Base64 ciphertext.
 * Both public methods first compare the caller's licence identifier with a fixed value and throw
 * CryptoException on a mismatch. On a match they load a passphrase, salt and IV as strings and
 * pass them, with the CryptoParameters settings, to the private Encrypt or Decrypt. Both paths use
 * the same inputs, so text produced by crypterChaine round-trips through decrypterChaine.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using XKlQeBYqq4SX1kN16Y;
using CryptoConfiguration;

namespace Quatevia.Outils.Crypto
{
    /// <summary>
    /// code AES .net
    /// </summary>
    public class RijndaelSimple
    {
        public string decrypterChaine(string LicenceID, string RulesString)
        {
            string sKey;
            string sPassPhrase;
            string sIV;
            string sSalt;

            sKey = ILKIqXSVhx3l3lmHwt.cIU3eJunA(0);
            sPassPhrase = ILKIqXSVhx3l3lmHwt.cIU3eJunA(132);
            sSalt = ILKIqXSVhx3l3lmHwt.cIU3eJunA(780);
            sIV = ILKIqXSVhx3l3lmHwt.cIU3eJunA(1132);
            // Ordinal, case-sensitive string equality; nothing is decrypted unless this passes.
            if (LicenceID == sKey)
            {
                return Decrypt(RulesString, sPassPhrase, sSalt, CryptoParameters.GetHashName(), CryptoParameters.GetIterationCount(), sIV, CryptoParameters.GetKeySize());
            }
            else
            {
                throw new CryptoException(ILKIqXSVhx3l3lmHwt.cIU3eJunA(1168));
            }
        }

        /// <summary>
        /// Loads exactly the same four values as decrypterChaine; if either method changes them,
        /// the other must change too, or round-tripping breaks.
        /// </summary>
        public string crypterChaine(string LicenceID, string RulesString)
        {
            string sKey;
            string sPassPhrase;
            string sIV;
            string sSalt;

            sKey = ILKIqXSVhx3l3lmHwt.cIU3eJunA(0);
            sPassPhrase = ILKIqXSVhx3l3lmHwt.cIU3eJunA(132);
            sSalt = ILKIqXSVhx3l3lmHwt.cIU3eJunA(780);
            sIV = ILKIqXSVhx3l3lmHwt.cIU3eJunA(1132);
            if (LicenceID == sKey)
            {
                return Encrypt(RulesString, sPassPhrase, sSalt, CryptoParameters.GetHashName(), CryptoParameters.GetIterationCount(), sIV, CryptoParameters.GetKeySize());
            }
            else
            {
                throw new CryptoException(ILKIqXSVhx3l3lmHwt.cIU3eJunA(1168));
            }
        }

        private static string Encrypt(string plainText, string passPhrase, string sSalt, string sHashName, int iPasswordIterations, string sVectorIV, int keySize)
        {
            byte[] initVectorBytes;
            byte[] saltValueBytes;
            byte[] keyBytes;
            ICryptoTransform transform;
            MemoryStream memoryStream;
            byte[] Target;
            // The IV is the ASCII bytes of the string, so for Rijndael's default 128-bit block it
            // must be 16 characters, or CreateEncryptor throws.
            initVectorBytes = Encoding.ASCII.GetBytes(sVectorIV);
            saltValueBytes = Encoding.ASCII.GetBytes(sSalt);
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            // keySize is in bits: with 192 from CryptoParameters, GetBytes(24) yields a 24-byte
            // key, a size Rijndael accepts.
            keyBytes = new PasswordDeriveBytes(passPhrase, saltValueBytes, sHashName, iPasswordIterations).GetBytes(keySize / 8);
            transform = new RijndaelManaged
            {
                Mode = CipherMode.CBC
            }.CreateEncryptor(keyBytes, initVectorBytes);
            memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
            cryptoStream.Write(bytes, 0, bytes.Length);
            // Writes the last block with padding (PKCS7 by default); without this the stream would
            // lack the final block.
            cryptoStream.FlushFinalBlock();
            // The buffer is copied out before the streams are closed.
            Target = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();
            return Convert.ToBase64String(Target);
        }

        private static string Decrypt(string cipherText, string passPhrase, string sSalt, string sHashName, int iPasswordIterations, string sVectorIV, int keySize)
        {
            byte[] initVectorBytes;
            byte[] saltValueBytes;
            byte[] keyBytes;
            byte[] cipherTextBytes;
            ICryptoTransform transform;
            MemoryStream memoryStream;
            byte[] plainTextBytes;
            int decryptedByteCount;
            initVectorBytes = Encoding.ASCII.GetBytes(sVectorIV);
            saltValueBytes = Encoding.ASCII.GetBytes(sSalt);
            // Throws FormatException if cipherText is not valid Base64.
            cipherTextBytes = Convert.FromBase64String(cipherText);
            keyBytes = new PasswordDeriveBytes(passPhrase, saltValueBytes, sHashName, iPasswordIterations).GetBytes(keySize / 8);
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Mode = CipherMode.CBC;
            transform = rijndael.CreateDecryptor(keyBytes, initVectorBytes);
            memoryStream = new MemoryStream(cipherTextBytes);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Read);
            // Once padding is removed, the plaintext is never longer than the ciphertext, so a
            // buffer of the ciphertext's length is large enough.
            plainTextBytes = new byte[cipherTextBytes.Length];
            // With a wrong key or altered ciphertext, padding removal usually fails and a
            // CryptographicException is thrown here.
            decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();
            // The count from Read bounds the decoded bytes, so the unused zero tail of the buffer
            // is not turned into text.
            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
        }
    }
}
