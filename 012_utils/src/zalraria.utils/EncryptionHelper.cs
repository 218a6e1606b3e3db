/*
 * Encrypts and decrypts whole files with AES, and short strings with Triple DES returned as
 * Base64. Every AES method derives its key and IV the same way, from the passphrase and the shared
 * _bytes salt through Rfc2898DeriveBytes, taking 32 key bytes and then 16 IV bytes, so a file
 * opens only through a DecryptFile overload given the same passphrase. The file methods create a
 * missing output directory first, then move data one byte at a time through a CryptoStream.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace zalraria.utils
{
    public class EncryptionHelper
    {
        /// <summary>
        /// Salt passed to every Rfc2898DeriveBytes call; encryption and decryption need identical
        /// bytes, so changing them leaves files written earlier unreadable.
        /// </summary>
        private readonly byte[] _bytes = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public void EncryptFile(string inputFilePath, string outputfilePath, string encryptionKey)
        {
            var outputDirectory = Path.GetDirectoryName(outputfilePath);
            // Creates the output folder when it does not exist, so opening the file with
            // FileMode.Create does not fail on a missing path.
            if (outputDirectory != null && !Directory.Exists(outputDirectory)) Directory.CreateDirectory(outputDirectory);

            using (var encryptor = Aes.Create())
            {
                var pdb = new Rfc2898DeriveBytes(encryptionKey, _bytes);
                // GetBytes continues where the previous call stopped, so the IV is the 16 bytes
                // after the key; swapping these two calls would change both values and break
                // decryption of existing files.
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (var ms = new FileStream(outputfilePath, FileMode.Create))
                {
                    // Disposing the CryptoStream before the FileStream writes the final padded
                    // block; this nesting keeps that flush ahead of the file closing.
                    using (var cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        using (var fs = new FileStream(inputFilePath, FileMode.Open))
                        {
                            int data;
                            // Copies until ReadByte returns -1; with the default PKCS7 padding
                            // even an empty input produces one 16-byte block.
                            while ((data = fs.ReadByte()) != -1)
                            {
                                cs.WriteByte((byte)data);
                            }
                        }
                    }
                }
            }
        }

        public void EncryptFile(Stream inputStream, string outputfilePath, string encryptionKey)
        {
            var outputDirectory = Path.GetDirectoryName(outputfilePath);
            if (outputDirectory != null && !Directory.Exists(outputDirectory)) Directory.CreateDirectory(outputDirectory);

            using (var encryptor = Aes.Create())
            {
                var pdb = new Rfc2898DeriveBytes(encryptionKey, _bytes);
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (var ms = new FileStream(outputfilePath, FileMode.Create))
                {
                    using (var cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        // The caller's stream is disposed here and is read from its current
                        // position, not from its start.
                        using (inputStream)
                        {
                            int data;
                            while ((data = inputStream.ReadByte()) != -1)
                            {
                                cs.WriteByte((byte)data);
                            }
                        }
                    }
                }
            }
        }

        public void DecryptFile(string inputFilePath, string outputfilePath, string encryptionKey)
        {
            var outputDirectory = Path.GetDirectoryName(outputfilePath);
            if (outputDirectory != null && !Directory.Exists(outputDirectory)) Directory.CreateDirectory(outputDirectory);

            using (var encryptor = Aes.Create())
            {
                var pdb = new Rfc2898DeriveBytes(encryptionKey, _bytes);
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (var ms = new FileStream(inputFilePath, FileMode.Open))
                {
                    // A read-mode CryptoStream strips the padding at the end, so the output file
                    // has the original length.
                    using (var cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        using (var fs = new FileStream(outputfilePath, FileMode.Create))
                        {
                            int data;
                            while ((data = cs.ReadByte()) != -1)
                            {
                                fs.WriteByte((byte)data);
                            }
                        }
                    }
                }
            }
        }

        public Stream DecryptFile(string inputFilePath, string encryptionKey)
        {
            // The returned MemoryStream stays open after the crypto streams close; the caller owns
            // and disposes it.
            var memoryStream = new MemoryStream();
            using (var encryptor = Aes.Create())
            {
                var pdb = new Rfc2898DeriveBytes(encryptionKey, _bytes);
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (var ms = new FileStream(inputFilePath, FileMode.Open))
                {
                    using (var cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        int data;
                        while ((data = cs.ReadByte()) != -1)
                        {
                            memoryStream.WriteByte((byte)data);
                        }
                    }
                }
            }
            // Rewinds so the caller reads from the first decrypted byte rather than from the end.
            memoryStream.Position = 0;
            return memoryStream;
        }

        public string Encrypt3Des(string toEncrypt, string key)
        {
            // Forces the key to 24 characters: longer keys are cut and shorter ones right-padded
            // with spaces, so "abc" becomes abc plus 21 spaces. These become the 24-byte Triple
            // DES key only when every character is one byte in UTF-8.
            key = (key.Length > 24 ? key.Substring(0, 24) : string.Format("{0}{1}", key, "".PadLeft(24 - key.Length)));
            var keyArr = Encoding.UTF8.GetBytes(key);
            var toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);
            // ECB with PKCS7 padding and no IV, so the same text and key always give the same
            // Base64 output.
            var tdes = new TripleDESCryptoServiceProvider
            {
                Key = keyArr,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            var transform = tdes.CreateEncryptor();
            var results = transform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            return Convert.ToBase64String(results, 0, results.Length);
        }

        public string Decrypt3Des(string cipherString, string key)
        {
            key = (key.Length > 24 ? key.Substring(0, 24) : string.Format("{0}{1}", key, "".PadLeft(24 - key.Length)));
            var keyArr = Encoding.UTF8.GetBytes(key);
            // Base64 uses '+', which becomes a space after URL form decoding; spaces are turned
            // back into '+' before decoding.
            var toEncryptArray = Convert.FromBase64String(cipherString.Replace(' ', '+'));
            var tdes = new TripleDESCryptoServiceProvider
            {
                Key = keyArr,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            var transform = tdes.CreateDecryptor();
            var results = transform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            return Encoding.UTF8.GetString(results);
        }
    }
}
