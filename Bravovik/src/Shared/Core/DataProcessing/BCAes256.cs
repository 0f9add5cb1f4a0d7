/*
 * Encrypts or decrypts a whole file into another file with AES in CBC mode through BouncyCastle.
 * It reads and writes in chunks of at most bufferSize bytes, so a large file is never held in
 * memory at once. The two public wrappers only fix the direction and hand everything to
 * BCAes256OnFileStream, which owns both file streams and the cipher. The cipher keeps a partial
 * block buffered between chunks and flushes it, with padding, in one DoFinal after the last chunk.
 * Both directions therefore need the same key and IV.
 */
using System;
using System.IO;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Bravovik.Systems.SystemFunctions;

namespace Bravovik.Shared.Core.DataProcessing
{
    public class BCAes256
    {
        /// <summary>
        /// Chunk size in bytes, 16 MiB. It is public and static, so changing it affects every later
        /// call in the process.
        /// </summary>
        public static long bufferSize = 16777216;

        /// <summary>
        /// Verschlüsselung für Streams
        /// </summary>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public static void EncryptFileStream(byte[] key, byte[] iv, string source, string destination)
        {
            try
            {
                BCAes256OnFileStream(true, key, iv, source, destination);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Entschlüsselung für Streams
        /// </summary>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public static void DecryptFileStream(byte[] key, byte[] iv, string source, string destination)
        {
            try
            {
                BCAes256OnFileStream(false, key, iv, source, destination);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Ver- oder entschlüsselt einen Datenstream mit BouncyCastle AES.
        /// </summary>
        /// <param name="encrypt">true für Verschlüsseln, false für Entschlüsseln.</param>
        /// <param name="key">Verschlüsselungsschlüssel.</param>
        /// <param name="iv">Verschlüsselungs-IV.</param>
        /// <param name="source">Quelldatei.</param>
        /// <param name="destination">Zieldatei</param>
        public static void BCAes256OnFileStream(bool encrypt, byte[] key, byte[] iv, string source, string destination)
        {
            // The destination is created or truncated before the source is opened, so a missing
            // source still leaves an empty destination file behind.
            using (FileStream fos = new FileStream(destination, FileMode.Create))
            {
                using (FileStream fis = new FileStream(source, FileMode.Open))
                {

                    // With no explicit padding this cipher uses PKCS7, so ciphertext is the
                    // plaintext length rounded up to the next multiple of 16. For example, 40
                    // bytes become 48, and exactly 32 bytes also become 48.
                    PaddedBufferedBlockCipher aes = new PaddedBufferedBlockCipher(new CbcBlockCipher(new AesEngine()));
                    // Only the first 16 bytes of iv are taken, one AES block.
                    ParametersWithIV keyParamWithIV = new ParametersWithIV(new KeyParameter(key), iv, 0, 16);
                    aes.Init(encrypt, keyParamWithIV);
                    long fisLength = fis.Length;
                    long processedLength = 0;
                    long buffSize = bufferSize;
                    // For an empty source the loop never runs and DoFinal is never called, so the
                    // destination stays empty even when encrypting.
                    while (processedLength < fisLength)
                    {

                        buffSize = bufferSize;

                        // The last chunk shrinks to what is left; a 40 MiB file is read as 16, 16
                        // and 8 MiB.
                        if ((fisLength - processedLength) < bufferSize)
                        {
                            buffSize = (fisLength - processedLength);
                        }

                        // GetOutputSize counts bytes still buffered from earlier chunks plus, when
                        // encrypting, room for padding, so resultBytes also has room for the
                        // DoFinal output appended after it.
                        byte[] resultBytes = new byte[aes.GetOutputSize((int)buffSize)];
                        byte[] inputBytes = new byte[buffSize];
                        // buffSize now holds the count actually read. That count decides whether
                        // this chunk is the last one and how far processedLength advances.
                        buffSize = fis.Read(inputBytes, 0, (int)buffSize);
                        // Stops with an exception instead of looping forever when the stream ends
                        // before the length taken at the start.
                        if (buffSize == 0)
                        {
                            throw new EndOfStreamException();
                        }
                        // ProcessBytes can return fewer bytes than it received, because the cipher
                        // holds back a block until more input or DoFinal arrives.
                        int outputLength = aes.ProcessBytes(inputBytes, 0, (int)buffSize,
                                                       resultBytes,
                                                       0);

                        fos.Write(resultBytes, 0, outputLength);

                        // The final block is produced only once the remaining length fits in this
                        // read: padded when encrypting, with padding removed when decrypting.
                        // DoFinal writes it right after this chunk's output in the same array.
                        // Ciphertext that is not a multiple of 16 bytes, or that has a wrong key,
                        // fails in DoFinal.
                        if ((fisLength - processedLength) <= buffSize)
                        {
                            int endlength = aes.DoFinal(resultBytes, outputLength);
                            fos.Write(resultBytes, outputLength, endlength);
                        }
                        processedLength += buffSize;
                    }
                }
            }
        }
    }
}
