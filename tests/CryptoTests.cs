/*
 * xUnit tests cover three areas: the padding and stability of hashIPP, the refusal of a wrong
 * licence ID by RijndaelSimple's public methods, and a round trip through its non-public static
 * Encrypt and Decrypt, reached by reflection.
 */
using System;
using System.Reflection;
using CryptoConfiguration;
using Quatevia.Outils.Crypto;
using Xunit;

namespace Security.Tests
{
    public class CryptoTests
    {
        [Fact]
        public void HashIPP_BlankGivesSpaces_IdGivesStableBase64Sha256()
        {
            // Null, empty and whitespace-only input all give 44 spaces, the width of a real hash.
            Assert.Equal(new string(' ', 44), CryptPMSI.hashIPP(null));
            Assert.Equal(new string(' ', 44), CryptPMSI.hashIPP(""));
            Assert.Equal(new string(' ', 44), CryptPMSI.hashIPP("  "));

            string hash = CryptPMSI.hashIPP("123456");
            Assert.Equal(44, hash.Length);
            // 32 bytes fill 11 base64 groups of 3 bytes, with the last one padded, and each group
            // gives 4 characters, so the hash is 44 long.
            Assert.Equal(32, Convert.FromBase64String(hash).Length);
            Assert.Equal(hash, CryptPMSI.hashIPP("123456"));
            Assert.NotEqual(hash, CryptPMSI.hashIPP("654321"));
        }

        [Fact]
        public void WrongLicenceId_IsRefused()
        {
            RijndaelSimple rijndael = new RijndaelSimple();
            Assert.Throws<CryptoException>(() => rijndael.crypterChaine("wrong licence", "rules"));
            Assert.Throws<CryptoException>(() => rijndael.decrypterChaine("wrong licence", "cnVsZXM="));
        }

        [Fact]
        public void EncryptThenDecrypt_GivesTheWholeTextBack()
        {
            string text = "Règles : préférences de l'équipe, crédit été/hiver, données sûres à garder.";
            string cipher = Call("Encrypt", text);
            Assert.NotEqual(text, cipher);
            Assert.Equal(text, Call("Decrypt", cipher));
        }

        private static string Call(string method, string text)
        {
            MethodInfo info = typeof(RijndaelSimple).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static);
            // Both calls pass the same fixed arguments after the text, so Decrypt gets exactly
            // what Encrypt was given.
            return (string)info.Invoke(null, new object[] { text, "test passphrase", "test salt value", "SHA1", CryptoParameters.GetIterationCount(), "0123456789abcdef", CryptoParameters.GetKeySize() });
        }
    }
}
