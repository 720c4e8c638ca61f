// Stand-in for Microsoft.Practices.Mobile.PasswordAuthentication (the mobile password-derived key helper),
// doing the work with .NET's own cryptography: a 32-byte key derived from the password, salted with the provider's name.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Microsoft.Practices.Mobile.PasswordAuthentication
{
    public class RsaAesCryptographyProvider : IDisposable
    {
        public RsaAesCryptographyProvider(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void Dispose()
        {
        }
    }

    public class CryptNativeHelper
    {
        private readonly RsaAesCryptographyProvider provider;

        public CryptNativeHelper(RsaAesCryptographyProvider provider)
        {
            this.provider = provider;
        }

        public byte[] GetPasswordDerivedKey(string password)
        {
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password, Encoding.UTF8.GetBytes(provider.Name), 1000))
            {
                return derive.GetBytes(32);
            }
        }
    }
}
