/*
 * Builds and checks license strings that carry a yyyymm value and a four-digit check code derived
 * from it. GetLicenseString joins the header, the year-month, four random digits and the code from
 * GetParityCheck. IsFrmLicensed and IsToLicensed read the year-month back from fixed positions and
 * compare it with the current month in opposite directions. They accept only when the recomputed
 * code matches the last four characters.
 */
namespace BRIVIMEX.ES.EPDM.License
{
    using System;

    // アクティベーションコード生成クラス
    public class TrialLicense
    {
        private const string LICENSE_HEADER = "BRIVIMEX";    // ライセンス文字列の先頭文字列

        public TrialLicense()
        {
            // Implicit or default constructor
        }

        public bool IsFrmLicensed(string licenseString)
        {
            bool license = false;
            // A null string throws here. Non-digit year or month text makes int.Parse throw
            // FormatException, and a month outside 1..12 throws from DaysInMonth.
            if (licenseString.Length == 18 && licenseString.IndexOf(LICENSE_HEADER) == 0)
            {
                string yyyy = licenseString.Substring(4, 4);
                string mm = licenseString.Substring(8, 2);
                int current = 0;
                int.Parse(yyyy);
                int.Parse(mm);
                // Joining the digits before parsing keeps chronological order as integers, so
                // months compare correctly across years.
                int yyyymm = int.Parse(yyyy + mm);
                current = int.Parse(DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00"));
                // Accepts once the encoded month has been reached; IsToLicensed uses >= instead,
                // accepting until that month has passed.
                if (yyyymm <= current)
                {
                    if (this.GetParityCheck(yyyy + mm).Equals(licenseString.Substring(14)))
                    {
                        license = true;
                    }
                }
            }
            return license;
        }

        public bool IsToLicensed(string licenseString)
        {
            bool license = false;
            if (licenseString.Length == 18 && licenseString.IndexOf(LICENSE_HEADER) == 0)
            {
                string yyyy = licenseString.Substring(4, 4);
                string mm = licenseString.Substring(8, 2);
                int current = 0;
                int.Parse(yyyy);
                int.Parse(mm);
                int yyyymm = int.Parse(yyyy + mm);
                current = int.Parse(DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00"));
                if (yyyymm >= current)
                {
                    if (this.GetParityCheck(yyyy + mm).Equals(licenseString.Substring(14)))
                    {
                        license = true;
                    }
                }
            }
            return license;
        }
        
        public string GetLicenseString(string yearMonth)
        {
            // The generator is seeded with the current second, so calls within the same second
            // give the same digits. Next(9999) yields 0..9998, padded to four digits.
            string random = (new Random(DateTime.Now.Second)).Next(9999).ToString("0000");
            return (LICENSE_HEADER + yearMonth + random + this.GetParityCheck(yearMonth));
        }

        /// <summary>
        /// Expects six digits yyyymm and returns (ym*ym + days in that month) mod 10000, padded to
        /// four digits. For example, a square ending in 9990 plus 30 days gives "0020". The value
        /// is a long because a six-digit number squared exceeds the int range.
        /// </summary>
        private string GetParityCheck(string yearMonth)
        {
            long ym = long.Parse(yearMonth);
            return (((ym * ym) + System.DateTime.DaysInMonth(int.Parse(yearMonth.Substring(0, 4)), int.Parse(yearMonth.Substring(4)))) % 10000).ToString("0000");
        }
    }
}
