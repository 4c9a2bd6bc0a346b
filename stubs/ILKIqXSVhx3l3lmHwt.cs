// Stand-in for the obfuscator's string runtime, whose hidden strings are not in this source.
// It decodes nothing and holds no text: for each index it hands back an opaque token, the
// upper-case hexadecimal of SHA-256 over the index's bytes, the same on every run.
using System;
using System.Security.Cryptography;

namespace XKlQeBYqq4SX1kN16Y
{
    internal static class ILKIqXSVhx3l3lmHwt
    {
        internal static string cIU3eJunA(int index)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                return BitConverter.ToString(sha256.ComputeHash(BitConverter.GetBytes(index))).Replace("-", "");
            }
        }
    }
}
