/*
 * Encrypts and decrypts strings with RSA keys given as XML strings, and encrypts strings or
 * XML-serialized objects with AES keys and IVs given as Base64. Each method builds a fresh
 * provider from the key material passed in, so no key state is kept between calls; the only shared
 * member is the logger. The RSA methods wrap any failure in an ArgumentException that carries the
 * original as its inner exception, while the AES methods log and rethrow the original exception.
 * SymEncrypt with SymDecrypt, and SymEncryptText with SymDecryptText, only round-trip when given
 * the same key and IV, and for objects the same type.
 */
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using log4net;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FenroNor.PlantToolsCommon
{
    public static class CryptoHelper
    {
        /// <summary>
        /// Resolved through LogHelper on each access rather than cached in a field.
        /// </summary>
        private static ILog Log => LogHelper.Log();

        public static string RSADecrypt(string privateKey, string encryptedText)
        {
            // The empty check sits outside the try, so an ArgumentNullException for null or empty
            // input reaches the caller unwrapped.
            if (string.IsNullOrEmpty(encryptedText))
            {
                throw new ArgumentNullException("encryptedText");
            }
            try
            {
                var decryptRSA = new RSACryptoServiceProvider();
                // The XML must carry the private key parameters for Decrypt to work; a public-only
                // key makes Decrypt throw, which ends up in the ArgumentException below.
                decryptRSA.FromXmlString(privateKey);
                byte[] inputBytes = Convert.FromBase64String(encryptedText);
                // False selects PKCS#1 v1.5 padding, matching what RSAEncrypt produces.
                byte[] rsaDecryptedData = decryptRSA.Decrypt(inputBytes, false);
                return Encoding.UTF8.GetString(rsaDecryptedData);
            }
            catch (Exception ex)
            {
                Log.Error("[RSADecrypt] - Error while decrypting: " + encryptedText, ex);
                // Bad Base64, bad key XML and a key that does not match the ciphertext all arrive
                // here and become one ArgumentException.
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, nameof(encryptedText), ex);
            }
        }

        public static string RSAEncrypt(string publicKey, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentNullException("text");
            }
            try
            {
                var encryptRSA = new RSACryptoServiceProvider();
                // A public key is enough for encryption.
                encryptRSA.FromXmlString(publicKey);
                byte[] inputBytes = Encoding.UTF8.GetBytes(text);
                // With PKCS#1 v1.5 padding the UTF-8 bytes may be at most the key length in bytes
                // minus 11, for example 256 − 11 = 245 bytes with a 2048-bit key; longer text
                // throws and is wrapped below.
                byte[] rsaEncryptedData = encryptRSA.Encrypt(inputBytes, false);
                // The ciphertext is as long as the key, so a 2048-bit key gives 256 bytes, which
                // is 344 Base64 characters.
                return Convert.ToBase64String(rsaEncryptedData);
            }
            catch (Exception ex)
            {
                Log.Error("[RSAEncrypt] - Error while encrypting text", ex);
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, nameof(text), ex);
            }
        }

        public static void SymEncrypt(string fileName, object obj, string symKey, string symIV)
        {
            try
            {
                // Unlike SymDecrypt this check is inside the try, so the exception is logged
                // before being rethrown; a null obj fails at GetType and is logged the same way.
                if (fileName == null)
                {
                    throw new ArgumentNullException(nameof(fileName), "File name cannot be null.");
                }
                var serializer = new XmlSerializer(obj.GetType());
                // CreateNew for a new file, Truncate for an existing one so bytes left from a
                // longer earlier file do not remain after the new ciphertext.
                var outputFileMode = FileMode.CreateNew;
                if (System.IO.File.Exists(fileName))
                {
                    outputFileMode = FileMode.Truncate;
                }
                // Set the AES encryption key and IV.
                using (var algorithm = Aes.Create())
                {
                    // The key must decode to 16, 24 or 32 bytes and the IV to 16 bytes, otherwise
                    // the setters throw a CryptographicException.
                    algorithm.Key = Convert.FromBase64String(symKey);
                    algorithm.IV = Convert.FromBase64String(symIV);
                    // Create an encryptor and a stream. Link the stream to the encryptor.
                    ICryptoTransform encryptor = algorithm.CreateEncryptor(algorithm.Key, algorithm.IV);
                    using (var outStream = new System.IO.FileStream(fileName, outputFileMode, FileAccess.Write))
                    {
                        // The crypto stream is disposed before the file stream, which writes the
                        // final padded block into the file before it closes; with the nesting
                        // reversed that block would not reach the file.
                        using (var cryptoStream = new CryptoStream(outStream, encryptor, CryptoStreamMode.Write))
                        {
                            // Serialize the array to the stream.
                            serializer.Serialize(cryptoStream, obj);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("[SymEncrypt] - error", ex);
                throw;
            }
        }

        public static object SymDecrypt(string fileName, Type objectType, string symKey, string symIV)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException(nameof(fileName), "File name cannot be null.");
            }
            try
            {
                // Deserialize the array into. 
                var serializer = new XmlSerializer(objectType);
                // Set the AES encryption key and IV.
                using (var algorithm = Aes.Create())
                {
                    algorithm.Key = Convert.FromBase64String(symKey);
                    algorithm.IV = Convert.FromBase64String(symIV);
                    // Create a decryptor and a CryptoStream and link the input stream to the decryptor. 
                    ICryptoTransform decryptor = algorithm.CreateDecryptor(algorithm.Key, algorithm.IV);
                    // A missing file throws FileNotFoundException here, which is logged and
                    // rethrown.
                    using (var inStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, FileAccess.Read))
                    {
                        using (var cryptoStream = new CryptoStream(inStream, decryptor, CryptoStreamMode.Read))
                        {
                            // The serializer reads the decrypted XML straight from the crypto
                            // stream; a wrong key or IV can surface as a padding
                            // CryptographicException or as malformed XML.
                            return serializer.Deserialize(XmlReader.Create(cryptoStream));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("[SymDecrypt] - error", ex);
                throw;
            }            
        }

        public static string SymEncryptText(string text, string symKey, string symIV)
        {
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text), "Text cannot be null.");
            }
            try
            {
                using (var algorithm = Aes.Create())
                {
                    algorithm.Key = Convert.FromBase64String(symKey);
                    algorithm.IV = Convert.FromBase64String(symIV);
                    ICryptoTransform encryptor = algorithm.CreateEncryptor(algorithm.Key, algorithm.IV);
                    using (var memoryStream = new System.IO.MemoryStream())
                    {
                        using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                        {
                            // With the default PKCS7 padding the output grows to the next 16-byte
                            // boundary, for example 3 UTF-8 bytes become 16 bytes, which encode to
                            // 24 Base64 characters; empty text still gives one 16-byte block.
                            byte[] bytes = Encoding.UTF8.GetBytes(text);
                            cryptoStream.Write(bytes, 0, bytes.Length);
                            // Needed before ToArray: without it the last padded block is still
                            // held inside the crypto stream and the returned ciphertext would be
                            // missing it.
                            cryptoStream.FlushFinalBlock();
                            return Convert.ToBase64String(memoryStream.ToArray());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("[SymEncryptText] - error", ex);
                throw;
            }
        }


        public static string SymDecryptText(string encryptedText, string symKey, string symIV)
        {
            if (encryptedText == null)
            {
                throw new ArgumentNullException(nameof(encryptedText), "Encrypted text cannot be null.");
            }
            try
            {
                using (var algorithm = Aes.Create())
                {
                    algorithm.Key = Convert.FromBase64String(symKey);
                    algorithm.IV = Convert.FromBase64String(symIV);
                    ICryptoTransform decryptor = algorithm.CreateDecryptor(algorithm.Key, algorithm.IV);
                    using (var memoryStream = new System.IO.MemoryStream())
                    {
                        // Decryption also runs in write mode: ciphertext bytes go in and plaintext
                        // collects in the memory stream.
                        using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Write))
                        {
                            byte[] bytes = Convert.FromBase64String(encryptedText);
                            cryptoStream.Write(bytes, 0, bytes.Length);
                            // Processes the last block and strips the padding; a wrong key, wrong
                            // IV or truncated input normally fails here with a
                            // CryptographicException.
                            cryptoStream.FlushFinalBlock();
                            byte[] decryptedData = memoryStream.ToArray();
                            return Encoding.UTF8.GetString(decryptedData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("[SymDecryptText] - error", ex);
                throw;
            }
        }
    }
}
