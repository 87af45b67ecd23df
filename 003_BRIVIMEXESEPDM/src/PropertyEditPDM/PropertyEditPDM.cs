/*
 * Opens the property-edit window for one file, but only when the path is non-empty and ends in a
 * SolidWorks assembly, part or drawing extension. Run shows a message and returns false when
 * either check fails. Otherwise it builds a PropertyEdit form from the path and license key. It
 * runs that form as the message loop, or closes and disposes it when its RunStatus reports that
 * setup failed. VariableInfo holds a vault variable's name and numeric type, plus three flags for
 * callers to set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BRIVIMEX.ES.EPDM.Common;
using EPDM.Interop.epdm;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.EPDM.PropertyEditPDM
{
    /// <summary>
    /// 속성편집 메인 첨부
    /// </summary>
    public class PropertyEditPDM
    {

        /// <summary>
        /// These are compared against the upper-cased extension, so they must stay upper-case and
        /// keep the leading dot that Path.GetExtension returns.
        /// </summary>
        private const string CSTR_ASSEMBLY_EXT = ".SLDASM";
        private const string CSTR_PARTS_EXT = ".SLDPRT";
        private const string CSTR_DRAW_EXT = ".SLDDRW";

        public PropertyEditPDM()
        {

        }

        /// <summary>
        /// 속성편집창이 호출됨
        /// </summary>
        public bool Run(string path,string docLicenseKey)
        {
            // An empty path stops here with an error message, before the extension is checked.
            if (path.Length.Equals(0))
            {
                BRIVIMEX.ES.EPDM.Common.Message.ShowErrorMessage(
                    BRIVIMEX.ES.EPDM.Properties.Resources.APP_002,
                    BRIVIMEX.ES.EPDM.Properties.Resources.MSG_022);
                return false;
            }

            if (ValidEnvironment(path) == false)
            {
                return false;
            }

            PropertyEdit objPropertyEdit = new PropertyEdit(path,docLicenseKey);

            //실행상태 코드--> true -> 실행, false ->(전처리, 기본값설정 오류로)실행불가
            if(objPropertyEdit.RunStatus == true)
            {
                // Application.Run blocks until the form closes, so Run returns only after editing
                // ends.
                System.Windows.Forms.Application.Run(objPropertyEdit);
            }
            else
            {
                objPropertyEdit.Close();
                objPropertyEdit.Dispose();
            }

            // This is reached whether the form ran or was disposed without being shown, so false
            // means only that the path was rejected.
            return true;            
        }

        /// <summary>
        /// 유효성 검사
        /// - 대상 확장자
        /// </summary>
        private bool ValidEnvironment(string strPath)
        {
            // For example, "Box.sldprt" gives ".SLDPRT" and passes, while a path with no extension
            // gives an empty string and is rejected.
            string strExt = Path.GetExtension(strPath).ToUpper();
            if (strExt.Equals(CSTR_ASSEMBLY_EXT) == false && strExt.Equals(CSTR_PARTS_EXT) == false && strExt.Equals(CSTR_DRAW_EXT) == false)
            {
                BRIVIMEX.ES.EPDM.Common.Message.ShowOKMessage(
                    BRIVIMEX.ES.EPDM.Properties.Resources.APP_002,
                    BRIVIMEX.ES.EPDM.Properties.Resources.MSG_023);
                return false;
            }

            return true;
        }
        
    
    }


    public class VariableInfo
    {
        private string variableName;
        private int variableType;
        private bool isReadOnly;
        private bool isMultiLine;
        private bool isExist;

        /// <summary>
        /// Only the name and type are copied from the vault variable; the three flags stay false
        /// until they are set through their properties.
        /// </summary>
        public VariableInfo(IEdmVariable5 epVar)
        {
            this.variableName = epVar.Name;
            this.variableType = (int)epVar.VariableType;
        }

        public string VariableName
        {
            get
            {
                return this.variableName;
            }
            set
            {
                this.variableName = value;
            }
        }
        public int VariableType
        {
            get
            {
                return this.variableType;
            }
            set
            {
                this.variableType = value;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return this.isReadOnly;
            }
            set
            {
                this.isReadOnly = value;
            }
        }
        public bool IsMultiLine
        {
            get
            {
                return this.isMultiLine;
            }
            set
            {
                this.isMultiLine = value;
            }
        }
        public bool IsExist
        {
            get
            {
                return this.isExist;
            }
            set
            {
                this.isExist = value;
            }
        }
    }
}
