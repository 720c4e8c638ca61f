/*
 * Handles passwords and encryption for the suite. Passwords become keys through the
 * RsaAesCryptographyProvider and CryptNativeHelper of
 * Microsoft.Practices.Mobile.PasswordAuthentication, and authenticate compares such a key with the
 * stored one. The class also checks a SIM identifier against a list. Its encrypt and decrypt
 * methods use Rijndael in CBC mode and keep the random IV in front of the ciphertext inside one
 * Base64 string.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Data;
using Microsoft.Practices.Mobile.PasswordAuthentication;


namespace SmartSuite
{
    class SecurityManager
    {
        /// <summary>
        /// Compares trimmed strings exactly and case-sensitively against each entry. A null or
        /// empty list gives false, and a null imsi or list entry throws.
        /// </summary>
        public bool isSimValid(String imsi, String[] imsiList)
        {
            bool isValid = false;

            if ((imsiList != null) && (imsiList.Length > 0))
            {
                for (int i = 0; i < imsiList.Length; i++)
                {
                    if (imsi.Trim().Equals(imsiList[i].Trim()))
                    {
                        isValid = true;
                    }
                }
            }

            return isValid;
        }

        public bool authenticate(String input, String password, String passkey)
        {
            bool isAllowed = false;
            
            // An empty input is not run through key derivation and stays "", so it matches only a
            // null or empty stored key.
            String str = input.Equals("") ? "" : deriveKeyFromPassword(input);

            if (str.Equals(passkey == null ? "" : passkey))
            {
                isAllowed = true;
            }

            return isAllowed;

        }

        public String deriveKeyFromPassword(String password)
        {
            // The derived bytes are turned into ASCII text so the key can be stored as a registry
            // string; authenticate relies on one password always giving the same text.
            byte[] keybyte = deriveKeyByteFromPassword(password);
            return System.Text.Encoding.ASCII.GetString(keybyte, 0, keybyte.Length);
        }

        public byte[] deriveKeyByteFromPassword(String password)
        {
            byte[] retval;
            // Each call builds a fresh provider named SmartSuite and disposes it once the key has
            // been taken.
            using (RsaAesCryptographyProvider provider =
                     new RsaAesCryptographyProvider("SmartSuite"))
            {
                // Create instance of helper class, pass initialized RsaAesProvider instance
                CryptNativeHelper helper = new CryptNativeHelper(provider);
                
                // Get key value
                retval = helper.GetPasswordDerivedKey(password);
                
            }
            return retval;
        }

        private byte[] sampleKey()
        {
            String key = "PLACEHOLDER_KEY_0000000000000000";
            return System.Text.Encoding.ASCII.GetBytes(key);
        }

        public String encryptData(String key, String plainText)
        {
            // The key bytes are the ASCII bytes of the string. RijndaelManaged accepts only 16, 24
            // or 32 bytes, so other lengths make the transform creation throw.
            byte[] byteKey = System.Text.Encoding.ASCII.GetBytes(key);

            return encryptData(byteKey, plainText);
        }

        public String decryptData(String key, String encryptedData)
        {
            byte[] byteKey = System.Text.Encoding.ASCII.GetBytes(key);

            return decryptData(byteKey, encryptedData);
        }

        private String encryptData(byte[] key, String plainText)
        {
            byte[] plainByte = System.Text.Encoding.Unicode.GetBytes(plainText);

            System.Security.Cryptography.RijndaelManaged RijndaelKey = new System.Security.Cryptography.RijndaelManaged();
            RijndaelKey.Mode = System.Security.Cryptography.CipherMode.CBC;
            RijndaelKey.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            RijndaelKey.GenerateIV();
            byte[] IV = RijndaelKey.IV;
            String cipertext = "";
            MemoryStream memoryStream = new MemoryStream();
            
            // The layout is a 4-byte IV length from BitConverter, then the IV, then the ciphertext
            // of the UTF-16 plaintext. With the default 16-byte IV, the ciphertext starts at byte
            // 20.
            memoryStream.Write(BitConverter.GetBytes(IV.Length), 0, 4);
            memoryStream.Write(IV, 0, IV.Length);

            using (ICryptoTransform encryptor = RijndaelKey.CreateEncryptor(key, IV))
            {
                CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor,
                                    CryptoStreamMode.Write);

                cryptoStream.Write(plainByte, 0, plainByte.Length);

                // Writes the final padded block, so ToArray below holds the whole ciphertext.
                cryptoStream.FlushFinalBlock();

                byte[] cipherByteRet = memoryStream.ToArray();

                memoryStream.Close();

                cryptoStream.Close();

                cipertext = Convert.ToBase64String(cipherByteRet);

            }

            return cipertext;
        }

        private String decryptData(byte[] key, String encryptedData)
        {
            string output=null;

            System.Security.Cryptography.RijndaelManaged RijndaelKey =
                new System.Security.Cryptography.RijndaelManaged();
            RijndaelKey.Mode = System.Security.Cryptography.CipherMode.CBC;
            RijndaelKey.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            byte[] cipherByte = Convert.FromBase64String(encryptedData);

            MemoryStream memoryStream = new MemoryStream(cipherByte);
            // Reads the length prefix and the IV, leaving the stream at the first ciphertext byte
            // where the CryptoStream starts reading.
            int count = BitConverter.ToInt32(cipherByte, 0);

            memoryStream.Position = 4;
            byte[] IV = new byte[count];
            memoryStream.Read(IV, 0, count);
            
            using (ICryptoTransform decryptor = RijndaelKey.CreateDecryptor(key, IV))
            {

                CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
                
                MemoryStream ms = new MemoryStream();
                byte[] buffer = new byte[2048];
                int bytesToRead = buffer.Length;
                int NumBytes = 0;
                int totalbytes = 0;
                while (true)
                {
                    NumBytes = cryptoStream.Read(buffer, 0, bytesToRead);
                    if (NumBytes == 0)
                        break;
                    ms.Write(buffer, 0, NumBytes);
                    totalbytes = totalbytes + NumBytes;
                }
                ms.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                
                // GetBuffer can be longer than the data written, so only totalbytes are decoded.
                output = System.Text.Encoding.Unicode.GetString(ms.GetBuffer(), 0, totalbytes);
                cryptoStream.Close();

            }

            return output;

        }

    }
}
