/*
 * Provides three independent license helpers: a salted SHA-512 hex digest, symmetric Rijndael
 * encryption of strings, and a trial key format checked against the current month. Hash appends
 * its own type name to the input before hashing and renders the digest as lower-case hex. Cipher
 * fixes its key and IV once at construction by fitting UTF-16 bytes to the algorithm's sizes, so
 * one instance decrypts what it encrypted. TrialLicense builds and validates fixed-position key
 * strings whose last four characters are a checksum of the year-month digits.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace BRIVIMEX.ES.SWAT.License
{
    /// <summary>
    /// Static-only helper: GenerateString is the sole entry point, and the two private members are
    /// the steps it chains.
    /// </summary>
    internal class Hash
    {
        /// <summary>
        /// 文字列をハッシュ化して文字列に変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GenerateString(string value)
        {
            Common.Utility.WriteLog("SOLiShieLog：   GenerateStringチェック開始");
            // Null or empty input throws ArgumentException before any hashing or further logging.
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException("Hash argument must have some string.");
            }
            // ハッシュ化のためのソルト
            string salt = typeof(Hash).Name;
            Common.Utility.WriteLog("SOLiShieLog：   salt " + salt.ToString());

            // 文字列+ソルトをSHA512でハッシュ化して、バイト配列を取得し、
            // その配列を自前の関数で文字列に変換して返す
            byte[] hash = GetSHA512Byte(value + salt);

            if (hash == null)
            {
                Common.Utility.WriteLog("SOLiShieLog：   Hash is null");
            }
            else
            {
                Common.Utility.WriteLog("SOLiShieLog：   Hash is OK");
            }
            Common.Utility.WriteLog("SOLiShieLog：   GenerateStringチェック終了");
            return GetHexString(hash);
        }

        /// <summary>
        /// 文字列をSHA512でハッシュ化し、バイト配列にして返す取得
        /// </summary>
        /// <param name="value">ハッシュ化する文字列</param>
        /// <returns>文字列をハッシュ化したバイト配列</returns>
        private static byte[] GetSHA512Byte(string value)
        {
            // Hashes the UTF-8 bytes of the input, and SHA-512 yields 64 bytes, which become 128
            // hex characters.
            return SHA512.Create().ComputeHash(Encoding.UTF8.GetBytes(value));
        }

        /// <summary>
        /// 指定したバイト配列から、
        /// バイト配列内の各バイトを16進数に変換した文字列を連結した文字列にして返す
        /// </summary>
        /// <param name="value">変換対象のバイト配列</param>
        /// <returns>配列内の各バイトを16進数に変換した文字列を連結した文字列</returns>
        private static string GetHexString(byte[] value)
        {
            //使用するStringBuilder
            StringBuilder sb = new StringBuilder();

            //byteをそれぞれ16進数にして追加していく
            foreach (byte b in value) sb.Append(b.ToString("x2"));
            //出来た文字列を返す
            return sb.ToString(); ;
        }
    }

    /// <summary>
    /// Holds one RijndaelManaged instance whose key and IV are set in the constructor; Encrypt and
    /// Decrypt each create a fresh transform from it.
    /// </summary>
    public class Cipher
    {
        // 暗号鍵
        private const string SWAT_CIPHER_KEY = "CIPHER_KEY_PLACEHOLDER";
        // IV（初期化ベクター）
        private const string SWAT_CIPHER_IV = "SWAT1026";
        // AES暗号化オブジェクト
        private RijndaelManaged aes;

        /// <summary>
        /// コンストラクタ（デフォルト暗号化キー）
        /// </summary>
        public Cipher()
        {
            Initialize(SWAT_CIPHER_KEY, SWAT_CIPHER_IV);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key">暗号化キー</param>
        public Cipher(string key, string iv)
        {
            Initialize(key, iv);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="key">暗号化キー</param>
        private void Initialize(string key, string iv)
        {
            // A new RijndaelManaged comes with a generated key and IV; only their lengths (32 and
            // 16 bytes under default settings) are used, as targets for ResizeBytesArray.
            aes = new RijndaelManaged();
            // Key and IV strings are taken as UTF-16 bytes and fitted to the required length, so a
            // string of any length is accepted.
            aes.Key = ResizeBytesArray(Encoding.Unicode.GetBytes(key), aes.Key.Length);
            aes.IV = ResizeBytesArray(Encoding.Unicode.GetBytes(iv), aes.IV.Length);
        }

        /// <summary>
        /// 暗号化する
        /// </summary>
        /// <param name="plane">暗号化する文字列</param>
        /// <returns>暗号化されたバイト配列</returns>
        public byte[] Encrypt(string plane) 
        {
            byte[] enc; //暗号化後のデータ格納エリア

            // Plain text is encoded as UTF-16, which Decrypt mirrors when decoding.
            byte[] planeBytes = Encoding.Unicode.GetBytes(plane);
            using (MemoryStream memStream = new MemoryStream())
            { 
                using (CryptoStream cryptStream = new CryptoStream(memStream, aes.CreateEncryptor(), CryptoStreamMode.Write)) 
                {
                    cryptStream.Write(planeBytes, 0, planeBytes.Length); //暗号化
                    // Closing the crypto stream writes the final padded block, so the buffer is
                    // only complete after this call.
                    cryptStream.Close();
                }
                // ToArray still works after the crypto stream has closed the underlying memory
                // stream.
                enc = memStream.ToArray();
                memStream.Close();
            }
            return enc;
        }


        /// <summary>
        /// 暗号化されたバイト配列を復号化する
        /// </summary>
        /// <param name="encrypt">復号化するバイト配列</param>
        /// <returns>復号化された文字列</returns>
        public string Decrypt(byte[] encrypt)
        {
            string dec = "";//復号後の文字列

            MemoryStream memStream = new MemoryStream();
            // Cipher text is written through a decryptor into memory, the same stream direction
            // Encrypt uses.
            CryptoStream cryptStream = new CryptoStream(memStream, aes.CreateDecryptor(), CryptoStreamMode.Write);

            // A different key, altered bytes or a null array make Write or Close throw, and every
            // such failure returns an empty string instead of an exception.
            try
            {
                cryptStream.Write(encrypt, 0, encrypt.Length);
                cryptStream.Close();
            }
            catch
            {
                return dec;
            }

            // Decoded as UTF-16 to match Encrypt.
            dec = Encoding.Unicode.GetString(memStream.ToArray());
            memStream.Close();

            return dec;
        }

        /// <summary>
        /// Fits a byte array to newSize: shorter input is copied from the front and zero-padded,
        /// while longer input is XOR-folded so byte i lands in slot i mod newSize. With newSize 4
        /// and 10 input bytes, slot 0 gets bytes 0, 4 and 8 XORed, slot 1 gets 1, 5 and 9, and
        /// slots 2 and 3 get two bytes each.
        /// </summary>
        private byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            byte[] newBytes = new byte[newSize];

            if (bytes.Length <= newSize)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    // 前からコピー
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                int index = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    // 全て足し込んでいく
                    newBytes[index++] ^= bytes[i];
                    // Wraps back to the first slot so folding continues around the array.
                    if (index >= newBytes.Length)
                    {
                        index = 0;
                    }
                }
            }
            return newBytes;
        }
    }

    /// <summary>
    /// トライアルライセンスを格納するプロダクトキー
    /// </summary>
    public class TrialLicense
    {
        /// <summary>ライセンス文字列の先頭に付く製品コード</summary>
        private const string LICENSE_HEADER = "BRIVIMEX";

        public TrialLicense()
        { }

        /// <summary>
        /// このプロダクトキーが使える製品で、
        /// 現在日時でシリアルのチェックが通過するか
        /// </summary>
        /// <returns>
        /// このプロダクトキーなら、true、誤っていれば、false。
        /// </returns>
        public bool IsFrmLicensed(string licenseString)
        {
            bool isLicense = false;
            // Only strings of exactly 18 characters that start with the header constant are
            // examined; anything else returns false, while a null string throws.
            if (licenseString.Length == 18)
            {
                if (licenseString.IndexOf(LICENSE_HEADER) == 0)
                {
                    // The year is read from zero-based characters 4–7 and the month from 8–9;
                    // non-digits there make int.Parse throw FormatException, which is not caught
                    // here.
                    string strYear = licenseString.Substring(4, 4);  //期限 : 年
                    string strMonth = licenseString.Substring(8, 2);  //期限 : 月
                    int intLimit = 0;
                    int.Parse(strYear);
                    int.Parse(strMonth);
                    // Year and month concatenate into a YYYYMM integer, e.g. year 0001 and month
                    // 01 give 101, so comparisons with the current month follow calendar order.
                    int intYearMonth = int.Parse(strYear + strMonth);

                    // The current year and month are zero-padded the same way before parsing.
                    intLimit = int.Parse(DateTime.Now.Year.ToString("0000")
                                       + DateTime.Now.Month.ToString("00"));

                    // Passes when the encoded month is the current one or earlier and the last
                    // four characters equal the checksum of those six digits.
                    if (intYearMonth <= intLimit
                        && GetParityCheck(strYear + strMonth).Equals(licenseString.Substring(14)))
                    {
                        isLicense = true;
                    }
                }
            }

            return isLicense;
        }

        /// <summary>
        /// このプロダクトキーが使える製品で、
        /// 現在日時でシリアルのチェックが通過するか
        /// </summary>
        /// <returns>
        /// このプロダクトキーなら、true、誤っていれば、false。
        /// </returns>
        public bool IsToLicensed(string licenseString)
        {
            bool isLicense = false;
            if (licenseString.Length == 18)
            {
                if (licenseString.IndexOf(LICENSE_HEADER) == 0)
                {
                    string strYear = licenseString.Substring(4, 4);  //期限 : 年
                    string strMonth = licenseString.Substring(8, 2);  //期限 : 月
                    int intLimit = 0;
                    int.Parse(strYear);
                    int.Parse(strMonth);
                    int intYearMonth = int.Parse(strYear + strMonth);

                    intLimit = int.Parse(DateTime.Now.Year.ToString("0000")
                                       + DateTime.Now.Month.ToString("00"));

                    // Mirror of IsFrmLicensed: passes when the encoded month is the current one or
                    // later, so a key stays valid through its whole encoded month.
                    if (intYearMonth >= intLimit
                        && GetParityCheck(strYear + strMonth).Equals(licenseString.Substring(14)))
                    {
                        isLicense = true;
                    }
                }
            }

            return isLicense;
        }

        public string GetLicenseString(string yearMonth)
        {
            // The four digits (0000–9998) come from Random seeded with the current second, so
            // calls within the same second give the same digits.
            string seed = new Random(DateTime.Now.Second).Next(9999).ToString("0000");
            // Concatenates the header, the given year-month as passed, the four digits and the
            // checksum of the year-month.
            return LICENSE_HEADER + yearMonth + seed + GetParityCheck(yearMonth);
        }

        /// <summary>
        /// YYYYMM形式の文字列から数え上げパリティチェック
        /// (yyyymm^2 + 日数) % 10000
        /// </summary>
        /// <returns>年月のチェックサム</returns>
        private string GetParityCheck(string yearMonth)
        {
            // Squares the six digits as a long, adds the days in that month and keeps the last
            // four digits. For example, "000101" gives 101² = 10201, plus 31 days is 10232,
            // returned as "0232". A month outside 1–12 or year 0 makes DaysInMonth throw.
            long val = long.Parse(yearMonth);
            return ((val * val + DateTime.DaysInMonth(int.Parse(yearMonth.Substring(0, 4)), int.Parse(yearMonth.Substring(4)))) % 10000).ToString("0000");
        }

    }
}
