/*
 * Wraps one SolidWorks COM application object so callers can attach to it or start it, then open,
 * activate, zoom, save, rebuild and close documents by file path. A constructor or func_StartSw
 * fills the shared swApp field, sets _ExistApp and records the frame size in _orgWindowSize. Every
 * document method then works through swApp and finds documents by path with GetOpenDocumentByName,
 * or through ActiveDoc. Most methods swallow exceptions and report failure as false, so a null
 * swApp shows up as a false result rather than a throw. func_EndSw and the finalizer release the
 * COM reference and null the field, after which func_StartSw can attach again.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;


namespace TemplateDesign.Common
{
    /// <summary>
    /// SolidWorksオブジェクト操作クラス
    /// </summary>
    public partial class Cls_Sw
    {
        #region "定数定義"
        /// <summary>
        /// SolidWorksオブジェクト名
        /// </summary>
        public const string SWAPP_OBJECTNAME = "SldWorks.Application";
        #endregion

        #region "プロパティ"
        /// <summary>
        /// SolidWorksアプリケーション設定
        /// </summary>
        private SldWorks swApp = null;

        /// <summary>
        /// Exposes the field as object; the setter uses a direct cast, so assigning anything that
        /// is not a SldWorks throws InvalidCastException, while null is accepted, and _ExistApp is
        /// not updated either way.
        /// </summary>
        public object _swApp
        {
            set { swApp = ( SldWorks )value; }
            get { return swApp; }
        }

        /// <summary>
        /// SolidWorksが起動してるかどうかのフラグ
        /// </summary>
        public bool _ExistApp { get; set; }

        /// <summary>
        /// 立ち上げ前のSolidWorksウィンドウサイズ
        /// </summary>
        public int[] _orgWindowSize { get; set; }
        #endregion

        #region "コンストラクタ/デストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Cls_Sw()
        {
            // Defaults come first so that a failed attach leaves swApp null, _ExistApp false and a
            // zeroed two-element size array.
            this.swApp = null;
            this._ExistApp = false;
            this._orgWindowSize= new int[2];

            // Attach order is the value of SwUtil.SldApp when it is not null, otherwise the
            // instance registered under the ProgID; GetActiveObject throws when nothing is
            // registered, which jumps to the catch.
            try
            {
                // 起動中のSolidWorks取得(GetObjectでは起動していない場合にはコケる)
                this.swApp = SwUtil.SldApp ?? (SldWorks)Marshal.GetActiveObject(SWAPP_OBJECTNAME);
                // The explicit throw sends a null result down the same fallback path as a failed
                // lookup.
                if(this.swApp==null) {
                    throw new Exception();
                }
                this._ExistApp = true;
                // The size is stored as {width, height} from the frame, so a 1920 by 1080 frame
                // gives {1920, 1080}.
                this._orgWindowSize = new int[] { (int)this.swApp.FrameWidth , (int)this.swApp.FrameHeight };
            }
            catch
            {
                Application.DoEvents();
                // SldWorks.exeが起動してるか確認
                Process[] processes = Process.GetProcessesByName("SLDWORKS");

                // A running SLDWORKS process is reached by creating the COM class from its fixed
                // CLSID; an exception from this call is not caught here and propagates to the
                // caller.
                if ((processes != null) && (processes.Count() > 0))
                {
                    this.swApp = (SldWorks)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0A5BC87B-FDBF-4A0B-BC8A-DE1271220E81")));
                    this._ExistApp = true;
                    this._orgWindowSize = new int[] { (int)this.swApp.FrameWidth , (int)this.swApp.FrameHeight };
                }
                else
                {
                    // With no SLDWORKS process this constructor stays detached and does not start
                    // a new instance.
                    this.swApp = null;
                    this._ExistApp = false;
                }
                processes = null;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="newFlg">起動してなかったら新規作成するかどうかのフラグ</param>
        public Cls_Sw(bool newFlg)
        {
            // Unlike the parameterless constructor, this one skips SwUtil.SldApp and the process
            // check: it only asks for the registered running object, then optionally starts an
            // instance by ProgID.
            this.swApp = null;
            this._ExistApp = false;
            this._orgWindowSize = new int[2];

            try
            {
                // 起動中のSolidWorks取得(GetObjectでは起動していない場合にはコケる)
                this.swApp = (SldWorks)Marshal.GetActiveObject(SWAPP_OBJECTNAME);
                if (this.swApp == null)
                {
                    throw new Exception();
                }
                this._ExistApp = true;
                this._orgWindowSize = new int[] { (int)this.swApp.FrameWidth , (int)this.swApp.FrameHeight };
            }
            catch
            {
                this.swApp = null;
                this._ExistApp = false;
            }

            // Reached both when the lookup threw and when it returned null; with newFlg false the
            // object simply stays detached.
            if (!_ExistApp)
            {
                if (newFlg)
                {
                    try
                    {
                        // 新規起動
                        this.swApp = (SldWorks)Activator.CreateInstance(Type.GetTypeFromProgID(SWAPP_OBJECTNAME));
                        this._ExistApp = true;
                        this._orgWindowSize = new int[] { (int)this.swApp.FrameWidth , (int)this.swApp.FrameHeight };
                    }
                    catch
                    {
                        // If creation succeeded but reading the frame size threw, swApp keeps the
                        // new object while _ExistApp is false.
                        this._ExistApp = false;
                    }
                }
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~Cls_Sw()
        {
            // The IsComObject check skips the release when func_EndSw has already nulled the
            // field, so the reference is released at most once per attach.
            if (this.swApp != null && Marshal.IsComObject(this.swApp))
            {
                Marshal.ReleaseComObject(this.swApp);
                this.swApp = null;
            }
        }
        #endregion

        #region "SolidWorks基本処理"
        /// <summary>
        /// SldWorksオブジェクト起動処理
        /// </summary>
        /// <param name="newFlg">起動してなかったら新規作成するかどうかのフラグ</param>
        /// <returns>起動状態</returns>
        public bool func_StartSw(bool newFlg)
        {
            // When swApp is already set nothing is looked up and the current _ExistApp is
            // returned, so reattaching needs swApp to be null, as func_EndSw leaves it.
            if (this.swApp == null)
            {
                try
                {
                    // 起動状態の確認
                    this.swApp = (SldWorks)Marshal.GetActiveObject(SWAPP_OBJECTNAME);
                    this._ExistApp = true;
                    this._orgWindowSize = new int[] { (int)this.swApp.FrameWidth , (int)this.swApp.FrameHeight };
                }
                catch
                {
                    Application.DoEvents();
                    // SldWorks.exeが起動してるか確認
                    Process[] processes = Process.GetProcessesByName("SLDWORKS");

                    // Same fallback as the parameterless constructor: a running process is reached
                    // through the fixed CLSID, and an exception here propagates out of the method.
                    if ((processes != null) && (processes.Count() > 0))
                    {
                        this.swApp = (SldWorks)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0A5BC87B-FDBF-4A0B-BC8A-DE1271220E81")));
                        this._ExistApp = true;
                        this._orgWindowSize = new int[] { (int)this.swApp.FrameWidth , (int)this.swApp.FrameHeight };
                    }
                    else
                    {
                        this.swApp = null;
                        this._ExistApp = false;
                    }
                    processes = null;
                }

                // 起動してなかったら新規作成フラグを確認
                if (!_ExistApp)
                {
                    // The newFlg fallback uses the same CLSID as the process branch, not the
                    // ProgID used by the bool constructor.
                    if (newFlg)
                    {
                        try
                        {
                            // 新規起動
                            this.swApp = (SldWorks)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0A5BC87B-FDBF-4A0B-BC8A-DE1271220E81")));
                            this._ExistApp = true;
                            this._orgWindowSize = new int[] { (int)this.swApp.FrameWidth , (int)this.swApp.FrameHeight };
                        }
                        catch
                        {
                            this._ExistApp = false;
                        }
                    }
                }
            }
            // The result is _ExistApp rather than swApp != null; the two can differ when a
            // frame-size read throws after creation.
            return this._ExistApp;
        }

        /// <summary>
        /// SldWorksオブジェクト終了処理
        /// </summary>
        public void func_EndSw()
        {
            try
            {
                // With a null swApp this call throws and the exception is swallowed, leaving
                // _ExistApp unchanged; the finally still releases any held reference.
                this.swApp.ExitApp();
                this._ExistApp = false;
            }
            catch
            {
            }
            finally
            {
                if (this.swApp != null && Marshal.IsComObject(this.swApp))
                {
                    Marshal.ReleaseComObject(this.swApp);
                    this.swApp = null;
                }
            }
        }

        /// <summary>
        /// SolidWorksオブジェクト可視化処理
        /// </summary>
        /// <param name="visibleFlg">可視化状態</param>
        public void func_VisibleSw(bool visibleFlg)
        {
            try
            {
                // Both flags take the same value; any COM error is ignored, so on a detached
                // object the call silently does nothing.
                this.swApp.UserControl = visibleFlg;
                this.swApp.Visible = visibleFlg;
            }
            catch
            {
            }
        }

        /// <summary>
        /// SWのスピードアップ状態変更処理
        /// </summary>
        /// <param name="flg">スピードアップ状態</param>
        public void func_SetSpeedupStatus(bool flg)
        {
            try
            {
                // The flag stays set on the application until this method is called again with the
                // opposite value; errors are ignored.
                this.swApp.CommandInProgress = flg;
            }
            catch { }
        }

        /// <summary>
        /// ビューのフィット処理
        /// </summary>
        /// <returns>処理状態</returns>
        public bool func_ViewFit()
        {
            bool retB = true;

            try
            {
                // Works on ActiveDoc rather than a path, so the result depends on which document
                // was last activated, for example by func_OpenDoc.
                ModelDoc2 swModel = swApp.ActiveDoc;
                if (swModel != null)
                {
                    swModel.ViewZoomtofit2();
                }
                else
                {
                    // No active document is turned into a false result through the catch.
                    throw new Exception();
                }
            }
            catch
            {
                retB = false;
            }

            return retB;
        }

        /// <summary>
        /// ドキュメントを開く処理
        /// </summary>
        /// <param name="filePath">開くファイルパス</param>
        /// <param name="configName">開くコンフィグ名</param>
        /// <returns>処理状態</returns>
        public bool func_OpenDoc(string filePath , string configName)
        {
            bool retB = true;
            ModelDoc2 swModel = null;

            try
            {
                DocumentSpecification swDocSpec = ( DocumentSpecification )swApp.GetOpenDocSpec(filePath);
                // Silent suppresses dialogs, and both lightweight settings are cleared so the
                // model loads fully.
                swDocSpec.Silent = true;
                swDocSpec.UseLightWeightDefault = false;
                swDocSpec.LightWeight = false;
                // Only the exact empty string skips the assignment, which keeps the document's
                // default configuration; null is passed on to ConfigurationName.
                if (configName != "")
                {
                    swDocSpec.ConfigurationName = configName;
                }
                swModel = swApp.OpenDoc7(swDocSpec);

                if (swModel != null)
                {
                    int iWarnings = 0;
                    // Activation makes the opened file the active document without a rebuild,
                    // which func_ViewFit relies on; iWarnings is discarded.
                    swApp.ActivateDoc3(filePath , false , ( int )swRebuildOnActivation_e.swDontRebuildActiveDoc , ref iWarnings);
                    // Assemblies also have their remaining lightweight components resolved.
                    if (swModel.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                    {
                        ( ( AssemblyDoc )swModel ).ResolveAllLightweight();
                    }
                }

                swDocSpec = null;
            }
            catch
            {
                swModel = null;
            }
            
            // Success means only that OpenDoc7 returned a model; activation and resolve results
            // are not checked.
            if (swModel == null)
            {
                retB = false;
            }

            return retB;
        }

        /// <summary>
        /// ドキュメントを開く処理(モデル返却)
        /// </summary>
        /// <param name="filePath">開くファイルパス</param>
        /// <param name="configuration">開くコンフィグ</param>
        /// <param name="visible">Visibleかどうかのフラグ</param>
        /// <returns>Swモデル</returns>
        public ModelDoc2 func_OpenDoc(string filePath , string configuration , bool visible)
        {
            // The document type is derived from the path and used both for the open call and for
            // the per-type visibility switch.
            swDocumentTypes_e docType = this.GetDocumentType(filePath);

            // Open options 
            int errors = 0;
            int warnings = 0;
            try
            {
                // Hiding applies only when visible is false, and the finally then sets visibility
                // back to true for that type even if OpenDoc6 throws.
                if (!visible)
                {
                    swApp.DocumentVisible(visible , ( int )docType);
                }
                // Errors and warnings are discarded and there is no catch, so exceptions reach the
                // caller, who must check the returned model.
                return swApp.OpenDoc6(filePath, ( int )docType, ( int )swOpenDocOptions_e.swOpenDocOptions_Silent, configuration, ref errors, ref warnings);
            }
            finally
            {
                if (!visible)
                {
                    swApp.DocumentVisible(!visible , ( int )docType);
                }
            }
        }

        /// <summary>
        /// ドキュメントを閉じる処理
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="saveFlg">保存するかどうかのフラグ</param>
        /// <returns>処理状態</returns>
        public bool func_CloseDoc(string filePath, bool saveFlg)
        {
            bool retB = true;

            try
            {
                // The path must match the name under which the document is open; an unknown path
                // throws into the catch and gives false.
                ModelDoc2 swModel = this.swApp.GetOpenDocumentByName(filePath);
                if(swModel != null)
                {
                    if (saveFlg)
                    {
                        int errors = 0;
                        int warnings = 0;
                        // The save result is ignored, so the document is closed even when the save
                        // reports errors.
                        swModel.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref errors, ref warnings);
                    }
                    swApp.CloseDoc(filePath);
                }
                else
                {
                    throw new Exception();
                }
                swModel = null;
            }
            catch
            {
                retB = false;
            }
            return retB;
        }

        /// <summary>
        /// ドキュメント保存処理
        /// </summary>
        /// <param name="orgFilePath">保存するファイルパス</param>
        /// <param name="newFilePath">ファイルパス(空欄の場合は別名保存ではなく保存)</param>
        /// <returns>保存状態</returns>
        public bool func_SaveDoc(string orgFilePath, string newFilePath)
        {
            bool retB = true;

            try
            {
                ModelDoc2 swModel = this.swApp.GetOpenDocumentByName(orgFilePath);
                if (swModel != null)
                {
                    int errors = 0;
                    int warnings = 0;
                    // A null or empty newFilePath saves in place with Save3; otherwise
                    // Extension.SaveAs writes to newFilePath in the current version format, and
                    // either call's bool is returned directly.
                    if (String.IsNullOrEmpty(newFilePath))
                    {
                        retB = swModel.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref errors, ref warnings);
                    }
                    else
                    {
                        retB = swModel.Extension.SaveAs(newFilePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref errors, ref warnings);
                    }
                }
                else
                {
                    throw new Exception();
                }
                swModel = null;
            }
            catch
            {
                retB = false;
            }

            return retB;
        }

        /// <summary>
        /// SWのモデル全再構築処理
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="topOnly">トップのみ再構築フラグ</param>
        /// <returns>処理状態</returns>
        public bool func_RebuildModel(string filePath, bool topOnly)
        {
            bool retB = true;

            try
            {
                // Unlike func_SaveDoc, a path that is not open is not an error here: retB stays
                // true.
                ModelDoc2 swModel = this.swApp.GetOpenDocumentByName(filePath);
                if(swModel != null)
                {
                    // topOnly true rebuilds only the top-level model; false rebuilds every level.
                    retB = swModel.ForceRebuild3(topOnly);
                }
                swModel = null;
            }
            catch
            {
                retB = false;
            }

            return retB;
        }

        /// <summary>
        /// SWのモデル再構築処理
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>処理状態</returns>
        public bool func_RebuildModel(string filePath)
        {
            bool retB = true;

            try
            {
                ModelDoc2 swModel = this.swApp.GetOpenDocumentByName(filePath);
                if(swModel != null)
                {
                    // EditRebuild3 rebuilds only what needs it, unlike the forced rebuild above; a
                    // path that is not open also returns true here.
                    retB = swModel.EditRebuild3();
                }
                swModel = null;
            }
            catch
            {
                retB = false;
            }

            return retB;
        }
        #endregion
    }
}
