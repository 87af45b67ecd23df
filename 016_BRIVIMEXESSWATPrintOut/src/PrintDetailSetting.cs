using System;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.PrintOut
{
    /// <summary>
    /// 印刷詳細設定画面
    /// </summary>
    public class PrintDetailSetting : Form
    {
        /// <summary>
        /// 印刷詳細設定構造体
        /// </summary>
        public struct PrintDetailSettingStruct
        {
            public bool SizeFit;
            public bool SizeScale;
            public int SizeScaleRate;
            public bool HighQuality;
            public bool ColorAuto;
            public bool ColorGrey;
            public bool ColorMonochrome;
        }
    }
}
