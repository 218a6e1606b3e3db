/*
 * Contract for keyed file encryption; each Encrypt overload takes its input from a path or an open
 * FileStream, together with an output file path.
 */
using System.IO;


namespace zalraria.business.contract.Provider
{
    /// <summary>
    /// Encryption sağlayan provider
    /// </summary>
    public interface IEncryptionProvider
    {
        void Encrypt(string inputFilePath, string outputfilePath, string encryptionKey);
        void Encrypt(FileStream inputStream, string outputfilePath, string encryptionKey);
        void Decrypt(string inputFilePath, string outputfilePath, string encryptionKey);
        /// <summary>
        /// This Decrypt overload returns the plaintext as a MemoryStream instead of taking an
        /// output path.
        /// </summary>
        MemoryStream Decrypt(string inputFilePath, string encryptionKey);
    }
}
