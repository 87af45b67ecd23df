using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.PrintOut
{
    /// <summary>
    /// 紙出力・一括変換コマンド
    /// </summary>
    public class PrintOut
    {
        /// <summary>
        /// APP_NAME
        /// </summary>
        public static string APP_NAME = Properties.Resources.APP_NAME;

        /// <summary>
        /// SolidWorksApplication
        /// </summary>
        private SldWorks swApp;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PrintOut(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// コマンド実行: 一括出力画面を表示する
        /// </summary>
        public bool Run()
        {
            using (PrintFileList frm = new PrintFileList(swApp))
            {
                frm.ShowDialog();
            }
            return true;
        }
    }
}
