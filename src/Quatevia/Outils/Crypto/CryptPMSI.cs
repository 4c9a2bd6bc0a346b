using System;
using System.Text;
using System.Security.Cryptography;
using XKlQeBYqq4SX1kN16Y;

namespace Quatevia.Outils.Crypto
{
    public class CryptPMSI
    {
        private static string Chiffre;
        static CryptPMSI()
        {
            Chiffre = ILKIqXSVhx3l3lmHwt.cIU3eJunA(1270);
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
                return string.Empty.PadLeft(44);
            }
            if (password.ToUpper() == (ILKIqXSVhx3l3lmHwt.cIU3eJunA(1226)))
            {
                return string.Empty.PadLeft(44, 'X');
            }
            rng = RandomNumberGenerator.Create();
            byte[] saltIPPoss;
            string hashStringipp;
            try
            {
                using (SHA256 Sha256 = SHA256.Create())
                {
                    saltIPPoss = Encoding.UTF8.GetBytes(password);
                    salt = Convert.FromBase64String(Chiffre);
                    byte[] loadbytes = new byte[salt.Length + saltIPPoss.Length];
                    Buffer.BlockCopy(salt, 0, loadbytes, 0, salt.Length);
                    Buffer.BlockCopy(saltIPPoss, 0, loadbytes, salt.Length, saltIPPoss.Length);
                    byte[] hashIPPoss = Sha256.ComputeHash(loadbytes);
                    hashStringipp = Convert.ToBase64String(hashIPPoss);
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
