using System;

namespace Quatevia.Outils.Crypto
{
    /// <summary>
    /// Thrown by RijndaelSimple when the supplied licence identifier does not match.
    /// </summary>
    public class CryptoException : Exception
    {
        public CryptoException()
        {
        }

        public CryptoException(string message)
            : base(message)
        {
        }

        public CryptoException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
