/*
 * Prints each patient identifier beside its hashIPP value, then encrypts the rules text under the
 * licence ID, prints the result and prints it decrypted back, reporting a CryptoException as a
 * refusal.
 */
using System;
using Quatevia.Outils.Crypto;

namespace Example
{
    internal static class Program
    {
        // args: licence ID, rules text, then patient identifiers
        private static void Main(string[] args)
        {
            // Index 2 skips the licence ID and rules text, so with two arguments the loop prints
            // nothing.
            for (int i = 2; i < args.Length; i++)
            {
                Console.WriteLine("{0} [{1}]", args[i], CryptPMSI.hashIPP(args[i]));
            }
            try
            {
                RijndaelSimple rijndael = new RijndaelSimple();
                string cipher = rijndael.crypterChaine(args[0], args[1]);
                Console.WriteLine(cipher);
                Console.WriteLine(rijndael.decrypterChaine(args[0], cipher));
            }
            catch (CryptoException e)
            {
                Console.WriteLine("refused: " + e.Message);
            }
        }
    }
}
