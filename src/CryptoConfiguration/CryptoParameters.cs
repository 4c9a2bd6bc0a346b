/*
 * Supplies the fixed settings that RijndaelSimple passes to key derivation: a hash name, an
 * iteration count of 13 and a key size of 192 bits.
 */
#pragma warning disable 1591

namespace CryptoConfiguration
{
    
    
    internal static class CryptoParameters
    {
        
        #region Accessors
        
        /// <summary>
        /// The result goes to PasswordDeriveBytes as its hash name, so it must name a hash
        /// algorithm that class accepts.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetHashName()
        {
            return GetResourceString(1362);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetIterationCount()
        {
            return 13;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetKeySize()
        {
            // Given in bits; RijndaelSimple divides by 8, so 192 yields a 24-byte key.
            return 192;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString(int index)
        {
            // Passes the index through unchanged; GetHashName calls this with 1362.
            return global::XKlQeBYqq4SX1kN16Y.ILKIqXSVhx3l3lmHwt.cIU3eJunA(index);
        }
        #endregion
    }
}

#pragma warning restore 1591
