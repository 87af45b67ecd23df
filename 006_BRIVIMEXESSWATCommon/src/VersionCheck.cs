using SolidWorks.Interop.sldworks;
namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// バージョンチェック
    /// </summary>
    public class VersionCheck
    {
        /// <summary>
        /// SOLIDWORKSのメジャーリビジョン番号
        /// </summary>
        public const int SW2007 = 15;
        /// <summary>
        /// Each major revision is one more than the previous year's.
        /// </summary>
        public const int SW2008 = 16;
        public const int SW2009 = 17;
        public const int SW2010 = 18;
        public const int SW2011 = 19;
        public const int SW2012 = 20;
        public const int SW2013 = 21;
        public const int SW2014 = 22;
        public const int SW2015 = 23;
        public const int SW2016 = 24;
        public const int SW2017 = 25;
        public const int SW2018 = 26;
        public const int SW2019 = 27;
        public const int SW2020 = 28;
        public const int SW2021 = 29;
        public const int SW2022 = 30;
        public const int SW2023 = 31;
        /// <summary>
        /// Major revision plus this gives the release year, for example 31 + 1992 = 2023.
        /// </summary>
        public const int YEAR_CONVERSION = 1992;

        /// <summary>
        /// SolidWorksオブジェクト
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks swApp;

        /// <summary>
        /// バージョン（年）
        /// </summary>
        private int Ver_Y;

        /// <summary>
        /// サービスパック
        /// </summary>
        private double Ver_SP;

        /// <summary>
        /// 初期化処理（仮）
        /// </summary>
        /// <param name="_swApp">SolidWorksオブジェクト</param>
        public VersionCheck(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            this.swApp = _swApp;
            // RevisionNumber must have at least three dot-separated parts, or indexing rev[2]
            // throws.
            string[] rev = this.swApp.RevisionNumber().Split('.');
            // Year holds the major revision number, not the calendar year; add YEAR_CONVERSION to
            // get the year.
            this.Ver_Y = (int)System.Int32.Parse(rev[0]);
            // Parts two and three are joined into one decimal using the invariant culture, so a
            // comma decimal locale does not break parsing, for example "31.2.0" gives 2.0.
            this.Ver_SP = (double)System.Double.Parse(rev[1] + "." + rev[2], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// バージョン（年）
        /// </summary>
        public int Year
        {
            get { return this.Ver_Y; }
        }

        /// <summary>
        /// サービスパック
        /// </summary>
        public double SP
        {
            get { return this.Ver_SP; }
        }
    }
}
