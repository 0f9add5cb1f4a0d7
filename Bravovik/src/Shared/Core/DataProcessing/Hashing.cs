/*
 * Produces MD5 digests of a file or a string as 32-character lowercase hex, with the dashes that
 * BitConverter inserts removed.
 */
using Bravovik.Systems.Core.General;
using System;
using System.IO;
using System.Text;

namespace Bravovik.Shared.Core.DataProcessing {
    public class Hashing {

        public static string GetMD5HashFromFile(string path) {
            try {
                FileStream file = File.OpenRead(path);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

                byte[] hash = md5.ComputeHash(file);
                file.Close();

                //Convert to String
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            } catch(Exception ex) {
                // Any failure, such as a missing or locked file, yields the sentinel "nohash"
                // instead of an exception, so callers must check for it.
                return "nohash";
            }
        }

        public static string GetMD5HashFromString(string text) {
            // ASCII encoding turns every non-ASCII character into '?', so strings that differ only
            // in such characters hash alike.
            byte[] ascii = Encoding.ASCII.GetBytes(text);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            return BitConverter.ToString(md5.ComputeHash(ascii)).Replace("-", "").ToLower();
        }
    }
}
