using System;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.PrintOut
{
    /// <summary>
    /// 印刷設定画面
    /// </summary>
    public class PrintSetting : Form
    {
        /// <summary>
        /// 印刷設定構造体
        /// </summary>
        public struct PrintSettingStruct
        {
            public string PrinterName;
            public bool AllowDocument;
            public int PrintSize;
            public int PrintSource;
            public bool AllSheet;
            public bool OnlyActiveSheet;
            public int Copies;
            public bool PrintBack;
            public int HighQualityDPI;
            public PrintDetailSetting.PrintDetailSettingStruct pds;
        }

        public PrintSettingStruct PrintSettings { get; private set; }

        public PrintSetting(PrintSettingStruct ps)
        {
            throw new NotImplementedException();
        }
    }
}
