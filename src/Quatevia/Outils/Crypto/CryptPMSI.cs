/*
 * Hashes a patient identifier with SHA-256 over a fixed salt prefix and returns the Base64 digest,
 * with fixed-width results for blank input and for one special value.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using XKlQeBYqq4SX1kN16Y;

namespace Quatevia.Outils.Crypto
{
    public class CryptPMSI
    {
        /// <summary>
        /// Stored as Base64 text and decoded on every hashIPP call, so invalid Base64 here makes
        /// each hash call throw FormatException.
        /// </summary>
        private static string SaltBase64;
        static CryptPMSI()
        {
            SaltBase64 = ILKIqXSVhx3l3lmHwt.cIU3eJunA(1270);
        }

        /// <summary>
        /// Méthode de chiffrement SHA256 pour les identifiants de patient QUATEVIA
        /// </summary>
        /// <param name="password">mot de passe à chiffrer</param>
        /// <returns>mot de passe chiffré</returns>
        public static string hashIPP(string password)
        {
            RandomNumberGenerator rng = null;
            byte[] salt;
            if (string.IsNullOrWhiteSpace(password))
            {
                // Matches the 44-character width of a Base64 SHA-256 digest (32 bytes encode to 44
                // characters), filled with spaces.
                return string.Empty.PadLeft(44);
            }
            // The input is upper-cased before comparing, so any casing of the value for index 1226
            // matches.
            if (password.ToUpper() == (ILKIqXSVhx3l3lmHwt.cIU3eJunA(1226)))
            {
                return string.Empty.PadLeft(44, 'X');
            }
            rng = RandomNumberGenerator.Create();
            byte[] ippBytes;
            string hashStringipp;
            try
            {
                using (SHA256 Sha256 = SHA256.Create())
                {
                    ippBytes = Encoding.UTF8.GetBytes(password);
                    salt = Convert.FromBase64String(SaltBase64);
                    // Salt bytes come first, then the UTF-8 bytes of the identifier; changing this
                    // order changes every resulting hash.
                    byte[] loadbytes = new byte[salt.Length + ippBytes.Length];
                    Buffer.BlockCopy(salt, 0, loadbytes, 0, salt.Length);
                    Buffer.BlockCopy(ippBytes, 0, loadbytes, salt.Length, ippBytes.Length);
                    byte[] hashBytes = Sha256.ComputeHash(loadbytes);
                    hashStringipp = Convert.ToBase64String(hashBytes);
                }
            }
            finally
            {
                if (rng != null)
                    rng.Dispose();
            }
            return hashStringipp;
        }

    }
}
