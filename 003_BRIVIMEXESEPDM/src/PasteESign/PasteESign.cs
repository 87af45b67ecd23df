/*
 * Accepts a path only if it is non-empty and ends in the .SLDDRW extension, showing a message and
 * stopping otherwise, then builds FrmMain for it and runs that form as the application's message
 * loop only when it reports RunStatus.
 */
using System;
using System.IO;
using BRIVIMEX.ES.EPDM.Common;

namespace BRIVIMEX.ES.EPDM.PasteESign
{
    public class PasteESign
    {
        public const string INI_FILE_NAME = "settei.ini";
        private const string CSTR_DRAW_EXT = ".SLDDRW";

        AppFolder af = new AppFolder();

        /// <summary>
        /// Returns false only for an empty or non-drawing path, and true even when the form
        /// declines to start.
        /// </summary>
        public Boolean Run(String path)
        {
            //対象がなければ処理抜け
            if (path.Length.Equals(0))
            {
                Message.ShowErrorMessage(Properties.Resources.APP_006, Properties.Resources.MSG_079);
                return false;
            }
            //●Solidworksに作用する関係上チェックは必ずやる
            if (!ValidEnvironment(path)) return false; //==========>>>

            var frm = new FrmMain(path);
            
            //開始
            if (frm.RunStatus)
            {
                System.Windows.Forms.Application.Run(frm);
            }
            else
            {
                // A form that will not run is closed and disposed without being shown.
                frm.Close();
                frm.Dispose();
            }
            return true;
        }

        private bool ValidEnvironment(string strPath)
        {
            // Upper-casing lets ".slddrw" match; a path without an extension fails.
            if (!Path.GetExtension(strPath).ToUpper().Equals(CSTR_DRAW_EXT))
            {
                //図面以外は認めない
                Message.ShowOKMessage(Properties.Resources.APP_006, Properties.Resources.MSG_080);
                return false; //==========>>>
            }

            return true;
        }
    }
}
