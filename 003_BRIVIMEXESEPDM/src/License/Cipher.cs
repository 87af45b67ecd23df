/*
 * Encrypts strings to bytes and decrypts them back with AES (Rijndael), using a key and IV derived
 * from strings. Both constructors run Initialize, which turns the key and IV strings into UTF-16
 * bytes and fits them to the algorithm's default sizes through ResizeBytesArray. Encrypt and
 * Decrypt then share that one configured instance, so a value only decrypts with a Cipher built
 * from the same key and IV strings.
 */
namespace BRIVIMEX.ES.EPDM.License
{
    using System.Security.Cryptography;
    using System.Text;
    using System.IO;


    // AES暗号化クラス
    public class Cipher
    {
        const string EPDM_CIPHER_KEY = "YOUR_CIPHER_KEY";         // CRYPトモジュール暗号化用キー
        const string EPDM_CIPHER_IV = "YOUR_IV";                         // CRYPトモジュール暗号化用初期化変数

        /// <summary>
        /// Keeps RijndaelManaged's default settings (CBC mode, PKCS7 padding, 256-bit key, 128-bit
        /// block); only Key and IV are replaced.
        /// </summary>
        RijndaelManaged aes;

        public Cipher()
        {
            this.Initialize(Cipher.EPDM_CIPHER_KEY, Cipher.EPDM_CIPHER_IV);
        }

        public Cipher(string key, string iv)
        {
            this.Initialize(key, iv);
        }

        private void Initialize(string key, string iv)
        {
            
            this.aes = new RijndaelManaged();
            // The generated Key and IV lengths (32 and 16 bytes by default) set the target sizes,
            // and the random values are then overwritten entirely.
            this.aes.Key = this.ResizeBytesArray(Encoding.Unicode.GetBytes(key), this.aes.Key.Length);
            this.aes.IV = this.ResizeBytesArray(Encoding.Unicode.GetBytes(iv), this.aes.IV.Length);
        }

        public byte[] Encrypt(string plane)
        {
            byte[] encrypt;
            byte[] planeBuffer = Encoding.Unicode.GetBytes(plane);
            using (MemoryStream encryptStream = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(encryptStream, this.aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(planeBuffer, 0, planeBuffer.Length);
                    // Closing flushes the final padded block; calling ToArray before this would
                    // lose the last block.
                    cs.Close();
                }
                encrypt = encryptStream.ToArray();
                encryptStream.Close();
            }
            return encrypt;
        }

        public string Decrypt(byte[] encrypt)
        {
            string plane = "";
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, this.aes.CreateDecryptor(), CryptoStreamMode.Write);
            // Any failure while writing or finalizing, such as a padding error from a wrong key or
            // corrupted bytes, returns an empty string instead of an exception.
            try
            {
                cs.Write(encrypt, 0, encrypt.Length);
                cs.Close();
            }
            catch
            {
                return plane;
            }
            plane = Encoding.Unicode.GetString(ms.ToArray());
            ms.Close();
            return plane;
        }

        /// <summary>
        /// Fits bytes to exactly newSize. Shorter input is zero-padded at the end, and longer input
        /// is folded in by XOR. For example, 20 bytes fitted into 16 keep bytes 0..15 in place,
        /// then XOR bytes 16..19 into positions 0..3.
        /// </summary>
        private byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            byte[] newBytes = new byte[newSize];
            if (bytes.Length <= newSize)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                int j = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[j++] ^= bytes[i];
                    if (j >= newBytes.Length)
                    {
                        j = 0;
                    }
                }
            }
            return newBytes;
        }
    }
    
}
