/*
 * Registers the add-in with SolidWorks through the COM registration hooks. At connect time it
 * opens a log file and validates the license, and only if licensed does it build menus and a
 * toolbar, one top-level menu per document type. Each tool appears only when its registry display
 * flag is on and the license allows it. Tool items name a public method of this class to run and a
 * MenuControl_* method that SolidWorks polls to decide whether the item is enabled. Command
 * methods show a usage-agreement dialog and then start a tool; the shared runningFunction flag is
 * set while most tools run and cleared on return or in that tool's CommandFinished handler, and
 * every MenuControl_* method reports OFF while it is set, so a second tool cannot be started.
 * Document event handlers are tracked in a Hashtable keyed by document, and DisconnectFromSW
 * removes menus, events and COM references in turn.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using System.Resources;
using System.Reflection;
using System.IO;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using SolidWorksTools;
using SolidWorksTools.File;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT
{
	/// <summary>
	/// アドインのメインクラスです。
	/// </summary>
	[Guid("5933098D-6B47-4105-9AE5-FA3C06EAEA8A")]
	[ComVisible(true)]
	[SwAddin(
        //アドインの説明
		Description = "",
        //アドインの名前
		Title = "",
        //SOLIDWORKS起動時にロードを行う
		LoadAtStartup = true
	)]
	public partial class SwAddin : ISwAddin
	{

		#region 定数

		/// <summary>
		/// レジストリのキー名
		/// </summary>
		public const string REG_KEY_NAME = @"Software\BRIVIMEX\SWAT";
		/// <summary>
		/// レジストリの設定のサブキー名
		/// </summary>
		public const string SUB_KEY_SET = @"Settings";
		/// <summary>
		/// レジストリの使用承諾のサブキー名
		/// </summary>
		public const string SUB_KEY_AGREE = @"Agreements";
		/// <summary>
		/// レジストリのメインメニューのサブキー名
		/// </summary>
		public const string SUB_KEY_DISPSET = @"DisplaySettings";
		/// <summary>
		/// レジストリのメインメニューのサブキー名
		/// </summary>
		public const string SUB_KEY_DISPAGREE = @"DisplayAgreements";
		/// <summary>
		/// レジストリのライセンスのサブキー名
		/// </summary>
		public const string SUB_KEY_LICENSE = @"License";
		/// <summary>
		/// レジストリのデータ名
		/// </summary>
		public const string REG_NAME_VER = @"Version";
		/// <summary>
		/// レジストリのデータ名
		/// </summary>
		public const string REG_NAME_APP = @"Application";
		/// <summary>
		/// レジストリのデータ名
		/// </summary>
		public const string REG_NAME_SHOW_INFO = @"ShowInformation";
		/// <summary>
		/// PDM Works Enterprise 2007のレジストリキー名
		/// </summary>
		public const string REG_KEY_NAME_PDM0708 = @"Software\SolidWorks\Applications\PDMWorks Enterprise";
		/// <summary>
		/// SOLIDWORKS PDM Enterprise 2009のレジストリキー名
		/// </summary>
		public const string REG_KEY_NAME_PDM09 = @"Software\SolidWorks\Applications\SolidWorks PDM Enterprise";
		/// <summary>
		/// CheckInSearch設定ファイル名
		/// </summary>
		public const string CHECKIN_SEARCH_INI_FILE = "CheckInSearch.ini";
		/// <summary>
		/// ツールバーのメニューパレットID
		/// </summary>
		private const int TOOLBAR_PALETTE_ID = 1;
		/// <summary>
		/// ツールバーを表示するドキュメントの種類（すべて）
		/// </summary>
		private const int TOOLBAR_DOC_TYPES = 15;

		#endregion

		#region その他クラスからも使用する変数

		/// <summary>
		/// 形状干渉一覧のアイコンファイル
		/// </summary>
		public static string TPI_MediIcon = String.Empty;

		/// <summary>
		/// 重心位置スケッチ作成のアイコンファイル
		/// </summary>
		public static string TPI_CgpIcon = String.Empty;

		/// <summary>
		/// 参照スケッチフィレット抽出のアイコンファイル
		/// </summary>
		public static string TPI_FilletIcon = String.Empty;

		/// <summary>
		/// 線属性一括変換のアイコンファイル
		/// </summary>
		public static string TPI_LineIcon = String.Empty;

		/// <summary>
		/// チェイン寸法挿入のアイコンファイル
		/// </summary>
		public static string TPI_IcdIcon = String.Empty;

		/// <summary>
		/// 選択平面の中心線作成のアイコンファイル
		/// </summary>
		public static string TPI_CpclIcon = String.Empty;

		/// <summary>
		/// 角度二等分線作成のアイコンファイル
		/// </summary>
		public static string TPI_CbIcon = String.Empty;

		/// <summary>
		/// 方形穴作成のアイコンファイル
		/// </summary>
		public static string TPI_CshclIcon = String.Empty;

        /// <summary>
        /// 一括ラベル情報
        /// </summary>
        public BulkEditLabel.BulkEditLabelInfo LabelInfo { get; private set; }

		/// <summary>
		/// SOLIDWORKSアプリケーション
		/// </summary>
		public SldWorks SwApp
		{
			// Returns the application object stored by ConnectToSW; it is null before connection
			// and again after DisconnectFromSW clears the field.
			get { return swApp; }
		}

		/// <summary>
		/// コマンドマネージャ
		/// </summary>
		public CommandManager CmdMgr
		{
			// Returns the command manager, which ConnectToSW obtains only after the license check
			// passes; it stays null when the add-in refuses to load for lack of a license.
			get { return swCmdMgr; }
		}
		#endregion

		/// <summary>
		/// Application object cast from the ThisSW argument of ConnectToSW. Every menu call, every
		/// command and every enable callback goes through it, and DisconnectFromSW releases it with
		/// Marshal.ReleaseComObject before setting it to null.
		/// </summary>
		SldWorks swApp;
		/// <summary>
		/// Command manager for this add-in's cookie, released together with swApp in
		/// DisconnectFromSW after RemoveCommandMgr has used it.
		/// </summary>
		CommandManager swCmdMgr;

		/// <summary>
		/// Cookie that SolidWorks passes to ConnectToSW. Every AddMenuItem3, AddToolbar4 and
		/// AddToolbarCommand2 call passes it, so SolidWorks routes the named callbacks back to the
		/// object registered with SetAddinCallbackInfo.
		/// </summary>
		int addinID;
		/// <summary>
		/// Receives the result of every AddToolbar4 call in AddCommandMgr and is overwritten by
		/// each enabled tool block in turn; RemoveCommandMgr passes the final stored value to
		/// RemoveToolbar2, and it keeps its default of 0 if no tool block ran.
		/// </summary>
		int toolbarID;
		/// <summary>
		/// Document that was active when a task-pane tool started. The matching finished handler
		/// restores task-pane visibility on this same document, even if the user has switched
		/// documents in the meantime.
		/// </summary>
		ModelDoc2 swDoc2;
		/// <summary>
		/// Task-pane visibility captured before a task-pane tool forces the pane open; finished
		/// handlers hide the pane again only when this is false. All task-pane tools share this
		/// single field, together with swDoc2.
		/// </summary>
		bool visibleTaskPanel;

		/// <summary>
		/// 各コマンドのオブジェクト
		/// </summary>
		BRIVIMEX.ES.SWAT.Convert2Dto3D.Convert2Dto3D cnv;
		/// <summary>
		/// Each of these fields holds the tool instance between its Run call and its
		/// CommandFinished handler, so the handler can unsubscribe through the same reference,
		/// dispose it where the tool supports that, and set the field back to null.
		/// </summary>
		BRIVIMEX.ES.SWAT.DesignTableEditSupport.DesignTableEditSupport des;
		BRIVIMEX.ES.SWAT.ConditionalSuppress.ConditionalSuppress cs;
		BRIVIMEX.ES.SWAT.ToleranceSet.ToleranceSet ts;
		BRIVIMEX.ES.SWAT.LineAttributeConvert.LineAttributeConvert lac;
		BRIVIMEX.ES.SWAT.SketchInvoluteCurve.SketchInvoluteCurve sic;
		BRIVIMEX.ES.SWAT.Sketch3DPoint.Sketch3DPoint sp;
		BRIVIMEX.ES.SWAT.SketchFillet.SketchFillet sf;
		BRIVIMEX.ES.SWAT.ExtractOutline.ExtractOutline eo;
		BRIVIMEX.ES.SWAT.RegistFeatureName.RegistFeatureName rfn;
		BRIVIMEX.ES.SWAT.InsertCheinDim.InsertCheinDim icd;
		BRIVIMEX.ES.SWAT.EditHoleDimText.EditHoleDimText ehdt;
		BRIVIMEX.ES.SWAT.RegistBomProperty.RegistBomProperty rbp;
		BRIVIMEX.ES.SWAT.DispDirection.DispDirection ddt;
		BRIVIMEX.ES.SWAT.CheckLoadFile.CheckLoadFile clf;
		BRIVIMEX.ES.SWAT.RegistMaterial.RegistMaterial rm;
		BRIVIMEX.ES.SWAT.CreateConquheel.CreateConquheel ccq;
		BRIVIMEX.ES.SWAT.PastePicture.PastePicture ppic;
		BRIVIMEX.ES.SWAT.CreateHoleTable.CreateHoleTable chtb;
		BRIVIMEX.ES.SWAT.CreateHeightMap.CreateHeightMap cmap;
		BRIVIMEX.ES.SWAT.CreateGravityPoint.CreateGravityPoint cgp;
		BRIVIMEX.ES.SWAT.ReplaceModel.ReplaceModel repmo;
		BRIVIMEX.ES.SWAT.CreatePlaneCenterline.CreatePlaneCenterline cpcl;
		BRIVIMEX.ES.SWAT.BatSimulation.BatSimulation bats;
		BRIVIMEX.ES.SWAT.MeasureDistance.MeasureDistance medi;
		BRIVIMEX.ES.SWAT.EditSimResultFolder.EditSimResultFolder esrf;
		BRIVIMEX.ES.SWAT.CaptureImage.CaptureImage capi;
		/// <summary>
		/// Assigned and cleared again within BulkEditLabel itself, because that tool runs to
		/// completion inside Run and has no finished handler.
		/// </summary>
		BRIVIMEX.ES.SWAT.BulkEditLabel.BulkEditLabel bel;
		BRIVIMEX.ES.SWAT.CreateSquareHoleCL.CreateSquareHoleCL cshcl;
		BRIVIMEX.ES.SWAT.ShowFileVersion.ShowFileVersion sfv;
		/// <summary>
		/// Also assigned by DisconnectFromSW when the automatic search runs at shutdown, with
		/// cis_CommandFinished as its handler in both cases.
		/// </summary>
		BRIVIMEX.ES.SWAT.CheckInSearch.CheckInSearch cis;
		BRIVIMEX.ES.SWAT.AssemblyFileArrangement.AssemblyFileArrangement afat;
		BRIVIMEX.ES.SWAT.CreateBisector.CreateBisector cb;
		BRIVIMEX.ES.SWAT.SuitableDXF.SuitableDXF sdxf;

		/// <summary>
		/// Run on these tools returns a bool; when it returns false the command method clears
		/// runningFunction itself, otherwise the finished handler does it later.
		/// </summary>
		BRIVIMEX.ES.SWAT.GetBodyInfo.GetBodyInfo gbi;
		BRIVIMEX.ES.SWAT.EditAssemblyTree.EditAssemblyTree eat;
		BRIVIMEX.ES.SWAT.MeasureClosestDist.MeasureClosestDist mcd;
		BRIVIMEX.ES.SWAT.PDMWGPropertyEdit.PDMWGPropertyEdit pwgpe;
		BRIVIMEX.ES.SWAT.OpenAssemblyEx.OpenAssemblyEx oae;
		BRIVIMEX.ES.SWAT.RenameFiles.RenameFiles rfs;
		BRIVIMEX.ES.SWAT.HoleColoring.HoleColoring hci;
		BRIVIMEX.ES.SWAT.InsertFixedPhrase.InsertFixedPhrase ifp;

		/// <summary>
		/// Maps each ModelDoc2 that has event handlers attached to its DocumentEventHandler.
		/// ConnectToSW creates it before AttachEventHandlers reads it, and the Contains checks keep
		/// any document from getting two handlers.
		/// </summary>
		Hashtable openDocs = null;
		/// <summary>
		/// Holds the same application object as swApp, assigned in ConnectToSW just before
		/// AttachEventHandlers is called.
		/// </summary>
		SldWorks SwEventPtr = null;

		/// <summary>
		/// フィーチャ編集フラグ
		/// </summary>
		public bool FeatureEditFlg = false;

		/// <summary>
		/// 再構築フラグ
		/// </summary>
		public bool RegenFlg = false;

		/// <summary>
		/// 起動中フラグ
		/// </summary>
		private bool runningFunction = false;

		/// <summary>
		/// ライセンスチェックオブジェクト
		/// </summary>
		private LicenseChecker license;

		#region SolidWorks Registration
		/// <summary>
		/// Runs when the assembly is registered for COM. It copies the localized title and
		/// description from resources into the SwAddinAttribute instance, then writes them under
		/// HKLM SOFTWARE\SolidWorks\Addins\{guid}, with the key's default value set to 0. It also
		/// writes the LoadAtStartup flag as a DWORD under HKCU
		/// Software\SolidWorks\AddInsStartup\{guid}. The empty Title and Description in the
		/// attribute declaration are therefore never what ends up in the registry.
		/// </summary>
		[ComRegisterFunction()]
		public static void RegisterFunction(Type t)
		{

			#region Get Custom Attribute: SwAddinAttribute

			// The class carries an SwAddinAttribute, so the loop finds it and SWattr is set before
			// the SetValue calls below dereference it.
			SwAddinAttribute SWattr = null;
			foreach (Attribute attr in typeof(SwAddin).GetCustomAttributes(false))
			{
				if (attr is SwAddinAttribute)
				{
					SWattr = attr as SwAddinAttribute;
					// GetCustomAttributes builds fresh attribute instances on every call, so
					// assigning these properties changes only this local copy, and that copy is
					// what gets written below.
					SWattr.Description = Properties.Resources.Description;
					SWattr.Title = Properties.Resources.Title;
					break;
				}
			}

			#endregion

			//SolidWorksアドインの登録 32Bit

			RegistryKey hklm = Registry.LocalMachine;

			// Startup state lives under the current user, while the add-in key itself lives under
			// the local machine, so registration needs write access to both hives.
			RegistryKey hkcu = Registry.CurrentUser;

			// Guid.ToString() gives the hyphenated form without braces, so the braces are added
			// here to form the key name SolidWorks expects.
			string keyname = "SOFTWARE\\SolidWorks\\Addins\\{" + t.GUID.ToString() + "}";

			// CreateSubKey opens the key if it already exists, so registering again overwrites the
			// values instead of failing.
			RegistryKey addinkey = hklm.CreateSubKey(keyname);

			// A null name sets the key's default (unnamed) value, here to 0.
			addinkey.SetValue(null, 0);

			addinkey.SetValue("Description", SWattr.Description);

			addinkey.SetValue("Title", SWattr.Title);

			//アドイン起動時のロード設定

			keyname = "Software\\SolidWorks\\AddInsStartup\\{" + t.GUID.ToString() + "}";

			// The per-user startup key controls whether SolidWorks loads the add-in when it
			// starts.
			RegistryKey addinStartupkey = hkcu.CreateSubKey(keyname);

			// Convert.ToInt32(true) gives 1 and false gives 0; the attribute declares
			// LoadAtStartup = true, so 1 is written.
			addinStartupkey.SetValue(null, Convert.ToInt32(SWattr.LoadAtStartup), RegistryValueKind.DWord);

		}

		/// <summary>
		/// Runs when the assembly is unregistered from COM and deletes the same two keys that
		/// RegisterFunction created.
		/// </summary>
		[ComUnregisterFunction()]
		public static void UnregisterFunction(Type t)
		{

			RegistryKey hklm = Registry.LocalMachine;

			RegistryKey hkcu = Registry.CurrentUser;

			string keyname = "SOFTWARE\\SolidWorks\\Addins\\{" + t.GUID.ToString() + "}";

			// DeleteSubKey with a single argument throws ArgumentException when the key is absent,
			// so unregistering a second time fails at this line before the HKCU key is reached.
			hklm.DeleteSubKey(keyname);

			keyname = "Software\\SolidWorks\\AddInsStartup\\{" + t.GUID.ToString() + "}";

			// Deletes the per-user startup key only for the user running the unregistration.
			hkcu.DeleteSubKey(keyname);

		}


		#endregion

		#region ISwAddin Implementation

		/// <summary>
		/// Kept empty; SolidWorks creates the instance first and then calls ConnectToSW, where all
		/// setup happens.
		/// </summary>
		public SwAddin()
		{
		}
		/// <summary>
		/// タイトル
		/// 呼称は修正しないこと
		/// </summary>
		public string Title = "";

		/// <summary>
		/// Called by SolidWorks when the add-in loads. It creates a timestamped log under the
		/// roaming application-data SWAT folder, stores the application and cookie, registers this
		/// object for callbacks and applies the configured culture, then validates the license. If
		/// unlicensed it returns false, so SolidWorks treats the load as failed and no menus,
		/// events or label data are set up. Otherwise it builds menus, attaches document events and
		/// loads the bulk-label data, in that order.
		/// </summary>
		public bool ConnectToSW(object ThisSW, int cookie)
		{
			//ログ行数クリア
			Utility.LogLineNo = 1;
			//ログファイル出力先のパスを生成
			string tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData,
						  Environment.SpecialFolderOption.DoNotVerify), "SWAT");

			//ログファイル出力先フォルダがない場合
			if (!Directory.Exists(tempPath))
			{
				//フォルダを生成する。
				Directory.CreateDirectory(tempPath);
			}
			//ログファイル出力先フォルダを設定
			Utility.LogFilePath = Path.Combine(tempPath, string.Format("swat_log_{0}.log", DateTime.Now.ToString("yyyyMMddhhmmss")));

			// The folder was created just above if it was missing; this check guards the
			// debug-marker lookup, and Utility.WriteLogKey keeps its earlier value if the folder
			// is still absent.
			if (Directory.Exists(tempPath))
			{
				// Extra logging is switched on only when brivimexDebug.txt exists in the log
				// folder.
				Utility.WriteLogKey = File.Exists(Path.Combine(tempPath, "brivimexDebug.txt"));
			}

			// First log write; it comes after LogFilePath is set, so it lands in this session's
			// new file.
			Utility.WriteLog("SOLiShieLog：ログファイル出力フォルダ生成");


			//ソリッドワークスオブジェクト取得
			swApp = (SolidWorks.Interop.sldworks.SldWorks)ThisSW;
			//アドイン ID取得
			addinID = cookie;

			Utility.WriteLog("SOLiShieLog：SOLIDWORKSオブジェクト取得");
			// The cookie is logged so that it can be matched against the addinID passed to each
			// menu and toolbar call.
			Utility.WriteLog("SOLiShieLog：アドインID　" + addinID.ToString());

			// Publishes the application object to the shared SwUtility class before any tool can
			// run, so helpers that read SwUtility.SldApp see this session's object.
			SwUtility.SldApp = swApp;

			//Setup Callbacks
			swApp.SetAddinCallbackInfo(0, this, addinID);

			#region Setup the Command Manager
			// Applies the culture from settings before AddCommandMgr reads the localized resource
			// strings used for menu titles, item names and hints.
			CultureSet.SetIniCulture();

			Utility.WriteLog("SOLiShieLog：ライセンス認証開始");
			// The checker gets the application object and the folder holding this add-in's
			// assembly; Validate must run before IsLicensed, IsTrialLicense, IsextraLicense or
			// IsAllow are read.
			license = new LicenseChecker(swApp, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
			license.Validate();

			if (license.IsLicensed)
			{
				// Both branches only log; the decision is made by the early return below.
				Utility.WriteLog("SOLiShieLog：ライセンス認証可");
			}
			else
			{
				Utility.WriteLog("SOLiShieLog：ライセンス認証不可");
			}
			Utility.WriteLog("SOLiShieLog：ライセンス認証終了");

			// Returning here leaves swCmdMgr, openDocs and LabelInfo null and adds no menus, so
			// nothing afterwards depends on a license that was refused.
			if (!license.IsLicensed) { return false; }

			// The command manager is fetched with the same cookie that identifies this add-in's
			// menu and toolbar items.
			swCmdMgr = swApp.GetCommandManager(cookie);

			Utility.WriteLog("SOLiShieLog：AddCommandMg　開始");
			// AddCommandMgr uses license, addinID and swApp, so it must come after validation and
			// after those fields are set.
			AddCommandMgr();

			#endregion

			#region Setup Event Handlers
			//Setup Event Handlers
			SwEventPtr = (SolidWorks.Interop.sldworks.SldWorks)swApp;
			// The map must exist before AttachEventHandlers, because that method calls Contains on
			// it for every open document.
			openDocs = new Hashtable();
			// Handlers are attached after the menus exist, so document events arriving from here
			// on can reach this object.
			AttachEventHandlers();
			Utility.WriteLog("SOLiShieLog：AttachEventHandlers");

            // Reads the stored bulk-label settings once at connect; the Change subscription below
            // keeps this property pointing at the newest settings object afterwards.
            LabelInfo = BRIVIMEX.ES.SWAT.BulkEditLabel.BulkEditLabelInfo.Read();
            LabelInfo.Change += LabelInfoChange;
            Utility.WriteLog("SOLiShieLog：LabelInfo");

            #endregion

			// True tells SolidWorks that loading succeeded, so it keeps the add-in active.
			return true;
		}

        /// <summary>
        /// 一括ラベルの情報が変更されたときのイベントを受け取り、BulkEditLabelInfoを更新する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabelInfoChange(object sender, BulkEditLabel.ChangeEventArgs e)
        {
            // Replaces the whole settings object with the one carried by the event, so the next
            // BulkEditLabel run receives the updated data.
            LabelInfo = e.Info;
        }

		/// <summary>
		/// Called by SolidWorks when the add-in unloads. When the search item is enabled and its
		/// settings file asks for it, the search tool first runs once in automatic mode. After that
		/// the method unsubscribes from label changes, removes menus and the toolbar, detaches all
		/// event handlers, and releases the COM objects. The order matters because RemoveCommandMgr
		/// still needs swApp and swCmdMgr before they are released.
		/// </summary>
		public bool DisconnectFromSW()
		{
            // MenuControl_PDMNone returns 1 only when no tool is running, one of the two PDM
            // registry keys has a Location value, and either no document is active or the active
            // document's type is none. Only then is the automatic search considered.
            if (MenuControl_PDMNone() == 1)
            {
                //CheckInSearch設定ファイル
				string iniPath = new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.CheckInSearch) + "\\" + CHECKIN_SEARCH_INI_FILE;

				//自動検索の設定ファイルがある場合に実行する
				if (File.Exists(iniPath) &&
				  Utility.GetIniFileString("DISP", "DispFlg", iniPath) == "T")
				{

					//同時起動防止フラグ
					runningFunction = true;
					//使用承諾ダイアログの表示
					if (AgreementDisp((int)AppInfo.App_No.App_No46))
					{
						//実行
						cis = new BRIVIMEX.ES.SWAT.CheckInSearch.CheckInSearch((SldWorks)null);
						// The finished handler clears runningFunction, unsubscribes and disposes
						// the instance, just as after a run from the menu; here the tool is
						// constructed without an application object.
						cis.CommandFinished += new BRIVIMEX.ES.SWAT.CheckInSearch.CommandFinishedEventHandler(cis_CommandFinished);
						// The "AUTO" argument selects the shutdown mode of the search tool, as
						// opposed to "MENU" in CheckInSearch.
						cis.Run("AUTO");
					}
					else
					{
						//同時起動防止フラグOFF
						runningFunction = false;
					}
				}

			}


            // Unsubscribes the label handler that ConnectToSW attached, so the settings object no
            // longer holds a reference to this add-in.
            LabelInfo.Change -= LabelInfoChange;
            // Menus are removed by the same Title string that AddCommandMgr built, including the
            // subtitle for trial or extra licenses.
            RemoveCommandMgr();
			// Detaches application events and every per-document handler recorded in openDocs.
			DetachEventHandlers();

			// ReleaseComObject drops this runtime-callable wrapper's reference to the command
			// manager, and then the application, once nothing here uses them any more.
			Marshal.ReleaseComObject(swCmdMgr);
			Marshal.ReleaseComObject(swApp);

			swCmdMgr = null;
			swApp = null;
			//The addin _must_ call GC.Collect() here in order to retrieve all managed code pointers 
			GC.Collect();
			// WaitForPendingFinalizers lets finalizers of collected wrappers run; the second
			// Collect and Wait then reclaims objects that those finalizers released.
			GC.WaitForPendingFinalizers();

			GC.Collect();
			GC.WaitForPendingFinalizers();

			// Reports a successful unload to SolidWorks whatever happened in the automatic search
			// above.
			return true;
		}

		#endregion

		#region UserControl Callbacks

		/// <summary>
		/// Builds the add-in's menu entries. It forms the menu title and extracts each embedded
		/// icon to a file, then reads up to 56 display flags from the registry and adds a top-level
		/// menu under Title for part, assembly, none and drawing contexts. After that it adds menu
		/// items and a toolbar button for each tool whose flag is ON and which the license allows.
		/// It ends with separators, the language item and a version item in every context.
		/// </summary>
		public void AddCommandMgr()
		{
			//メインメニュー表示に使用するアドイン名生成
			Title = BRIVIMEX.ES.SWAT.Properties.Resources.Title;

			//ライセンスの確認
			if (license.IsTrialLicense ||
				license.IsextraLicense)
			{
				// Trial and extra licenses get the subtitle appended; this combined string names
				// every menu, so it must match exactly what RemoveCommandMgr removes.
				Title += BRIVIMEX.ES.SWAT.Properties.Resources.SubTitle;
			}
			
			Assembly thisAssembly;
			// Writes embedded bitmap resources out to files; each call returns the path that menu
			// and toolbar calls need as their image argument.
			BitmapHandler iBmp = new BitmapHandler();

			thisAssembly = Assembly.GetAssembly(this.GetType());

			// iBmp has just been created with new, so this check only decides which log line is
			// written.
			if ((iBmp) == null)
			{
				Utility.WriteLog("SOLiShieLog：AddCommandMg　iBmp is null");
			}
			else
			{
				Utility.WriteLog("SOLiShieLog：AddCommandMg　iBmp is OK");
			}

			//ソースコード格納用
			string consourceCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.Convert2Dto3D.bmp", thisAssembly);

			// Every CreateFileFromResourceBitmap call takes the full manifest resource name, so
			// renaming or moving an icon file changes the name that must be passed here.
			string inlvoleCurveCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SketchInvoluteCurve.bmp", thisAssembly);

			string filletCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SketchFillet.bmp", thisAssembly);
			// Stored in a static field because SketchFillet passes this path to its tool, which
			// receives icon paths as constructor arguments.
			TPI_FilletIcon = filletCode;

			// Each local below holds an icon path for one tool's AddMenuItem3 calls; the variable
			// names do not always match the resource names.
			string goutseiCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateTechnicalDocument.bmp", thisAssembly);
			string projectionCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ToleranceSet.bmp", thisAssembly);
			string gazouCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SearchForReference.bmp", thisAssembly);
			string printCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PrintOut.bmp", thisAssembly);
			string torihiCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.DesignTableEditSupport.bmp", thisAssembly);
			string spointCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.Sketch3DPoint.bmp", thisAssembly);
			string dxfCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SuitableDXF.bmp", thisAssembly);
			string sockuCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SimilarCopy.bmp", thisAssembly);
			string bunkatuCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SubdivConf.bmp", thisAssembly);
			string dataCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.DataPack.bmp", thisAssembly);
			string valueCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.FeatureVariableEdit.bmp", thisAssembly);
			// The PDM property-edit icon is extracted like the others, but none of the menu items
			// added below uses protyPDM.
			string protyPDM = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PropertyEditPDM.bmp", thisAssembly);
			string protyCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PropertyEdit.bmp", thisAssembly);
			// Likewise extracted without being passed to any menu item below.
			string protyEPDM = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.EpdmPropertyEdit.bmp", thisAssembly);
			string dxfOutputCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.DXFFileOutput.bmp", thisAssembly);
			string outnlinCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ExtractOutline.bmp", thisAssembly);
			string matlPorpCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.MaterialPropertyEdit.bmp", thisAssembly);
			string chkInCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.AutoCheckIn.bmp", thisAssembly);
			string condiSupComand = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ConditionalSuppress.bmp", thisAssembly);
			string LineAttributeComand = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.LineAttributeConvert.bmp", thisAssembly);
			// Shared with LineAttributeConvert, which hands this path to its tool's constructor.
			TPI_LineIcon = LineAttributeComand;

			string featrNameCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.RegistFeatureName.bmp", thisAssembly);
			string dimInsertCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.InsertCheinDim.bmp", thisAssembly);
			// Also used by InsertCheinDim as the icon passed to its tool.
			TPI_IcdIcon = dimInsertCode;

			string dimEditCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.EditHoleDimText.bmp", thisAssembly);
			string bomPropCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.RegistBomProperty.bmp", thisAssembly);
			string dspDrtCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.DispDirection.bmp", thisAssembly);
			string loadFileCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CheckLoadFile.bmp", thisAssembly);
			string matlFeatrCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.RegistMaterial.bmp", thisAssembly);
			string conqCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateConquheel.bmp", thisAssembly);
			string paseCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PastePicture.bmp", thisAssembly);
			string hghtMapCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateHeightMap.bmp", thisAssembly);
			string gravityCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateGravityPoint.bmp", thisAssembly);
			// Used by CreateGravityPoint when it constructs its tool.
			TPI_CgpIcon = gravityCode;

			string replaceCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ReplaceModel.bmp", thisAssembly);
			string centerLineCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreatePlaneCenterline.bmp", thisAssembly);
			// Used by CreatePlaneCenterline when it constructs its tool.
			TPI_CpclIcon = centerLineCode;

			string batSimuCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.BatSimulation.bmp", thisAssembly);
			string mesDistCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.MeasureDistance.bmp", thisAssembly);
			// Used by MeasureDistance when it constructs its tool.
			TPI_MediIcon = mesDistCode;

			string simuFldCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.EditSimResultFolder.bmp", thisAssembly);

			string getImgCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CaptureImage.bmp", thisAssembly);

			string bulkEditLabelCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.BulkEditLabel.bmp", thisAssembly);
			
			string createSquareHoleCLCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateSquareHoleCL.bmp", thisAssembly);
			// Used by CreateSquareHoleCL when it constructs its tool.
			TPI_CshclIcon = createSquareHoleCLCode;

			// Image strip for the toolbar; each AddToolbarCommand2 call's index argument picks a
			// position in this strip, and every AddToolbar4 call below uses it as its small
			// bitmap.
			string SWATCode = iBmp.CreateFileFromResourceBitmap(
				"BRIVIMEX.ES.SWAT.Icon.SmallIconsList.bmp", thisAssembly);
			// Extracts the large toolbar bitmap to a file; the AddToolbar4 calls below pass null
			// for the large bitmap and use only SWATCode.
			iBmp.CreateFileFromResourceBitmap(
				"BRIVIMEX.ES.SWAT.ToolbarLarge.bmp", thisAssembly);
			// Serves as the icon for both the language-selection item and the version items at the
			// end of this method.
			string LangSetCmpCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.Version.bmp", thisAssembly);

			string displayFileVersion = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ShowFileVersion.bmp", thisAssembly);

			string holeTableCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateHoleTable.bmp", thisAssembly);
			string checkInSearch = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CheckInSearch.bmp", thisAssembly);
			string assemArngComad = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.AssemblyFileArrangement.bmp", thisAssembly);
			string createBisectorCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateBisector.bmp", thisAssembly);
			// Used by CreateBisector when it constructs its tool.
			TPI_CbIcon = createBisectorCode;

			string bodyInfoCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.GetBodyInfo.bmp", thisAssembly);
			string assemTreeCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.EditAssemblyTree.bmp", thisAssembly);
			string mesClosestCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.MeasureClosestDist.bmp", thisAssembly);
			string pdmwgPropertyCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PDMWGPropertyEdit.bmp", thisAssembly);
			string assemblyExCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.OpenAssemblyEx.bmp", thisAssembly);

			string renameCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.RenameFiles.bmp", thisAssembly);

			string holeColorCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.HoleColoring.bmp", thisAssembly);

			// Last per-tool icon; from here the method reads display flags and adds the menus.
			string FixedPhraseCode = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.InsertFixedPhrase.bmp", thisAssembly);

			//登録するメニュー数
			int intProgCnt = 56;
			//表示フラグ取得用
			int[] intSwatDisp = new int[intProgCnt];

			// The display flags below are read from HKCU under the DisplaySettings subkey of
			// REG_KEY_NAME.
			Utility.WriteLog("SOLiShieLog：AddCommandMg　DispMenuReg");

			//表示設定用レジストリキー
			string rsDispRegKey = Path.Combine(SwAddin.REG_KEY_NAME, SwAddin.SUB_KEY_DISPSET);

			// Opened read-only; null when the key does not exist, which selects the defaults
			// branch.
			RegistryKey DispRegKey = Registry.CurrentUser.OpenSubKey(rsDispRegKey, false);
			//表示設定レジストリがある場合
			if (DispRegKey != null)
			{
				// Reads values named Application01 through Application56 into slots 0 to 55; for
				// example i = 7 gives "Application07", stored at intSwatDisp[6]. A missing value
				// reads as 0. The int cast requires each stored value to be a DWORD, since a
				// string value throws InvalidCastException here.
				for (int i = 1; i <= intProgCnt; i++)
				{
					string keyName = SwAddin.REG_NAME_APP + i.ToString("00");
					int keyValue = (int)DispRegKey.GetValue(keyName, 0);

					intSwatDisp[i - 1] = keyValue;

				}
				// The key is closed as soon as all flags are copied into the array.
				DispRegKey.Close();

				Utility.WriteLog("SOLiShieLog：AddCommandMg　DispRegKey.Close");
			}
			else
			{
				//初期値"1"を設定
				for (int i = 1; i <= intProgCnt; i++)
				{
					// With no key at all every slot becomes 1; with the key present, any
					// individual value that is missing reads as 0.
					intSwatDisp[i - 1] = 1;
				}
			}

			//メインメニュー数カウント初期化
			int intMainMenuCnt = 0;

			// The four AddMenu calls create the top-level Title menu for part, assembly,
			// no-document and drawing contexts; each item path below of the form "name@" + Title
			// places the item under that menu.
			Utility.WriteLog("SOLiShieLog：AddCommandMg　ToolBar Start");

			//メニューコマンド追加
			swApp.AddMenu((int)MenuItemType.Part, //Part
			Title,
			(int)MenuItemSupport.BaseSmallMenu); //Base 小メニュー
			// Assembly-context menu, created with the same Title and support mode as the
			// part-context one above.
			swApp.AddMenu((int)MenuItemType.Assy, //Assy
			Title,
			(int)MenuItemSupport.BaseSmallMenu); //Base 小メニュー
			// Menu shown when no document is open.
			swApp.AddMenu((int)MenuItemType.None, //None
			Title,
			(int)MenuItemSupport.BaseSmallMenu); //Base 小メニュー
			// Drawing-context menu.
			swApp.AddMenu((int)MenuItemType.Draw, //Draw
			Title,
			(int)MenuItemSupport.BaseSmallMenu); //Base 小メニュー

			// From here each tool block is gated on two conditions: its display flag, looked up by
			// the (int) value of its ProgNo enum, must equal DispFlg.ON, and license.IsAllow must
			// accept the tool's name.
			Utility.WriteLog("SOLiShieLog：AddCommandMg　ToolBar End");

			//•変換（3次元から2次元への変換）
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo01] == (int)AppInfo.DispFlg.ON && license.IsAllow("Convert2Dto3D"))
			{
				// AddMenuItem3 arguments are the document context, the cookie, the "item@menu"
				// path, position -1 to append, the name of the method to run, the name of the
				// enable method, the hint, and the icon file. SolidWorks finds both methods on
				// this object by name at run time, so renaming Convert2Dto3D or MenuControl_Draw
				// breaks the item without any compile error.
				swApp.AddMenuItem3((int)MenuItemType.Draw,
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName01 + "@" + Title,
				-1,
				"Convert2Dto3D",
				"MenuControl_Draw",
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName01,
				consourceCode);

				// Every enabled tool block repeats this call with the same Title, bitmap, palette
				// ID 1 and document-type mask 15, and toolbarID takes each result.
				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
                        TOOLBAR_PALETTE_ID,
                        TOOLBAR_DOC_TYPES);

				// The third argument is the ToolbarIndex selecting this button's image in
				// SWATCode; the callback and enable names are again resolved by name at run time.
				swApp.AddToolbarCommand2(addinID, toolbarID,
                        (int)AppInfo.ProgNo.ProgNo01,
                        "Convert2Dto3D",
                        "MenuControl_Draw",
                        BRIVIMEX.ES.SWAT.Properties.Resources.ProgName01,
                        BRIVIMEX.ES.SWAT.Properties.Resources.ProgName01);

				// Counts the tool blocks actually added; it is incremented once per enabled tool.
				intMainMenuCnt++;
			}



			//デザインテーブル機能（族テーブルのCADデータへ変換）     
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo02] == (int)AppInfo.DispFlg.ON && license.IsAllow("DesignTableEditSupport"))
			{

				// Offered only in the part context; the Excel-installed check happens later, when
				// the command runs.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName02 + "@" + Title,
				-1,
				"DesignTableEditSupport",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName02, //Hint string
				torihiCode
				);
				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
                  TOOLBAR_PALETTE_ID,
                  TOOLBAR_DOC_TYPES);

				// Part-only, so the toolbar button uses the same MenuControl_Part enable method as
				// the menu item.
				swApp.AddToolbarCommand2(addinID, toolbarID,
				(int)AppInfo.ProgNo.ProgNo02,
				"DesignTableEditSupport",
				"MenuControl_Part",
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName02,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName02);
				intMainMenuCnt++;
			}

			//コンディショナルサプレス
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo03] == (int)AppInfo.DispFlg.ON && license.IsAllow("ConditionalSuppress"))
			{
				// Part context only; ConditionalSuppress runs asynchronously and clears the busy
				// flag in cs_CommandFinished.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
					addinID,
					BRIVIMEX.ES.SWAT.Properties.Resources.ProgName03 + "@" + Title,
					-1,
					"ConditionalSuppress",
					"MenuControl_Part", //CallbackFunction for ShowMenu
					BRIVIMEX.ES.SWAT.Properties.Resources.ProgName03, //Hint string
					condiSupComand
					);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
                  (int)AppInfo.ProgNo.ProgNo03,
				  "ConditionalSuppress",
                  "MenuControl_Part",
                  BRIVIMEX.ES.SWAT.Properties.Resources.ProgName03,
                  BRIVIMEX.ES.SWAT.Properties.Resources.ProgName03);
				intMainMenuCnt++;
			}

			//データパック用途
			if ((intSwatDisp[(int)AppInfo.ProgNo.ProgNo04] == (int)AppInfo.DispFlg.ON) && license.IsAllow("DataPack"))
			{
				// Offered only with no document open, because its enable method MenuControl_None
				// requires ActiveDoc to be null.
				swApp.AddMenuItem3((int)MenuItemType.None, //None
					addinID,
					BRIVIMEX.ES.SWAT.Properties.Resources.ProgName04 + "@" + Title, //
					-1,
					"DataPack",
					"MenuControl_None", //CallbackFunction for ShowMenu
					BRIVIMEX.ES.SWAT.Properties.Resources.ProgName04, //Hint string
					dataCode
					);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
									TOOLBAR_PALETTE_ID,
									TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
                  (int)AppInfo.ProgNo.ProgNo04,
                  "DataPack",
                  "MenuControl_None",
                  BRIVIMEX.ES.SWAT.Properties.Resources.ProgName04,
                  BRIVIMEX.ES.SWAT.Properties.Resources.ProgName04);

				intMainMenuCnt++;
			}

			//DXFファイル出力
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo05] == (int)AppInfo.DispFlg.ON && license.IsAllow("DXFFileOutput"))
			{
				// Drawing context only; the DXF output command runs synchronously inside
				// DXFFileOutput.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName05 + "@" + Title,
				-1,
				"DXFFileOutput",
				"MenuControl_Draw",
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName05,
				dxfOutputCode);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
					(int)AppInfo.ProgNo.ProgNo05,
					"DXFFileOutput",
					"MenuControl_Draw",
					BRIVIMEX.ES.SWAT.Properties.Resources.ProgName05,
					BRIVIMEX.ES.SWAT.Properties.Resources.ProgName05);

				intMainMenuCnt++;

			}

			//形状公差設定
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo06] == (int)AppInfo.DispFlg.ON && license.IsAllow("ToleranceSet"))
			{
				// Part context only; the tolerance tool finishes through ts_CommandFinished.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName06 + "@" + Title,
				-1,
				"ToleranceSet",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName06, //Hint string
				projectionCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
									(int)AppInfo.ProgNo.ProgNo06,
									"ToleranceSet",
                                    "MenuControl_Part",
									BRIVIMEX.ES.SWAT.Properties.Resources.ProgName06,
									BRIVIMEX.ES.SWAT.Properties.Resources.ProgName06);

				intMainMenuCnt++;
			}

			//線属性、文字高さ、文字フォント、文字書式一括
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo07] == (int)AppInfo.DispFlg.ON && license.IsAllow("LineAttributeConvert"))
			{
				// Drawing context; this tool opens the task pane while it runs and restores it
				// afterwards.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName07 + "@" + Title,
				-1,
				"LineAttributeConvert",
				"MenuControl_Draw",
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName07, //Hint string
				LineAttributeComand);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
						(int)AppInfo.ProgNo.ProgNo07,
						"LineAttributeConvert",
                        "MenuControl_Draw",
						BRIVIMEX.ES.SWAT.Properties.Resources.ProgName07,
						BRIVIMEX.ES.SWAT.Properties.Resources.ProgName07);

				intMainMenuCnt++;

			}

			//インボリュート曲線作成スケッチ作成
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo08] == (int)AppInfo.DispFlg.ON && license.IsAllow("SketchInvoluteCurve"))
			{
				// Part context only.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName08 + "@" + Title,
				-1,
				"SketchInvoluteCurve",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName08, //Hint string
				inlvoleCurveCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
				(int)AppInfo.ProgNo.ProgNo08,
				"SketchInvoluteCurve",
				"MenuControl_Part",
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName08,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName08);
				intMainMenuCnt++;
			}

			//3D座標点作成
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo09] == (int)AppInfo.DispFlg.ON && license.IsAllow("Sketch3DPoint"))
			{
				// Part context only; the 3D point tool finishes through sp_CommandFinished.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
					addinID,
					BRIVIMEX.ES.SWAT.Properties.Resources.ProgName09 + "@" + Title,
					-1,
					"Sketch3DPoint",
					"MenuControl_Part", //CallbackFunction for ShowMenu
					BRIVIMEX.ES.SWAT.Properties.Resources.ProgName09, //Hint string
					spointCode
					);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo09,
								"Sketch3DPoint",
                                "MenuControl_Part",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName09,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName09);
				intMainMenuCnt++;
			}

			//紙出力
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo10] == (int)AppInfo.DispFlg.ON && license.IsAllow("PrintOut"))
			{
				// No-document context; the command also requires the Document Manager check in
				// PrintOut to pass.
				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName10 + "@" + Title, //
				-1,
				"PrintOut",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName10, //Hint string
				printCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
														(int)AppInfo.ProgNo.ProgNo10,
														"PrintOut",
                                                        "MenuControl_None",
														BRIVIMEX.ES.SWAT.Properties.Resources.ProgName10,
														BRIVIMEX.ES.SWAT.Properties.Resources.ProgName10);

				intMainMenuCnt++;
			}

			//分割確認
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo11] == (int)AppInfo.DispFlg.ON && license.IsAllow("SubdivConf"))
			{
				// SubdivConf gets a part item and an assembly item, each with its own enable
				// method. A toolbar button accepts a single enable method, so it uses
				// MenuControl_PartAssy, which covers both contexts.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName11 + "@" + Title,
				-1,
				"SubdivConf",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName11, //Hint string
				bunkatuCode
				);
				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName11 + "@" + Title,
				-1,
				"SubdivConf",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName11, //Hint string
				bunkatuCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo11,
								"SubdivConf",
                                "MenuControl_PartAssy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName11,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName11);
				intMainMenuCnt++;
			}

			//プロパティ一括
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo12] == (int)AppInfo.DispFlg.ON && license.IsAllow("PropertyEdit"))
			{
				// PropertyEdit appears in the part, assembly and no-document menus; its toolbar
				// button uses MenuControl_PartAssyNone, which enables it in all three contexts and
				// keeps it disabled for drawings.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName12 + "@" + Title,
				-1,
				"PropertyEdit",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName12, //Hint string
				protyCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName12 + "@" + Title,
				-1,
				"PropertyEdit",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName12, //Hint string
				protyCode
				);

				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName12 + "@" + Title,
				-1,
				"PropertyEdit",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName12, //Hint string
				protyCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
                                (int)AppInfo.ProgNo.ProgNo12,
                                "PropertyEdit", 
                                "MenuControl_PartAssyNone",
                                BRIVIMEX.ES.SWAT.Properties.Resources.ProgName12,
                                BRIVIMEX.ES.SWAT.Properties.Resources.ProgName12);

				intMainMenuCnt++;
			}

			//類似複写
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo14] == (int)AppInfo.DispFlg.ON && license.IsAllow("SimilarCopy"))
			{
				// From here on the display-flag and toolbar index use ProgNo14 while the text
				// comes from ProgName13, so the two numbering sequences no longer match. For
				// example, the technical-document block below pairs ProgNo22 with ProgName19.
				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName13 + "@" + Title,
				-1,
				"SimilarCopy",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName13, //Hint string
				sockuCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo14,
								"SimilarCopy",
                                "MenuControl_Assy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName13,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName13);
				intMainMenuCnt++;
			}

			//参照スケッチフィレット抽出（フィレット抽出）
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo15] == (int)AppInfo.DispFlg.ON && license.IsAllow("SketchFillet"))
			{
				// Assembly and part items, both running SketchFillet; SketchFillet itself refuses
				// to start while FeatureEditFlg is set.
				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName14 + "@" + Title,
				-1,
				"SketchFillet",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName14, //Hint string
				filletCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName14 + "@" + Title,
				-1,
				"SketchFillet",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName14, //Hint string
				filletCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo15,
								"SketchFillet",
                                "MenuControl_PartAssy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName14,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName14);
				intMainMenuCnt++;
			}

			//フィーチャ変数一括
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo16] == (int)AppInfo.DispFlg.ON && license.IsAllow("FeatureVariableEdit"))
			{
				// Part context only; the feature-variable tool runs synchronously.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName15 + "@" + Title,
				-1,
				"FeatureVariableEdit",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName15, //Hint string
				valueCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo16,
								"FeatureVariableEdit",
                                "MenuControl_Part",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName15,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName15);
				intMainMenuCnt++;
			}

			//マテリアル一括
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo17] == (int)AppInfo.DispFlg.ON && license.IsAllow("MaterialPropertyEdit"))
			{
				// Assembly context only.
				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName16 + "@" + Title,
				-1,
				"MaterialPropertyEdit",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName16, //Hint string
				matlPorpCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo17,
								"MaterialPropertyEdit",
                                "MenuControl_Assy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName16,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName16);

				intMainMenuCnt++;
			}

			//参照検索
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo18] == (int)AppInfo.DispFlg.ON && license.IsAllow("SerchForReference"))
			{
				// The callback string must spell the method name exactly as SerchForReference is
				// declared, and IsAllow is queried with that same spelling.
				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName17 + "@" + Title,
				-1,
				"SerchForReference",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName17, //Hint string
				gazouCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo18,
								"SerchForReference",
								"MenuControl_None",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName17,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName17);

				intMainMenuCnt++;
			}

			//dxf互換
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo19] == (int)AppInfo.DispFlg.ON && license.IsAllow("SuitableDXF"))
			{
				// Drawing context only; SuitableDXF finishes through sd_CommandFinished.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName18 + "@" + Title,
				-1,
				"SuitableDXF",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName18, //Hint string
				dxfCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo19,
								"SuitableDXF",
                                "MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName18,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName18);

				intMainMenuCnt++;
			}

			//技術文書連携
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo22] == (int)AppInfo.DispFlg.ON && license.IsAllow("CreateTechnicalDocument"))
			{
				// Offered in the part, drawing and assembly menus; the toolbar button uses
				// MenuControl_PartAssyDraw, which covers any open document. The Word-installed
				// check is made when the command runs.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName19 + "@" + Title,
				-1,
				"CreateTechnicalDocument",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName19, //Hint string
				goutseiCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName19 + "@" + Title,
				-1,
				"CreateTechnicalDocument",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName19, //Hint string
				goutseiCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName19 + "@" + Title,
				-1,
				"CreateTechnicalDocument",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName19, //Hint string
				goutseiCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo22,
								"CreateTechnicalDocument",
                                "MenuControl_PartAssyDraw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName19,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName19);

				intMainMenuCnt++;
			}

			//外周線抽出
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo23] == (int)AppInfo.DispFlg.ON  && license.IsAllow("ExtractOutline"))
			{
				// Drawing context only.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName20 + "@" + Title,
				-1,
				"ExtractOutline",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName20, //Hint string
				outnlinCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo23,
								"ExtractOutline",
                                "MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName20,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName20);

				intMainMenuCnt++;
			}

			//フィーチャ名称登録（フィーチャ名称一括登録に名称変更）
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo24] == (int)AppInfo.DispFlg.ON && license.IsAllow("RegistFeatureName"))
			{
				// Part context only.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName21 + "@" + Title,
				-1,
				"RegistFeatureName",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName21, //Hint string
				featrNameCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo24,
								"RegistFeatureName",
                                "MenuControl_Part",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName21,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName21);
				intMainMenuCnt++;

			}

			//チェイン寸法挿入
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo25] == (int)AppInfo.DispFlg.ON && license.IsAllow("InsertCheinDim"))
			{
				// Drawing context; InsertCheinDim forces the task pane open while it runs.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName22 + "@" + Title,
				-1,
				"InsertCheinDim",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName22, //Hint string
				dimInsertCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo25,
								"InsertCheinDim",
                                "MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName22,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName22);
				intMainMenuCnt++;
			}

			//穴テキスト編集
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo26] == (int)AppInfo.DispFlg.ON && license.IsAllow("EditHoleDimText"))
			{
				// EditHoleDimText is added to all four menus, and its toolbar button uses
				// MenuControl_Always, so it is enabled in every context whenever no tool is
				// running.
				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23 + "@" + Title,
				-1,
				"EditHoleDimText",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23, //Hint string
				dimEditCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23 + "@" + Title,
				-1,
				"EditHoleDimText",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23, //Hint string
				dimEditCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23 + "@" + Title,
				-1,
				"EditHoleDimText",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23, //Hint string
				dimEditCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23 + "@" + Title,
				-1,
				"EditHoleDimText",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23, //Hint string
				dimEditCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo26,
                                "EditHoleDimText",
								"MenuControl_Always",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName23);
				intMainMenuCnt++;
			}

			//BOMプロパティ自動取込
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo27] == (int)AppInfo.DispFlg.ON && license.IsAllow("RegistBomProperty"))
			{
				// Drawing context only.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName24 + "@" + Title,
				-1,
				"RegistBomProperty",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName24, //Hint string
				bomPropCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo27,
								"RegistBomProperty",
                                "MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName24,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName24);
				intMainMenuCnt++;

			}

			//方向表示
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo28] == (int)AppInfo.DispFlg.ON && license.IsAllow("DispDirection"))
			{
				// Part and assembly items; the toolbar uses the combined MenuControl_PartAssy
				// check.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName25 + "@" + Title,
				-1,
				"DispDirection",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName25, //Hint string
				dspDrtCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName25 + "@" + Title,
				-1,
				"DispDirection",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName25, //Hint string
				dspDrtCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo28,
								"DispDirection",
								"MenuControl_PartAssy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName25,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName25);
				intMainMenuCnt++;
			}

			//外部参照読込一覧出力
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo29] == (int)AppInfo.DispFlg.ON && license.IsAllow("CheckLoadFile"))
			{
				// Part, drawing and assembly items; the command also requires the Document Manager
				// check in CheckLoadFile.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName26 + "@" + Title,
				-1,
				"CheckLoadFile",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName26, //Hint string
				loadFileCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName26 + "@" + Title,
				-1,
				"CheckLoadFile",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName26, //Hint string
				loadFileCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName26 + "@" + Title,
				-1,
				"CheckLoadFile",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName26, //Hint string
				loadFileCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo29,
								"CheckLoadFile",
                                "MenuControl_PartAssyDraw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName26,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName26);


				intMainMenuCnt++;
			}

			//材質機能追加
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo30] == (int)AppInfo.DispFlg.ON && license.IsAllow("RegistMaterial"))
			{
				// No-document context only.
				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName27 + "@" + Title,
				-1,
				"RegistMaterial",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName27, //Hint string
				matlFeatrCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo30,
								"RegistMaterial",
                                "MenuControl_None",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName27,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName27);
				intMainMenuCnt++;

			}

			//コンケール面作成
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo31] == (int)AppInfo.DispFlg.ON && license.IsAllow("CreateConquheel"))
			{
				// Part context only.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName28 + "@" + Title,
				-1,
				"CreateConquheel",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName28, //Hint string
				conqCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo31,
								"CreateConquheel",
                                "MenuControl_Part",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName28,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName28);
				intMainMenuCnt++;
			}

			//クリップボード貼付（画像貼付）
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo32] == (int)AppInfo.DispFlg.ON && license.IsAllow("PastePicture"))
			{
				// Drawing context only.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName29 + "@" + Title,
				-1,
				"PastePicture",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName29, //Hint string
				paseCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo32,
								"PastePicture",
                                "MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName29,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName29);
				intMainMenuCnt++;
			}

			//穴座標表作成
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo33] == (int)AppInfo.DispFlg.ON && license.IsAllow("CreateHoleTable"))
			{
				// Drawing context only.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName30 + "@" + Title,
				-1,
				"CreateHoleTable",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName30, //Hint string
				holeTableCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo33,
								"CreateHoleTable",
                                "MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName30,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName30);
				intMainMenuCnt++;


			}

			//穴座標 棚ごと
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo34] == (int)AppInfo.DispFlg.ON && license.IsAllow("CreateHeightMap"))
			{
				// Drawing context; CreateHeightMap sets runningFunction from its tool's Run result
				// rather than beforehand.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName31 + "@" + Title,
				-1,
				"CreateHeightMap",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName31, //Hint string
				hghtMapCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo34,
								"CreateHeightMap",
								"MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName31,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName31);
				intMainMenuCnt++;

			}

			//重心位置のスケッチを作成
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo36] == (int)AppInfo.DispFlg.ON && license.IsAllow("CreateGravityPoint"))
			{
				// Both the part and the assembly item use MenuControl_PartAssy as their enable
				// method, unlike most two-context tools, which give each item its own
				// single-context check.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName32 + "@" + Title,
				-1,
				"CreateGravityPoint",
				"MenuControl_PartAssy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName32, //Hint string
				gravityCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName32 + "@" + Title,
				-1,
				"CreateGravityPoint",
				"MenuControl_PartAssy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName32, //Hint string
				gravityCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo36,
								"CreateGravityPoint",
                                "MenuControl_PartAssy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName32,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName32);
				intMainMenuCnt++;

			}

			//置き換え一覧整理
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo37] == (int)AppInfo.DispFlg.ON && license.IsAllow("ReplaceModel"))
			{
				// Drawing context only; ReplaceModel never sets runningFunction before starting
				// its tool.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName33 + "@" + Title,
				-1,
				"ReplaceModel",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName33, //Hint string
				replaceCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo37,
								"ReplaceModel",
								"MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName33,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName33);
				intMainMenuCnt++;


			}

			//選択平面の中心線を作成
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo38] == (int)AppInfo.DispFlg.ON && license.IsAllow("CreatePlaneCenterline"))
			{
				// Part and assembly items sharing MenuControl_PartAssy; the tool forces the task
				// pane open while it runs.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName34 + "@" + Title,
				-1,
				"CreatePlaneCenterline",
				"MenuControl_PartAssy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName34, //Hint string
				centerLineCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName34 + "@" + Title,
				-1,
				"CreatePlaneCenterline",
				"MenuControl_PartAssy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName34, //Hint string
				centerLineCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo38,
								"CreatePlaneCenterline",
                                "MenuControl_PartAssy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName34,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName34);
				intMainMenuCnt++;
			}

			//バッチシュミレーション
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo39] == (int)AppInfo.DispFlg.ON && license.IsAllow("BatSimulation"))
			{
				// No-document context only.
				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName35 + "@" + Title,
				-1,
				"BatSimulation",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName35, //Hint string
				batSimuCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo39,
								"BatSimulation",
                                "MenuControl_None",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName35,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName35);
				intMainMenuCnt++;
			}

			//形状干渉一覧
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo40] == (int)AppInfo.DispFlg.ON && license.IsAllow("MeasureDistance"))
			{
				// Part and assembly items sharing MenuControl_PartAssy; MeasureDistance uses the
				// task pane.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName36 + "@" + Title,
				-1,
				"MeasureDistance",
				"MenuControl_PartAssy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName36, //Hint string
				mesDistCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName36 + "@" + Title,
				-1,
				"MeasureDistance",
				"MenuControl_PartAssy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName36, //Hint string
				mesDistCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo40,
								"MeasureDistance",
                                "MenuControl_PartAssy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName36,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName36);
				intMainMenuCnt++;
			}

			//シュミレーション結果フォルダ表示
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo41] == (int)AppInfo.DispFlg.ON && license.IsAllow("EditSimResultFolder"))
			{
				// No-document context only.
				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName37 + "@" + Title,
				-1,
				"EditSimResultFolder",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName37, //Hint string
				simuFldCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo41,
								"EditSimResultFolder",
                                "MenuControl_None",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName37,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName37);
				intMainMenuCnt++;
			}

			//画像取得
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo42] == (int)AppInfo.DispFlg.ON && license.IsAllow("CaptureImage"))
			{
				// Assembly, part and drawing items; the toolbar uses MenuControl_PartAssyDraw.
				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName38 + "@" + Title,
				-1,
				"CaptureImage",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName38, //Hint string
				getImgCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName38 + "@" + Title,
				-1,
				"CaptureImage",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName38, //Hint string
				getImgCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName38 + "@" + Title,
				-1,
				"CaptureImage",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName38, //Hint string
				getImgCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo42,
								"CaptureImage",
                                "MenuControl_PartAssyDraw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName38,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName38);

				intMainMenuCnt++;
			}

			//一括編集ラベル
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo43] == (int)AppInfo.DispFlg.ON && license.IsAllow("BulkEditLabel"))
			{

				// Drawing context only; BulkEditLabel receives the current LabelInfo object when
				// it runs.
				swApp.AddMenuItem3((int)MenuItemType.Draw, 
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName39 + "@" + Title,
				-1,
				"BulkEditLabel",
				"MenuControl_Draw", 
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName39,
				bulkEditLabelCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo43,
								"BulkEditLabel",
                                "MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName39,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName39);
				intMainMenuCnt++;

			}

			//方形穴作成
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo44] == (int)AppInfo.DispFlg.ON && license.IsAllow("CreateSquareHoleCL"))
			{
				// Drawing context; CreateSquareHoleCL sets runningFunction from Run and uses the
				// task pane.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName40 + "@" + Title,
				-1,
				"CreateSquareHoleCL",
				"MenuControl_Draw", 
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName40, 
				createSquareHoleCLCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo44,
								"CreateSquareHoleCL",
                                "MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName40,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName40);
				intMainMenuCnt++;
			}

			//バージョン表示
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo45] == (int)AppInfo.DispFlg.ON && license.IsAllow("ShowFileVersion"))
			{
				// No-document context only.
				swApp.AddMenuItem3((int)MenuItemType.None,
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName41 + "@" + Title,
				-1,
				"ShowFileVersion",
				"MenuControl_None",
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName41, //Hint string
				displayFileVersion
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo45,
								"ShowFileVersion",
                                "MenuControl_None",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName41,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName41);
				intMainMenuCnt++;
			}

			//検索ツール（PDM起動時のみ）
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo46] == (int)AppInfo.DispFlg.ON && license.IsAllow("CheckInSearch"))
			{
				// Enabled through MenuControl_PDMNone, so the item is active only where a PDM
				// registry key has a Location value and no ordinary document is active;
				// DisconnectFromSW uses the same test for the automatic run.
				swApp.AddMenuItem3((int)MenuItemType.None, 
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName42 + "@" + Title, 
				-1,
				"CheckInSearch",
				"MenuControl_PDMNone", 
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName42, 
				checkInSearch
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo46,
								"CheckInSearch",
                                "MenuControl_PDMNone",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName42,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName42);
				intMainMenuCnt++;
			}

			//関連部品整理
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo47] == (int)AppInfo.DispFlg.ON && license.IsAllow("AssemblyFileArrangement"))
			{
				// No-document context only.
				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName43 + "@" + Title,
				-1,
				"AssemblyFileArrangement",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName43, //Hint string
				assemArngComad
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo47,
								"AssemblyFileArrangement",
                                "MenuControl_None",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName43,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName43);
				intMainMenuCnt++;

			}

			//角度二等分線作成
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo48] == (int)AppInfo.DispFlg.ON && license.IsAllow("CreateBisector"))
			{
				// Part context only; CreateBisector uses the task pane.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName44 + "@" + Title,
				-1,
				"CreateBisector",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName44, //Hint string
				createBisectorCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo48,
								"CreateBisector",
                                "MenuControl_Part",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName44,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName44);
				intMainMenuCnt++;
			}

			//ボディ情報
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo49] == (int)AppInfo.DispFlg.ON && license.IsAllow("GetBodyInfo"))
			{
				// Part context only; GetBodyInfo clears the busy flag itself when Run reports
				// cancellation.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName45 + "@" + Title,
				-1,
				"GetBodyInfo",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName45, //Hint string
				bodyInfoCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo49,
								"GetBodyInfo",
                                "MenuControl_Part",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName45,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName45);
				intMainMenuCnt++;
			}

			//アセンブリツリー出力
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo50] == (int)AppInfo.DispFlg.ON && license.IsAllow("EditAssemblyTree"))
			{
				// Assembly context only.
				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName46 + "@" + Title,
				-1,
				"EditAssemblyTree",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName46, //Hint string
				assemTreeCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo50,
								"EditAssemblyTree",
                                "MenuControl_Assy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName46,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName46);
				intMainMenuCnt++;
			}

			//形状干渉距離測定
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo51] == (int)AppInfo.DispFlg.ON && license.IsAllow("MeasureClosestDist"))
			{
				// Assembly context only.
				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName47 + "@" + Title,
				-1,
				"MeasureClosestDist",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName47, //Hint string
				mesClosestCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);
				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo51,
								"MeasureClosestDist",
                                "MenuControl_Assy",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName47,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName47);
				intMainMenuCnt++;
			}

			//PDM-WGプロパティ編集
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo52] == (int)AppInfo.DispFlg.ON && license.IsAllow("PDMWGPropertyEdit"))
			{
				// No-document context; the command fails early with a message when no workgroup
				// vault instance can be obtained.
				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName48 + "@" + Title,
				-1,
				"PDMWGPropertyEdit",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName48, //Hint string
				pdmwgPropertyCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo52,
								"PDMWGPropertyEdit",
                                "MenuControl_None",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName48,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName48);
				intMainMenuCnt++;
			}

			//アセンブリ拡張開く
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo53] == (int)AppInfo.DispFlg.ON && license.IsAllow("OpenAssemblyEx"))
			{

				// OpenAssemblyEx is added to all four menus and its toolbar button uses
				// MenuControl_Always.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49 + "@" + Title,
				-1,
				"OpenAssemblyEx",
				"MenuControl_Part", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49, //Hint string
				assemblyExCode
				);

				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49 + "@" + Title,
				-1,
				"OpenAssemblyEx",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49, //Hint string
				assemblyExCode
				);
				
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49 + "@" + Title,
				-1,
				"OpenAssemblyEx",
				"MenuControl_Draw", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49, //Hint string
				assemblyExCode
				);

				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49 + "@" + Title,
				-1,
				"OpenAssemblyEx",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49, //Hint string
				assemblyExCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo53,
								"OpenAssemblyEx",
                                "MenuControl_Always",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName49);
				intMainMenuCnt++;
			}

			//ファイル一括名前変更
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo54] == (int)AppInfo.DispFlg.ON && license.IsAllow("RenameFiles"))
			{
				// Assembly and no-document items; the toolbar uses MenuControl_AssyNone, which
				// enables it when no document is open or an assembly is active.
				swApp.AddMenuItem3((int)MenuItemType.Assy, //Assy
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName50 + "@" + Title,
				-1,
				"RenameFiles",
				"MenuControl_Assy", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName50, //Hint string
				renameCode
				);

				swApp.AddMenuItem3((int)MenuItemType.None, //None
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName50 + "@" + Title,
				-1,
				"RenameFiles",
				"MenuControl_None", //CallbackFunction for ShowMenu
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName50, //Hint string
				renameCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo54,
								"RenameFiles",
                                "MenuControl_AssyNone",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName50,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName50);
				intMainMenuCnt++;
			}

			//穴着色
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo55] == (int)AppInfo.DispFlg.ON && license.IsAllow("HoleColoring"))
			{
				// Part context only.
				swApp.AddMenuItem3((int)MenuItemType.Part, //Part
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName51 + "@" + Title,
				-1,
				"HoleColoring",
				"MenuControl_Part", 
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName51, 
				holeColorCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo55,
								"HoleColoring",
                                "MenuControl_Part",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName51,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName51);
				intMainMenuCnt++;
			} 
						   
			//定型句挿入
			if (intSwatDisp[(int)AppInfo.ProgNo.ProgNo56] == (int)AppInfo.DispFlg.ON && license.IsAllow("InsertFixedPhrase"))
			{
				// Drawing context only.
				swApp.AddMenuItem3((int)MenuItemType.Draw, //Draw
				addinID,
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName52 + "@" + Title,
				-1,
				"InsertFixedPhrase",
				"MenuControl_Draw", 
				BRIVIMEX.ES.SWAT.Properties.Resources.ProgName52, 
				FixedPhraseCode
				);

				toolbarID = swApp.AddToolbar4(addinID, Title, SWATCode, null,
								TOOLBAR_PALETTE_ID,
								TOOLBAR_DOC_TYPES);

				// The toolbar index is the ProgNo56 value plus one, so this button takes the image
				// position just after the one that ProgNo56 itself would select in SWATCode.
				swApp.AddToolbarCommand2(addinID, toolbarID,
								(int)AppInfo.ProgNo.ProgNo56 + 1,
								"InsertFixedPhrase",
                                "MenuControl_Draw",
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName52,
								BRIVIMEX.ES.SWAT.Properties.Resources.ProgName52);
				intMainMenuCnt++;
			}

			#region バージョン表示
			// The items that follow are added unconditionally: label-less "@" + Title entries with
			// empty enable, hint and icon arguments for each context, the language item in the
			// no-document menu, and a version item with a "..." suffix in all four menus.
			Utility.WriteLog("SOLiShieLog：AddCommandMg　Create AddMenuItem");

			//ベースメニューとサブメニューの区切り線
			swApp.AddMenuItem3((int)MenuItemType.None,	//None
			addinID,
			@"@" + Title,
			-1,
			"ExistingCallBackThatDoesNothing",
			"",
			"",
			""
			);

			//言語種別変更メニュー表示
			swApp.AddMenuItem3((int)MenuItemType.None,	//None
			addinID,
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName98 + "@" + Title,
			-1,
			"SetLanguage",
			"MenuControl_None", 
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName98, 
			LangSetCmpCode
			);	

			//アセンブリ用のベースメニュー
			swApp.AddMenuItem3((int)MenuItemType.Assy,	//Assy
			addinID,
			 @"@" + Title,
			-1,
			"ExistingCallBackThatDoesNothing",
			"",
			"",
			""
			);

			//Draw
			//ドロー用のベースメニュー
			swApp.AddMenuItem3((int)MenuItemType.Draw,	//Draw
			addinID,
			 @"@" + Title,
			-1,
			"ExistingCallBackThatDoesNothing",
			"",
			"",
			""
			);

			//ファイルなし用のベースメニュー
			swApp.AddMenuItem3((int)MenuItemType.None,	//None
			addinID,
			 @"@" + Title,
			-1,
			"ExistingCallBackThatDoesNothing",
			"",
			"",
			""
			);

			//パーツ用のベースメニュー
			swApp.AddMenuItem3((int)MenuItemType.Part,	//Part
			addinID,
			 @"@" + Title,
			-1,
			"ExistingCallBackThatDoesNothing",
			"",
			"",
			""
			);

			//バージョン表示メニュー
			swApp.AddMenuItem3((int)MenuItemType.Assy,	//Assy
			addinID,
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName99 + "..." + "@" + Title,
			-1,
			"VersionDisp",
			"MenuControl_Assy", 
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName99, 
			LangSetCmpCode
			);

			//バージョン表示メニュー
			swApp.AddMenuItem3((int)MenuItemType.Draw,	//Draw
			addinID,
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName99 + "..." + "@" + Title,
			-1,
			"VersionDisp",
			"MenuControl_Draw", 
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName99, 
			LangSetCmpCode
			);

			//None
			swApp.AddMenuItem3((int)MenuItemType.None,	//None
			addinID,
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName99 + "..." + "@" + Title,
			-1,
			"VersionDisp",
			"MenuControl_None", 
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName99, 
			LangSetCmpCode
			);

			//バージョン表示メニュー
			swApp.AddMenuItem3((int)MenuItemType.Part,	//Part
			addinID,
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName99 + "..." + "@" + Title,
			-1,
			"VersionDisp",
			"MenuControl_Part", 
			BRIVIMEX.ES.SWAT.Properties.Resources.ProgName99, 
			LangSetCmpCode
			);
			#endregion

			// Final log line of menu construction, written only when every call above returned
			// without throwing.
			Utility.WriteLog("SOLiShieLog：AddCommandMg　AddIn");

			// Clears only this local reference to the assembly.
			thisAssembly = null;
		}

		/// <summary>
		/// Removes what AddCommandMgr added. The menus are identified by context and Title, so
		/// Title must not change between the two calls, and the toolbar is removed using the last
		/// toolbarID stored during construction.
		/// </summary>
		public void RemoveCommandMgr()
		{
			swApp.RemoveMenu((int)MenuItemType.None, Title, "");
			swApp.RemoveMenu((int)MenuItemType.Assy, Title, "");
			swApp.RemoveMenu((int)MenuItemType.Part, Title, "");
			swApp.RemoveMenu((int)MenuItemType.Draw, Title, "");
			swApp.RemoveToolbar2(addinID, toolbarID);
			// Removes command group 1 through the command manager that DisconnectFromSW releases
			// right afterwards.
			swCmdMgr.RemoveCommandGroup(1);
		}
		#endregion

		#region Event Methods

		/// <summary>
		/// Calls AttachSwEvents, then walks every open document through GetFirstDocument and
		/// GetNext and attaches a handler to each one not yet in openDocs. This covers documents
		/// that were already open when the add-in connected.
		/// </summary>
		public bool AttachEventHandlers()
		{
			AttachSwEvents();
			//Listen for events on all currently open docs
			ModelDoc2 modDoc = (ModelDoc2)swApp.GetFirstDocument();
			// The walk ends when GetNext returns null after the last document.
			while (modDoc != null)
			{
				if (!openDocs.Contains(modDoc))
				{
					AttachModelDocEventHandler(modDoc);
				}
				// GetNext returns an object, so the cast is needed to keep walking as ModelDoc2.
				modDoc = (ModelDoc2)modDoc.GetNext();
			}
			return true;
		}


		/// <summary>
		/// Creates and attaches the handler that matches the document's type. It returns false for
		/// a null document or an unsupported type, in which case nothing is stored. A document
		/// already in openDocs returns true unchanged.
		/// </summary>
		public bool AttachModelDocEventHandler(ModelDoc2 modDoc)
		{
			if (modDoc == null)
				return false;

			DocumentEventHandler docHandler = null;

			if (!openDocs.Contains(modDoc))
			{
				// This GetType is the ModelDoc2 COM method returning the document type as an int,
				// not object.GetType, which is why it can be switched on swDocumentTypes_e values.
				switch (modDoc.GetType())
				{
					case (int)swDocumentTypes_e.swDocPART:
						{
							// Each handler receives the document and this add-in, so its events
							// can reach add-in state such as FeatureEditFlg and RegenFlg.
							docHandler = new PartEventHandler(modDoc, this);
							break;
						}
					case (int)swDocumentTypes_e.swDocASSEMBLY:
						{
							docHandler = new AssemblyEventHandler(modDoc, this);
							break;
						}
					case (int)swDocumentTypes_e.swDocDRAWING:
						{
							docHandler = new DrawingEventHandler(modDoc, this);
							break;
						}
					default:
						// Drawing, part and assembly are the only handled types; anything else
						// returns before a handler is created.
						return false;  //Unsupported document type
				}

				// The handler subscribes to its document's events before the pair is stored, so an
				// exception from AttachEventHandlers leaves openDocs without an entry for it.
				docHandler.AttachEventHandlers();
				// Hashtable.Add would throw on a duplicate key; the Contains check above prevents
				// that.
				openDocs.Add(modDoc, docHandler);
			}
			return true;
		}

		/// <summary>
		/// Removes the document's entry from openDocs. Hashtable returns null for a missing key and
		/// Remove does nothing in that case, so calling this for an unknown document does not
		/// throw.
		/// </summary>
		public bool DetachModelEventHandler(ModelDoc2 modDoc)
		{
			DocumentEventHandler docHandler;
			docHandler = (DocumentEventHandler)openDocs[modDoc];
			openDocs.Remove(modDoc);
			modDoc = null;
			return true;
		}

		/// <summary>
		/// Detaches application events, then asks every stored handler to detach itself.
		/// </summary>
		public bool DetachEventHandlers()
		{
			DetachSwEvents();

			//Close events on all currently open docs
			DocumentEventHandler docHandler;
			int numKeys = openDocs.Count;
			// The keys are copied into an array first because each handler's detach modifies
			// openDocs, and changing a Hashtable while enumerating its Keys collection throws
			// InvalidOperationException.
			object[] keys = new Object[numKeys];

			//Remove all document event handlers
			openDocs.Keys.CopyTo(keys, 0);
			foreach (ModelDoc2 key in keys)
			{
				// Looks up each handler by the copied key; the entry is still present at this
				// point, because removal happens inside the handler's own DetachEventHandlers.
				docHandler = (DocumentEventHandler)openDocs[key];
				docHandler.DetachEventHandlers(); //This also removes the pair from the hash
			}
			// Always reports success once every copied key has been processed.
			return true;
		}

		/// <summary>
		/// Returns 0 without doing any work.
		/// </summary>
		public int OnDocChange()
		{
			return 0;
		}

		/// <summary>
		/// Handles a document-load notification. It scans all open documents for ones whose title
		/// equals docTitle exactly and attaches a handler to any that lack one; docPath is not
		/// used. Several open documents with the same title each get a handler.
		/// </summary>
		public int OnDocLoad(string docTitle, string docPath)
		{
			//The add-in may not have been connected when this document was loaded, 
			//so go check if this is so.
			ModelDoc2 swDoc = default(ModelDoc2);

			swDoc = (ModelDoc2)swApp.GetFirstDocument();
			while ((swDoc != null))
			{
				// Titles are compared with plain string equality, so the comparison is
				// case-sensitive.
				if (swDoc.GetTitle() == docTitle)
				{
					if (openDocs.Contains(swDoc) == false)
						AttachModelDocEventHandler((ModelDoc2)swDoc);
				}
				swDoc = (ModelDoc2)swDoc.GetNext();
			}
			// Returns 0 whether or not a matching document was found.
			return 0;
		}

		/// <summary>
		/// Returns 0 without doing any work.
		/// </summary>
		public int OnFileNew(object newDoc, int docType, string templateName)
		{
			return 0;
		}

		/// <summary>
		/// Returns 0 without doing any work.
		/// </summary>
		public int OnModelChange()
		{
			return 0;
		}

		#endregion

		#region コマンド実行

		/// <summary>
		/// 3次元から2次元へ変換
		/// </summary>
		public void Convert2Dto3D()
		{
			// The busy flag is set before the agreement dialog, so every MenuControl_* method
			// reports OFF while the dialog is open and while the tool runs.
			runningFunction = true;
			if (AgreementDisp((int)AppInfo.App_No.App_No01))
			{
				// The tool is kept in a field because the flag can only be cleared when its
				// CommandFinished event fires later.
				this.cnv = new BRIVIMEX.ES.SWAT.Convert2Dto3D.Convert2Dto3D(this.swApp);
				cnv.CommandFinished += new BRIVIMEX.ES.SWAT.Convert2Dto3D.CommandFinishedEventHandler(cnv_CommandFinished);
				// runningFunction stays true after this method returns; only cnv_CommandFinished
				// clears it.
				cnv.Run();
			}
			else
			{
				// A declined agreement starts nothing, so the flag must be cleared here or every
				// menu item would stay disabled.
				runningFunction = false;
			}

		}


		/// <summary>
		/// 3次元から2次元へ変換終了後の処理
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">System.EventArgs</param>
		private void cnv_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the busy flag first and then unsubscribes. A new delegate with the same
			// target and method compares equal, so -= removes the original subscription before the
			// tool is disposed and the field cleared.
			runningFunction = false;
			this.cnv.CommandFinished -= new BRIVIMEX.ES.SWAT.Convert2Dto3D.CommandFinishedEventHandler(cnv_CommandFinished);
			cnv.Dispose();
			cnv = null;
		}

		/// <summary>
		/// デザインテーブル編集支援
		/// </summary>
		public void DesignTableEditSupport()
		{
			// The Excel check comes before the busy flag is set, so a missing Excel install shows
			// an error and leaves runningFunction unchanged.
			if (!OfficeCheck.IsInstalledExcel())
			{
				Message.ShowErrorMessage(Properties.Resources.ProgName02, Properties.Resources.MSG_006);
				return;
			}
			// Set before the agreement dialog, as in the other asynchronous tools.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No02)))
			{
				this.des = new BRIVIMEX.ES.SWAT.DesignTableEditSupport.DesignTableEditSupport(this.swApp);
				this.des.CommandFinished += new BRIVIMEX.ES.SWAT.DesignTableEditSupport.CommandFinishedEventHandler(this.des_CommandFinished);
				this.des.Run();
			}
			else
			{
				runningFunction = false;
			}
		}

		/// <summary>
		/// デザインテーブル編集支援終了後
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">System.EventArgs</param>
		private void des_CommandFinished(object sender, System.EventArgs e)
		{
			// Same order as the other finished handlers: clear the flag, unsubscribe, dispose,
			// drop the reference.
			runningFunction = false;
			this.des.CommandFinished -= new BRIVIMEX.ES.SWAT.DesignTableEditSupport.CommandFinishedEventHandler(this.des_CommandFinished);
			des.Dispose();
			des = null;
		}

		/// <summary>
		/// コンディショナルサプレス
		/// </summary>
		public void ConditionalSuppress()
		{
			// ConditionalSuppress follows the asynchronous pattern: the flag stays set until
			// cs_CommandFinished runs.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No03)))
			{
				this.cs = new BRIVIMEX.ES.SWAT.ConditionalSuppress.ConditionalSuppress(this.swApp);
				this.cs.CommandFinished += new BRIVIMEX.ES.SWAT.ConditionalSuppress.CommandFinishedEventHandler(this.cs_CommandFinished);
				this.cs.Run();
			}
			else
			{
				runningFunction = false;
			}
		}

		/// <summary>
		/// コンディショナルサプレス終了後
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">System.EventArgs</param>
		private void cs_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the suppress tool.
			runningFunction = false;
			this.cs.CommandFinished -= new BRIVIMEX.ES.SWAT.ConditionalSuppress.CommandFinishedEventHandler(this.cs_CommandFinished);
			cs.Dispose();
			cs = null;
		}

		/// <summary>
		/// データパック
		/// </summary>
		public void DataPack()
		{
			// DataPack runs synchronously, so the flag is cleared right after Run returns, whether
			// or not the agreement was accepted.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No04)))
			{
				new BRIVIMEX.ES.SWAT.DataPack.DataPack(this.swApp).Run();
			}
			runningFunction = false;
		}


		/// <summary>
		/// DXFファイル出力
		/// </summary>
		public void DXFFileOutput()
		{
			// Synchronous like DataPack; the tool is built from the SwApp property, which returns
			// the same object as swApp.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No05)))
			{
				new BRIVIMEX.ES.SWAT.DXFFileOutput.DXFFileOutput(SwApp).Run();
			}
			runningFunction = false;
		}

		/// <summary>
		/// 形状公差設定
		/// </summary>
		public void ToleranceSet()
		{
			// Asynchronous; ts_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No06)))
			{
				this.ts = new BRIVIMEX.ES.SWAT.ToleranceSet.ToleranceSet(SwApp);
				this.ts.CommandFinished += new BRIVIMEX.ES.SWAT.ToleranceSet.CommandFinishedEventHandler(this.ts_CommandFinished);
				this.ts.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		/// <summary>
		/// 形状公差設定終了後
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">System.EventArgs</param>
		private void ts_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the tolerance tool.
			runningFunction = false;
			this.ts.CommandFinished -= new BRIVIMEX.ES.SWAT.ToleranceSet.CommandFinishedEventHandler(this.ts_CommandFinished);
			this.ts.Dispose();
			ts = null;
		}

		/// <summary>
		/// 線属性一括変換
		/// </summary>
		public void LineAttributeConvert()
		{
			// Task-pane tool: the active document and its pane visibility are stored in shared
			// fields before the tool starts.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No07)))
			{

				// The menu enables this command only through MenuControl_Draw, which requires an
				// active drawing, so ActiveDoc is expected to be non-null here.
				swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
				// Remembers whether the pane was hidden, so lac_CommandFinished can hide it again.
				visibleTaskPanel = swDoc2.GetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane);

				//タスクパネルの表示状態確認 非表示の時は、表示状態にする
				if (visibleTaskPanel == false)
				{
					swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, true);
				}

				// The line-attribute tool receives the icon path extracted in AddCommandMgr.
				this.lac = new BRIVIMEX.ES.SWAT.LineAttributeConvert.LineAttributeConvert(SwApp, TPI_LineIcon);
				this.lac.CommandFinished += new BRIVIMEX.ES.SWAT.LineAttributeConvert.CommandFinishedEventHandler(this.lac_CommandFinished);
				this.lac.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		/// <summary>
		/// 線属性一括変換終了後
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">System.EventArgs</param>
		private void lac_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and disposes, then restores the task pane below.
			runningFunction = false;
			this.lac.CommandFinished -= new BRIVIMEX.ES.SWAT.LineAttributeConvert.CommandFinishedEventHandler(this.lac_CommandFinished);
			lac.Dispose();
			lac = null;

			//閉じていたタスクパネルを閉じるための処理
			if (visibleTaskPanel == false)
			{
				// Hides the pane on the document stored at start only if it was hidden before the
				// command forced it open.
				swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, false);
			}
		}
 
		/// <summary>
		/// インボリュート曲線作成スケッチ作成
		/// </summary>
		public void SketchInvoluteCurve()
		{
			// Asynchronous; sic_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No08)))
			{
				this.sic = new BRIVIMEX.ES.SWAT.SketchInvoluteCurve.SketchInvoluteCurve(SwApp);
				this.sic.CommandFinished += new BRIVIMEX.ES.SWAT.SketchInvoluteCurve.CommandFinishedEventHandler(this.sic_CommandFinished);
				this.sic.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		/// <summary>
		/// インボリュート曲線作成スケッチ作成終了後
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">System.EventArgs</param>
		private void sic_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the involute tool.
			runningFunction = false;
			this.sic.CommandFinished -= new BRIVIMEX.ES.SWAT.SketchInvoluteCurve.CommandFinishedEventHandler(this.sic_CommandFinished);
			this.sic.Dispose();
			sic = null;
		}

		/// <summary>
		/// 3D座標点作成
		/// </summary>
		public void Sketch3DPoint()
		{
			// Asynchronous; sp_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No09)))
			{
				this.sp = new BRIVIMEX.ES.SWAT.Sketch3DPoint.Sketch3DPoint(SwApp);
				this.sp.CommandFinished += new BRIVIMEX.ES.SWAT.Sketch3DPoint.CommandFinishedEventHandler(this.sp_CommandFinished);
				this.sp.Run();
			}
			else
			{
				runningFunction = false;
			}
		}

		/// <summary>
		/// 3D座標点作成終了後
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">System.EventArgs</param>
		private void sp_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the point tool.
			runningFunction = false;
			this.sp.CommandFinished -= new BRIVIMEX.ES.SWAT.Sketch3DPoint.CommandFinishedEventHandler(this.sp_CommandFinished);
			this.sp.Dispose();
			sp = null;
		}

		/// <summary>
		/// 紙出力
		/// </summary>
		public void PrintOut()
		{
			// The Document Manager check runs before the busy flag is set; when it fails, nothing
			// runs and the flag is left alone.
			if (DmUtility.CheckGetDocumentManagerApplication(Properties.Resources.FuncName10))
			{
				runningFunction = true;
				if (AgreementDisp((int)(AppInfo.App_No.App_No10)))
				{
					new BRIVIMEX.ES.SWAT.PrintOut.PrintOut(this.swApp).Run();
				}
				// PrintOut runs synchronously, so the flag is cleared immediately after it
				// returns.
				runningFunction = false;
			}
		}

		/// <summary>
		/// 分割確認
		/// </summary>
		public void SubdivConf()
		{
			// Synchronous: flag set, agreement, Run, flag cleared.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No11)))
			{
				new BRIVIMEX.ES.SWAT.SubdivConf.SubdivConf(this.swApp).Run();
			}
			runningFunction = false;
		}

		/// <summary>
		/// プロパティ一括編集
		/// </summary>
		public void PropertyEdit()
		{
			// Synchronous: flag set, agreement, Run, flag cleared.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No12)))
			{
				new BRIVIMEX.ES.SWAT.PropertyEdit.PropertyEdit(this.swApp).Run();
			}
			runningFunction = false;
		}

		/// <summary>
		/// 類似複写
		/// </summary>
		public void SimilarCopy()
		{
			// Synchronous; the flag is cleared as soon as Run returns.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No14)))
			{
				new BRIVIMEX.ES.SWAT.SimilarCopy.SimilarCopy(SwApp).Run();
			}
			runningFunction = false;
		}

		/// <summary>
		/// 参照スケッチフィレット抽出
		/// </summary>
		public void SketchFillet()
		{
			//フィーチャ編集中も、メニュー最適化による制御のため、動作できるようになる
			//ので、コマンド一覧上の警告機能を使って、動作できないようにする
			if (FeatureEditFlg)
			{
				// Returns before runningFunction is touched, so the menus stay enabled after the
				// error message.
				Message.ShowErrorMessage(Properties.Resources.ProgName14, Properties.Resources.MSG_007);
				return;
			}

			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No15)))
			{

				// Task-pane tool; swDoc2 and visibleTaskPanel are overwritten here and read back
				// in sf_CommandFinished.
				swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
				visibleTaskPanel = swDoc2.GetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane);

				//タスクパネルの表示状態確認 非表示の時は、表示状態にする
				//コマンド終了時に閉じる
				if (visibleTaskPanel == false)
				{
					swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, true);
				}

				// The fillet tool receives the icon path stored in TPI_FilletIcon by
				// AddCommandMgr.
				this.sf = new BRIVIMEX.ES.SWAT.SketchFillet.SketchFillet(SwApp, TPI_FilletIcon);
				this.sf.CommandFinished += new BRIVIMEX.ES.SWAT.SketchFillet.CommandFinishedEventHandler(this.sf_CommandFinished);
				this.sf.Run();
			}
			else
			{
				runningFunction = false;
			}
		}

		/// <summary>
		/// 参照スケッチフィレット抽出終了後
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">System.EventArgs</param>
		private void sf_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and disposes, then hides the pane again if it started
			// hidden.
			runningFunction = false;
			this.sf.CommandFinished -= new BRIVIMEX.ES.SWAT.SketchFillet.CommandFinishedEventHandler(this.sf_CommandFinished);
			sf.Dispose();
			sf = null;

			//閉じていたタスクパネルを閉じるための処理
			if (visibleTaskPanel == false)
			{
				swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, false);
			}
		}

		/// <summary>
		/// フィーチャ変数一括
		/// </summary>
		public void FeatureVariableEdit()
		{
			// Synchronous: flag set, agreement, Run, flag cleared.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No16)))
			{
				new BRIVIMEX.ES.SWAT.FeatureVariableEdit.FeatureVariableEdit(this.swApp).Run();
			}
			runningFunction = false;
		}

		/// <summary>
		/// マテリアル一括編集
		/// </summary>
		public void MaterialPropertyEdit()
		{
			// Synchronous: flag set, agreement, Run, flag cleared.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No17)))
			{
				new BRIVIMEX.ES.SWAT.MaterialPropertyEdit.MaterialPropertyEdit(this.swApp).Run();
			}
			runningFunction = false;
		}

		/// <summary>
		/// 参照検索
		/// </summary>
		public void SerchForReference()
		{
			// Same Document Manager gate as PrintOut, using this command's function name for the
			// check.
			if (DmUtility.CheckGetDocumentManagerApplication(Properties.Resources.FuncName17))
			{
				runningFunction = true;
				if (AgreementDisp((int)(AppInfo.App_No.App_No18)))
				{
					new BRIVIMEX.ES.SWAT.SearchForReference.SerchForReference(SwApp).Run();
				}
				runningFunction = false;
			}
		}

		/// <summary>
		/// dxf互換
		/// </summary>
		public void SuitableDXF()
		{
			// Asynchronous; sd_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No19)))
			{
				this.sdxf = new BRIVIMEX.ES.SWAT.SuitableDXF.SuitableDXF(SwApp);
				this.sdxf.CommandFinished += new BRIVIMEX.ES.SWAT.SuitableDXF.CommandFinishedEventHandler(this.sd_CommandFinished);
				this.sdxf.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void sd_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the DXF tool reference.
			runningFunction = false;
			this.sdxf.CommandFinished -= new BRIVIMEX.ES.SWAT.SuitableDXF.CommandFinishedEventHandler(this.sd_CommandFinished);
			sdxf = null;
		}

		/// <summary>
		/// 技術文書連携
		/// </summary>
		public void CreateTechnicalDocument()
		{
			// The Word check runs before the busy flag is set, so a missing Word install shows an
			// error and leaves runningFunction unchanged.
			if (!OfficeCheck.IsInstalledWord())
			{
				Message.ShowErrorMessage(Properties.Resources.ProgName19, Properties.Resources.MSG_017);
				return;
			}
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No22)))
			{
				// The technical-document tool runs synchronously, and the flag is cleared as soon
				// as it returns.
				new BRIVIMEX.ES.SWAT.CreateTechnicalDocument.CreateTechnicalDocument(this.swApp).Run();
			}
			runningFunction = false;
		}

		/// <summary>
		/// 外周線抽出
		/// </summary>
		public void ExtractOutline()
		{
			// Asynchronous; eo_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No23)))
			{
				this.eo = new BRIVIMEX.ES.SWAT.ExtractOutline.ExtractOutline(SwApp);
				this.eo.CommandFinished += new BRIVIMEX.ES.SWAT.ExtractOutline.CommandFinishedEventHandler(this.eo_CommandFinished);
				this.eo.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void eo_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the outline tool.
			runningFunction = false;
			this.eo.CommandFinished -= new BRIVIMEX.ES.SWAT.ExtractOutline.CommandFinishedEventHandler(this.eo_CommandFinished);
			eo.Dispose();
			eo = null;
		}

		/// <summary>
		/// フィーチャ名称登録
		/// </summary>
		public void RegistFeatureName()
		{
			// Asynchronous; rfn_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No24)))
			{
				rfn = new BRIVIMEX.ES.SWAT.RegistFeatureName.RegistFeatureName(this.swApp);
				rfn.CommandFinished += new BRIVIMEX.ES.SWAT.RegistFeatureName.CommandFinishedEventHandler(this.rfn_CommandFinished);
				rfn.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void rfn_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the feature-name tool.
			runningFunction = false;
			rfn.CommandFinished -= new BRIVIMEX.ES.SWAT.RegistFeatureName.CommandFinishedEventHandler(this.rfn_CommandFinished);
			rfn.Dispose();
			rfn = null;
		}

		/// <summary>
		/// チェイン寸法挿入
		/// </summary>
		public void InsertCheinDim()
		{
			// Task-pane tool; its finished handler restores the pane state stored here.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No25)))
			{

				swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
				visibleTaskPanel = swDoc2.GetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane);

				//タスクパネルの表示状態確認 非表示の時は、表示状態にする
				//コマンド終了時に閉じる
				if (visibleTaskPanel == false)
				{
					swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, true);
				}


				// The chain-dimension tool receives the icon path stored in TPI_IcdIcon.
				this.icd = new BRIVIMEX.ES.SWAT.InsertCheinDim.InsertCheinDim(SwApp, TPI_IcdIcon);
				this.icd.CommandFinished += new BRIVIMEX.ES.SWAT.InsertCheinDim.CommandFinishedEventHandler(this.icd_CommandFinished);
				this.icd.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void icd_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes, disposes, then restores the pane.
			runningFunction = false;
			this.icd.CommandFinished -= new BRIVIMEX.ES.SWAT.InsertCheinDim.CommandFinishedEventHandler(this.icd_CommandFinished);
			this.icd.Dispose();
			icd = null;

			//閉じていたタスクパネルを閉じるための処理
			if (visibleTaskPanel == false)
			{
				swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, false);
			}
		}

		/// <summary>
		/// 穴寸法テキスト編集
		/// </summary>
		public void EditHoleDimText()
		{
			// Asynchronous; ehdt_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No26)))
			{
				ehdt = new BRIVIMEX.ES.SWAT.EditHoleDimText.EditHoleDimText(this.SwApp);
				ehdt.CommandFinished += new BRIVIMEX.ES.SWAT.EditHoleDimText.CommandFinishedEventHandler(this.ehdt_CommandFinished);
				ehdt.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void ehdt_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the hole-text tool.
			runningFunction = false;
			this.ehdt.CommandFinished -= new BRIVIMEX.ES.SWAT.EditHoleDimText.CommandFinishedEventHandler(this.ehdt_CommandFinished);
			ehdt.Dispose();
			ehdt = null;
		}

		/// <summary>
		/// BOMプロパティ自動取込
		/// </summary>
		public void RegistBomProperty()
		{
			// Asynchronous; rbp_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No27)))
			{
				rbp = new BRIVIMEX.ES.SWAT.RegistBomProperty.RegistBomProperty(this.SwApp);
				rbp.CommandFinished += new BRIVIMEX.ES.SWAT.RegistBomProperty.CommandFinishedEventHandler(rbp_CommandFinished);
				rbp.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void rbp_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the BOM tool.
			runningFunction = false;
			this.rbp.CommandFinished -= new BRIVIMEX.ES.SWAT.RegistBomProperty.CommandFinishedEventHandler(this.rbp_CommandFinished);
			rbp.Dispose();
			rbp = null;
		}

		/// <summary>
		/// 方向表示
		/// </summary>
		public void DispDirection()
		{
			// Asynchronous; ddt_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No28)))
			{
				ddt = new BRIVIMEX.ES.SWAT.DispDirection.DispDirection(this.swApp);
				ddt.CommandFinished += new BRIVIMEX.ES.SWAT.DispDirection.CommandFinishedEventHandler(this.ddt_CommandFinished);
				ddt.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void ddt_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the direction tool.
			runningFunction = false;
			this.ddt.CommandFinished -= new BRIVIMEX.ES.SWAT.DispDirection.CommandFinishedEventHandler(this.ddt_CommandFinished);
			ddt.Dispose();
			ddt = null;
		}

		/// <summary>
		/// 外部参照読込一覧出力
		/// </summary>
		public void CheckLoadFile()
		{
			// Document Manager gate first; when it passes, the load-file check runs synchronously
			// between setting and clearing the flag.
			if (DmUtility.CheckGetDocumentManagerApplication(Properties.Resources.FuncName26))
			{
				runningFunction = true;
				if (AgreementDisp((int)(AppInfo.App_No.App_No29)))
				{
					clf = new BRIVIMEX.ES.SWAT.CheckLoadFile.CheckLoadFile(this.swApp);
					clf.Run();
				}
				runningFunction = false;
			}
		}

		/// <summary>
		/// 材質機能追加
		/// </summary>
		public void RegistMaterial()
		{
			// Asynchronous; rm_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No30)))
			{
				rm = new BRIVIMEX.ES.SWAT.RegistMaterial.RegistMaterial(this.SwApp);
				rm.CommandFinished += new BRIVIMEX.ES.SWAT.RegistMaterial.CommandFinishedEventHandler(this.rm_CommandFinished);
				rm.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void rm_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the material tool.
			runningFunction = false;
			this.rm.CommandFinished -= new BRIVIMEX.ES.SWAT.RegistMaterial.CommandFinishedEventHandler(this.rm_CommandFinished);
			rm.Dispose();
			rm = null;
		}

		/// <summary>
		/// コンケール面作成
		/// </summary>
		public void CreateConquheel()
		{
			// Asynchronous; ccq_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No31)))
			{
				ccq = new BRIVIMEX.ES.SWAT.CreateConquheel.CreateConquheel(this.swApp);
				ccq.CommandFinished += new BRIVIMEX.ES.SWAT.CreateConquheel.CommandFinishedEventHandler(this.ccq_CommandFinished);
				ccq.Run();
			}
			else
			{
				runningFunction = false;
			}
		}

		private void ccq_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes.
			runningFunction = false;
			this.ccq.CommandFinished -= new BRIVIMEX.ES.SWAT.CreateConquheel.CommandFinishedEventHandler(this.ccq_CommandFinished);
			ccq.Dispose();
			ccq = null;
		}

		/// <summary>
		/// 画像貼付け
		/// </summary>
		public void PastePicture()
		{
			// Asynchronous; ppic_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No32)))
			{
				ppic = new BRIVIMEX.ES.SWAT.PastePicture.PastePicture(this.swApp);
				ppic.CommandFinished += new BRIVIMEX.ES.SWAT.PastePicture.CommandFinishedEventHandler(this.ppic_CommandFinished);
				ppic.Run();
			}
			else
			{
				runningFunction = false;
			}
		}

		private void ppic_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the picture tool.
			runningFunction = false;
			this.ppic.CommandFinished -= new BRIVIMEX.ES.SWAT.PastePicture.CommandFinishedEventHandler(this.ppic_CommandFinished);
			ppic.Dispose();
			ppic = null;
		}

		/// <summary>
		/// 穴座標表作成
		/// </summary>
		public void CreateHoleTable()
		{
			// Asynchronous; chtb_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No33)))
			{
				this.chtb = new BRIVIMEX.ES.SWAT.CreateHoleTable.CreateHoleTable(this.swApp);
				this.chtb.CommandFinished += new BRIVIMEX.ES.SWAT.CreateHoleTable.CommandFinishedEventHandler(this.chtb_CommandFinished);
				this.chtb.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void chtb_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the hole-table tool.
			runningFunction = false;
			this.chtb.CommandFinished -= new BRIVIMEX.ES.SWAT.CreateHoleTable.CommandFinishedEventHandler(this.chtb_CommandFinished);
			chtb.Dispose();
			chtb = null;
		}

		/// <summary>
		/// 穴座標 棚ごと
		/// </summary>
		public void CreateHeightMap()
		{
			// The flag is not set before the agreement dialog. After the dialog it takes Run's
			// return value: true keeps every menu disabled until cmapm_CommandFinished, and false
			// re-enables them at once.
			if (AgreementDisp((int)(AppInfo.App_No.App_No34)))
			{
				cmap = new CreateHeightMap.CreateHeightMap(this.swApp);
				cmap.CommandFinished += new BRIVIMEX.ES.SWAT.CreateHeightMap.CommandFinishedEventHandler(this.cmapm_CommandFinished);
				// Whatever Run returns decides whether the busy state is entered at all.
				runningFunction = cmap.Run();
			}
		}
 
		private void cmapm_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the height-map tool.
			runningFunction = false;
			this.cmap.CommandFinished -= new BRIVIMEX.ES.SWAT.CreateHeightMap.CommandFinishedEventHandler(this.cmapm_CommandFinished);
			cmap.Dispose();
			cmap = null;
		}

		/// <summary>
		/// 重心位置のスケッチを作成
		/// </summary>
		public void CreateGravityPoint()
		{
			// Task-pane tool; its pane state is restored in cgp_CommandFinished.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No36)))
			{

				swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
				visibleTaskPanel = swDoc2.GetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane);

				//タスクパネルの表示状態確認 非表示の時は、表示状態にする
				//コマンド終了時に閉じる
				if (visibleTaskPanel == false)
				{
					swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, true);
				}

				// The gravity-point tool receives the icon path stored in TPI_CgpIcon.
				this.cgp = new CreateGravityPoint.CreateGravityPoint(this.SwApp, TPI_CgpIcon);
				this.cgp.CommandFinished += new BRIVIMEX.ES.SWAT.CreateGravityPoint.CommandFinishedEventHandler(this.cgp_CommandFinished);
				this.cgp.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void cgp_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes, drops the reference, then restores the pane.
			runningFunction = false;
			this.cgp.CommandFinished -= new BRIVIMEX.ES.SWAT.CreateGravityPoint.CommandFinishedEventHandler(this.cgp_CommandFinished);
			cgp = null;

			//閉じていたタスクパネルを閉じるための処理
			if (visibleTaskPanel == false)
			{
				swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, false);
			}
		}

		/// <summary>
		/// 置き換え一覧整理
		/// </summary>
		public void ReplaceModel()
		{
			// runningFunction is not set here, so menus stay enabled while this tool runs; its
			// finished handler still sets the flag to false.
			if (AgreementDisp((int)(AppInfo.App_No.App_No37)))
			{
				repmo = new BRIVIMEX.ES.SWAT.ReplaceModel.ReplaceModel(this.swApp);
				repmo.CommandFinished += new BRIVIMEX.ES.SWAT.ReplaceModel.CommandFinishedEventHandler(this.repmo_CommandFinished);
				repmo.Run();
			}
		}
 
		private void repmo_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the replace tool reference.
			runningFunction = false;
			this.repmo.CommandFinished -= new BRIVIMEX.ES.SWAT.ReplaceModel.CommandFinishedEventHandler(this.repmo_CommandFinished);
			repmo = null;
		}

		/// <summary>
		/// 選択平面の中心線を作成
		/// </summary>
		public void CreatePlaneCenterline()
		{
			// Task-pane tool; its state is restored in cpcl_CommandFinished.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No38)))
			{
				swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
				visibleTaskPanel = swDoc2.GetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane);

				//タスクパネルの表示状態確認 非表示の時は、表示状態にする
				//コマンド終了時に閉じる
				if (visibleTaskPanel == false)
				{
					swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, true);
				}

				// The centerline tool receives the icon path stored in TPI_CpclIcon.
				this.cpcl = new CreatePlaneCenterline.CreatePlaneCenterline(this.SwApp, TPI_CpclIcon);
				this.cpcl.CommandFinished += new BRIVIMEX.ES.SWAT.CreatePlaneCenterline.CommandFinishedEventHandler(this.cpcl_CommandFinished);
				this.cpcl.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void cpcl_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes, drops the reference, then restores the pane.
			runningFunction = false;
			this.cpcl.CommandFinished -= new BRIVIMEX.ES.SWAT.CreatePlaneCenterline.CommandFinishedEventHandler(this.cpcl_CommandFinished);
			cpcl = null;

			//閉じていたタスクパネルを閉じるための処理
			if (visibleTaskPanel == false)
			{
				swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, false);
			}
		}

		/// <summary>
		/// バッチシュミレーション
		/// </summary>
		public void BatSimulation()
		{
			// Like CreateHeightMap, the busy flag is set from Run's return value only after the
			// agreement is accepted.
			if (AgreementDisp((int)(AppInfo.App_No.App_No39)))
			{
				bats = new BRIVIMEX.ES.SWAT.BatSimulation.BatSimulation(this.swApp);
				bats.CommandFinished += new BRIVIMEX.ES.SWAT.BatSimulation.CommandFinishedEventHandler(this.bats_CommandFinished);
				runningFunction = bats.Run();
			}
		}
 
		private void bats_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the batch-simulation reference.
			runningFunction = false;
			this.bats.CommandFinished -= new BRIVIMEX.ES.SWAT.BatSimulation.CommandFinishedEventHandler(this.bats_CommandFinished);
			bats = null;
		}

		/// <summary>
		/// 形状干渉一覧
		/// </summary>
		public void MeasureDistance()
		{
			// Task-pane tool; its state is restored in medi_CommandFinished.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No40)))
			{
				swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
				visibleTaskPanel = swDoc2.GetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane);

				//タスクパネルの表示状態確認 非表示の時は、表示状態にする
				//コマンド終了時に閉じる
				if (visibleTaskPanel == false)
				{
					swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, true);
				}

				// The distance tool receives the icon path stored in TPI_MediIcon.
				this.medi = new BRIVIMEX.ES.SWAT.MeasureDistance.MeasureDistance(SwApp, TPI_MediIcon);
				this.medi.CommandFinished += new BRIVIMEX.ES.SWAT.MeasureDistance.CommandFinishedEventHandler(this.medi_CommandFinished);
				this.medi.Run();
			}
			else
			{
				runningFunction = false;
			}
		}
 
		private void medi_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes, drops the reference, then restores the pane.
			runningFunction = false;
			this.medi.CommandFinished -= new BRIVIMEX.ES.SWAT.MeasureDistance.CommandFinishedEventHandler(this.medi_CommandFinished);
			this.medi = null;

			//閉じていたタスクパネルを閉じるための処理
			if (visibleTaskPanel == false)
			{
				swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, false);
			}
		}

		/// <summary>
		/// シュミレーション結果フォルダを開く
		/// </summary>
		public void EditSimResultFolder()
		{
			// The busy flag takes Run's result, so a false return leaves every menu enabled.
			if (AgreementDisp((int)(AppInfo.App_No.App_No41)))
			{
				esrf = new BRIVIMEX.ES.SWAT.EditSimResultFolder.EditSimResultFolder(this.swApp);
				esrf.CommandFinished += new BRIVIMEX.ES.SWAT.EditSimResultFolder.CommandFinishedEventHandler(this.esrf_CommandFinished);
				runningFunction = esrf.Run();
			}
		}

		private void esrf_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the result-folder tool reference.
			runningFunction = false;
			this.esrf.CommandFinished -= new BRIVIMEX.ES.SWAT.EditSimResultFolder.CommandFinishedEventHandler(this.esrf_CommandFinished);
			esrf = null;
		}

		/// <summary>
		/// 画像取得
		/// </summary>
		public void CaptureImage()
		{
			// The busy flag takes Run's result, as in EditSimResultFolder.
			if (AgreementDisp((int)(AppInfo.App_No.App_No42)))
			{
				capi = new BRIVIMEX.ES.SWAT.CaptureImage.CaptureImage(this.swApp);
				capi.CommandFinished += new BRIVIMEX.ES.SWAT.CaptureImage.CommandFinishedEventHandler(this.capi_CommandFinished);
				runningFunction = capi.Run();
			}
		}


		private void capi_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the capture tool reference.
			runningFunction = false;
			this.capi.CommandFinished -= new BRIVIMEX.ES.SWAT.CaptureImage.CommandFinishedEventHandler(this.capi_CommandFinished);
			capi = null;
		}

		/// <summary>
		/// 一括編集ラベル
		/// </summary>
		public void BulkEditLabel()
		{
			// Runs to completion inside Run with the current LabelInfo, so there is no finished
			// handler, and runningFunction is neither set nor cleared here.
			if (AgreementDisp((int)(AppInfo.App_No.App_No43)))
			{
				this.bel = new BRIVIMEX.ES.SWAT.BulkEditLabel.BulkEditLabel(this.swApp, this.LabelInfo);
				bel.Run();
				bel = null;
			}
		}

		/// <summary>
		/// 方形穴作成
		/// </summary>
		public void CreateSquareHoleCL()
		{
			// Task-pane tool whose busy flag comes from Run; the pane is opened before Run whether
			// or not Run later reports that it started.
			if (AgreementDisp((int)(AppInfo.App_No.App_No44)))
			{

				swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
				visibleTaskPanel = swDoc2.GetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane);

				//タスクパネルの表示状態確認 非表示の時は、表示状態にする
				//コマンド終了時に閉じる
				if (visibleTaskPanel == false)
				{
					swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, true);
				}

				// The square-hole tool receives the icon path stored in TPI_CshclIcon.
				this.cshcl = new CreateSquareHoleCL.CreateSquareHoleCL(this.SwApp, TPI_CshclIcon);
				this.cshcl.CommandFinished += new BRIVIMEX.ES.SWAT.CreateSquareHoleCL.CommandFinishedEventHandler(this.cshcl_CommandFinished);
				runningFunction = cshcl.Run();
			}
		}
 
		private void cshcl_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes, drops the reference, then restores the pane.
			runningFunction = false;
			this.cshcl.CommandFinished -= new BRIVIMEX.ES.SWAT.CreateSquareHoleCL.CommandFinishedEventHandler(this.cshcl_CommandFinished);
			cshcl = null;

			//閉じていたタスクパネルを閉じるための処理
			if (visibleTaskPanel == false)
			{
				swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, false);
			}
		}

		/// <summary>
		/// バージョンの取得
		/// </summary>
		public void ShowFileVersion()
		{
			// Synchronous: flag set, agreement, Run, flag cleared.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No45)))
			{
				sfv = new ShowFileVersion.ShowFileVersion(this.swApp);
				sfv.Run();
			}
			runningFunction = false;
		}


		/// <summary>
		/// 検索ツール
		/// </summary>
		public void CheckInSearch()
		{
			// The menu-started search passes "MENU" to Run, and cis_CommandFinished clears the
			// flag afterwards.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No46)))
			{
				cis = new BRIVIMEX.ES.SWAT.CheckInSearch.CheckInSearch(this.swApp);
				cis.CommandFinished += new BRIVIMEX.ES.SWAT.CheckInSearch.CommandFinishedEventHandler(this.cis_CommandFinished);
				cis.Run("MENU");
			}
			else
			{
				runningFunction = false;
			}
		}


		private void cis_CommandFinished(object sender, System.EventArgs e)
		{
			// Shared by the menu run and the automatic run started from DisconnectFromSW.
			runningFunction = false;
			this.cis.CommandFinished -= new BRIVIMEX.ES.SWAT.CheckInSearch.CommandFinishedEventHandler(this.cis_CommandFinished);
			cis.Dispose();
			cis = null;
		}


		/// <summary>
		/// 関連部品整理
		/// </summary>
		public void AssemblyFileArrangement()
		{
			// Asynchronous; afat_CommandFinished clears the flag.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No47)))
			{
				afat = new AssemblyFileArrangement.AssemblyFileArrangement(SwApp);
				afat.CommandFinished += new BRIVIMEX.ES.SWAT.AssemblyFileArrangement.CommandFinishedEventHandler(this.afat_CommandFinished);
				afat.Run();
			}
			else
			{
				runningFunction = false;
			}
		}

		private void afat_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, then unsubscribes and disposes the arrangement tool.
			runningFunction = false;
			this.afat.CommandFinished -= new BRIVIMEX.ES.SWAT.AssemblyFileArrangement.CommandFinishedEventHandler(this.afat_CommandFinished);
			afat.Dispose();
			afat = null;
		}


		/// <summary>
		/// 角度二等分線作成
		/// </summary>
		public void CreateBisector()
		{
			// Task-pane tool; its state is restored in cb_CommandFinished.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No48)))
			{

				swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
				visibleTaskPanel = swDoc2.GetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane);

				//タスクパネルの表示状態確認 非表示の時は、表示状態にする
				//コマンド終了時に閉じる
				if (visibleTaskPanel == false)
				{
					swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, true);
				}

				// The bisector tool receives the icon path stored in TPI_CbIcon.
				cb = new CreateBisector.CreateBisector(SwApp, TPI_CbIcon);
				cb.CommandFinished += new BRIVIMEX.ES.SWAT.CreateBisector.CommandFinishedEventHandler(this.cb_CommandFinished);
				cb.Run();
			}
			else
			{
				runningFunction = false;
			}
		}

		private void cb_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes, drops the reference, then restores the pane.
			runningFunction = false;
			this.cb.CommandFinished -= new BRIVIMEX.ES.SWAT.CreateBisector.CommandFinishedEventHandler(this.cb_CommandFinished);
			cb = null;

			//閉じていたタスクパネルを閉じるための処理
			if (visibleTaskPanel == false)
			{
				swDoc2.SetToolbarVisibility((int)swToolbars_e.swToolbarTaskPane, false);
			}
		}


		/// <summary>
		/// ボディ情報
		/// </summary>
		public void GetBodyInfo()
		{
			// Run returns false when the user cancels; on true the flag stays set until
			// gbi_CommandFinished.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No49)))
			{
				this.gbi = new GetBodyInfo.GetBodyInfo(SwApp);
				this.gbi.CommandFinished += new BRIVIMEX.ES.SWAT.GetBodyInfo.CommandFinishedEventHandler(this.gbi_CommandFinished);
				if (!gbi.Run())
				{
					runningFunction = false;
					return;			//キャンセル時は、ここで終了
				}
			}
			else
			{
				runningFunction = false;
			}
		}

		private void gbi_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the body-info reference.
			runningFunction = false;
			this.gbi.CommandFinished -= new BRIVIMEX.ES.SWAT.GetBodyInfo.CommandFinishedEventHandler(this.gbi_CommandFinished);
			gbi = null;
		}


		/// <summary>
		/// アセンブリツリー出力
		/// </summary>
		public void EditAssemblyTree()
		{
			// Same cancel-aware pattern as GetBodyInfo.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No50)))
			{
				this.eat = new EditAssemblyTree.EditAssemblyTree(SwApp);
				this.eat.CommandFinished += new BRIVIMEX.ES.SWAT.EditAssemblyTree.CommandFinishedEventHandler(this.eat_CommandFinished);
				if (!eat.Run())
				{
					runningFunction = false;
					return;			//キャンセル時は、ここで終了
				}
			}
			else
			{
				runningFunction = false;
			}
		}


		private void eat_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the tree tool reference.
			runningFunction = false;
			this.eat.CommandFinished -= new BRIVIMEX.ES.SWAT.EditAssemblyTree.CommandFinishedEventHandler(this.eat_CommandFinished);
			eat = null;
		}


		/// <summary>
		/// 形状干渉距離測定
		/// </summary>
		public void MeasureClosestDist()
		{
			// Same cancel-aware pattern as GetBodyInfo.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No51)))
			{
				mcd = new MeasureClosestDist.MeasureClosestDist(SwApp);
				mcd.CommandFinished += new BRIVIMEX.ES.SWAT.MeasureClosestDist.CommandFinishedEventHandler(this.mcd_CommandFinished);
				if (!mcd.Run())
				{
					runningFunction = false;
					return;			//キャンセル時は、ここで終了
				}
			}
			else
			{
				runningFunction = false;
			}
		}


		private void mcd_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the measurement tool reference.
			runningFunction = false;
			this.mcd.CommandFinished -= new BRIVIMEX.ES.SWAT.MeasureClosestDist.CommandFinishedEventHandler(this.mcd_CommandFinished);
			mcd = null;
		}

		/// <summary>
		/// PDM-WGプロパティ編集
		/// </summary>
		public void PDMWGPropertyEdit()
		{
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No52)))
			{
				// Obtains the workgroup vault object before the tool is built; a null result means
				// the connection failed.
				object vault = BRIVIMEX.ES.SWAT.PDMWGPropertyEdit.PDMWGPropertyEdit.GetPDMWGInstance();
				if (vault == null)
				{
					// Shows a stop-icon message with an OK button, then clears the flag, since no
					// tool was started.
					SwApp.SendMsgToUser2("SOLIDWORKS Workgroup PDMとの接続に失敗しました。", (int)swMessageBoxIcon_e.swMbStop, (int)swMessageBoxBtn_e.swMbOk);
					runningFunction = false;
					return;		//連携に失敗した場合はここで終了
				}

				// The tool receives the vault object obtained above along with the application.
				this.pwgpe = new PDMWGPropertyEdit.PDMWGPropertyEdit(SwApp, vault);
				this.pwgpe.CommandFinished += new BRIVIMEX.ES.SWAT.PDMWGPropertyEdit.CommandFinishedEventHandler(this.pwgpe_CommandFinished);
				if (!pwgpe.Run())
				{
					runningFunction = false;
					return;			//キャンセル時は、ここで終了
				}
			}
			else
			{
				runningFunction = false;
			}
		}


		private void pwgpe_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the property-edit tool reference.
			runningFunction = false;
			this.pwgpe.CommandFinished -= new BRIVIMEX.ES.SWAT.PDMWGPropertyEdit.CommandFinishedEventHandler(this.pwgpe_CommandFinished);
			this.pwgpe = null;
		}

		/// <summary>
		/// アセンブリ拡張開く
		/// </summary>
		public void OpenAssemblyEx()
		{
			// Same cancel-aware pattern: Run returning false clears the flag here, and true leaves
			// the clearing to oae_CommandFinished.
			runningFunction = true;
			if (AgreementDisp((int)AppInfo.App_No.App_No53))
			{
				this.oae = new BRIVIMEX.ES.SWAT.OpenAssemblyEx.OpenAssemblyEx(this.SwApp);
				this.oae.CommandFinished += new BRIVIMEX.ES.SWAT.OpenAssemblyEx.CommandFinishedEventHandler(this.oae_CommandFinished);
				if (!oae.Run())
				{
					runningFunction = false;
					return;			//キャンセル時は、ここで終了
				}
			}
			else
			{
				runningFunction = false;
			}
		}


		private void oae_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the reference.
			runningFunction = false;
			this.oae.CommandFinished -= new BRIVIMEX.ES.SWAT.OpenAssemblyEx.CommandFinishedEventHandler(this.oae_CommandFinished);
			this.oae = null;
		}

		/// <summary>
		/// ファイル一括名前変更
		/// </summary>
		public void RenameFiles()
		{
			// Same cancel-aware pattern as the other tools whose Run returns a bool.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No54)))
			{
				rfs = new RenameFiles.RenameFiles(SwApp);
				rfs.CommandFinished += new BRIVIMEX.ES.SWAT.RenameFiles.CommandFinishedEventHandler(this.rfs_CommandFinished);
				if (!rfs.Run())
				{
					runningFunction = false;
					return;			//キャンセル時は、ここで終了
				}
			}
			else
			{
				runningFunction = false;
			}
		}


		private void rfs_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the rename tool reference.
			runningFunction = false;
			this.rfs.CommandFinished -= new BRIVIMEX.ES.SWAT.RenameFiles.CommandFinishedEventHandler(this.rfs_CommandFinished);
			rfs = null;
		}

		/// <summary>
		/// 穴着色
		/// </summary>
		public void HoleColoring()
		{
			// Same cancel-aware pattern.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No55)))
			{
				hci = new HoleColoring.HoleColoring(SwApp);
				hci.CommandFinished += new BRIVIMEX.ES.SWAT.HoleColoring.CommandFinishedEventHandler(this.hci_CommandFinished);
				if (!hci.Run())
				{
					runningFunction = false;
					return; //キャンセル時は、ここで終了
				}
			}
			else
			{
				runningFunction = false;
			}
		}


		private void hci_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the coloring tool reference.
			runningFunction = false;
			this.hci.CommandFinished -= new BRIVIMEX.ES.SWAT.HoleColoring.CommandFinishedEventHandler(this.hci_CommandFinished);
			hci = null;
		}

		/// <summary>
		/// 定型句挿入
		/// </summary>
		public void InsertFixedPhrase()
		{
			// Same cancel-aware pattern.
			runningFunction = true;
			if (AgreementDisp((int)(AppInfo.App_No.App_No56)))
			{
				ifp = new InsertFixedPhrase.InsertFixedPhrase(SwApp);
				ifp.CommandFinished += new BRIVIMEX.ES.SWAT.InsertFixedPhrase.CommandFinishedEventHandler(this.ifp_CommandFinished);
				if (!ifp.Run())
				{
					runningFunction = false;
					return; //キャンセル時は、ここで終了
				}
			}
			else
			{
				runningFunction = false;
			}
		}


		private void ifp_CommandFinished(object sender, System.EventArgs e)
		{
			// Clears the flag, unsubscribes and drops the phrase tool reference.
			runningFunction = false;
			this.ifp.CommandFinished -= new BRIVIMEX.ES.SWAT.InsertFixedPhrase.CommandFinishedEventHandler(this.ifp_CommandFinished);
			ifp = null;
		}


		/// <summary>
		/// 言語変換
		/// </summary>
		public void SetLanguage()
		{
			// No agreement dialog is shown for language selection; the tool receives the current
			// Title, including any license subtitle.
			runningFunction = true;
			new BRIVIMEX.ES.SWAT.SetLanguage.SetLanguage(this.swApp, Title).Run();
			runningFunction = false;
		}

		/// <summary>
		/// バージョン表示_メインメニュー
		/// </summary>
		public void VersionDisp()
		{
			runningFunction = true;
			// The dialog shows the validated license's period; ShowDialog blocks until it closes,
			// and the flag is cleared afterwards.
			VersionDispMenu vers = new VersionDispMenu(license.LicensedFrom, license.LicensedTo);
			vers.ShowDialog();
			runningFunction = false;
		}

		#region 承諾ダイアログ
		/// <summary>
		/// 承諾ダイアログ表示
		/// </summary>
		/// <param name="AppNo">使用承諾ダイアログ上のナンバー</param>
		public bool AgreementDisp(int AppNo)
		{
			// Reads the per-tool agreement flag from HKCU REG_KEY_NAME\Settings, named Application
			// plus the two-digit number; for example AppNo 12 reads "Application12". A missing key
			// or value yields 0. If the flag equals DispFlg.OFF the agreement dialog is shown and
			// true is returned only for OK; any other stored value returns true without a dialog.
			// This method only reads the flag and never writes it.
			int AgreementFlg = 0;

			string SWAT_REG_KEY = Path.Combine(SwAddin.REG_KEY_NAME, SwAddin.SUB_KEY_SET);
			RegistryKey reg = Registry.CurrentUser.OpenSubKey(SWAT_REG_KEY, false);
			if (reg != null)
			{
				string strApp = SwAddin.REG_NAME_APP + AppNo.ToString("00");
				// The int cast requires the stored value to be a DWORD; a string value throws
				// InvalidCastException.
				AgreementFlg = (int)reg.GetValue(strApp, 0);

				reg.Close();
			}

			//使用承諾に"0"が格納されているとき、使用承諾ダイアログを表示
			if (AgreementFlg == (int)(AppInfo.DispFlg.OFF))
			{
				// The dialog receives the tool number so it can show the terms for that tool;
				// closing it with any result other than OK falls through to return false.
				AgreementDispMenu AgreeMenu = new AgreementDispMenu(AppNo);
				System.Windows.Forms.DialogResult result = AgreeMenu.ShowDialog();
				// イベントが発生
				if (result == System.Windows.Forms.DialogResult.OK)
				{
					return true;
				}
			}
			else
			{
				return true;
			}

			// Reached only when the dialog was shown and not confirmed; callers then clear
			// runningFunction or skip the tool.
			return false;

		}

		#endregion

		#endregion

		#region Menu Control
		/// <summary>
		/// すべてのファイルに対応
		/// </summary>
		/// <returns></returns>
		public int MenuControl_Always()
		{
			// SolidWorks calls the enable methods by name to set each item's state. All of them
			// return DispFlg.OFF while a tool is running; this one returns ON in every other case,
			// whatever the active document.
			int active = (int)AppInfo.DispFlg.OFF;

			if (runningFunction) { return active; }

			// Every enable method reapplies the current culture before answering, but only when no
			// tool is running.
			CultureSet.SetCurrentCulture();

			active = (int)AppInfo.DispFlg.ON;

			return active;
		}

		/// <summary>
		/// 対象ファイルなしに対応
		/// </summary>
		/// <returns></returns>
		public int MenuControl_None()
		{
			// ON only when no document is active; any open document, whatever its type, disables
			// the item.
			int active = (int)AppInfo.DispFlg.OFF;

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			if (((ModelDoc2)swApp.ActiveDoc) == null)
			{
				active = (int)AppInfo.DispFlg.ON;
			}
			return active;
		}
		/// <summary>
		/// 部品ファイルに対応
		/// </summary>
		/// <returns></returns>
		public int MenuControl_Part()
		{
			// ON only when the active document is a part; a null ActiveDoc is checked first so
			// GetType is never called on null.
			int active = (int)AppInfo.DispFlg.OFF;

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			ModelDoc2 stModDoc = (ModelDoc2)swApp.ActiveDoc;
			if (stModDoc != null && stModDoc.GetType() == (int)swDocumentTypes_e.swDocPART)
			{
				active = (int)AppInfo.DispFlg.ON;
			}

			return active;
		}
		/// <summary>
		/// 図面ファイルに対応
		/// </summary>
		/// <returns></returns>
		public int MenuControl_Draw()
		{
			// ON only when the active document is a drawing.
			int active = (int)AppInfo.DispFlg.OFF;

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			ModelDoc2 stModDoc = (ModelDoc2)swApp.ActiveDoc;
			if (stModDoc != null && stModDoc.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
			{
				active = (int)AppInfo.DispFlg.ON;
			}

			return active;
		}
		/// <summary>
		/// アセンブリファイルに対応
		/// </summary>
		/// <returns></returns>
		public int MenuControl_Assy()
		{
			// ON only when the active document is an assembly.
			int active = (int)AppInfo.DispFlg.OFF;

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			ModelDoc2 stModDoc = (ModelDoc2)swApp.ActiveDoc;
			if (stModDoc != null && stModDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
			{
				active = (int)AppInfo.DispFlg.ON;
			}

			return active;
		}
		/// <summary>
		/// パーツ・アセンブリファイルに対応
		/// </summary>
		/// <returns></returns>
		public int MenuControl_PartAssy()
		{
			// ON for a part or assembly; OFF with no document or for a drawing.
			int active = (int)(AppInfo.DispFlg.OFF);

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			ModelDoc2 stModDoc = (ModelDoc2)swApp.ActiveDoc;
			if (stModDoc != null)
			{
				if (stModDoc.GetType() == (int)swDocumentTypes_e.swDocPART ||
					stModDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
				{
					active = (int)(AppInfo.DispFlg.ON);
				}
			}

			return active;
		}
		/// <summary>
		/// 部品ファイル・図面ファイル・アセンブリファイルに対応
		/// </summary>
		/// <returns></returns>
		public int MenuControl_PartAssyDraw()
		{
			// ON for any active part, assembly or drawing; OFF only when no document is open or
			// the type is none of these.
			int active = (int)(AppInfo.DispFlg.OFF);

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			ModelDoc2 stModDoc = (ModelDoc2)swApp.ActiveDoc;
			if (stModDoc != null)
			{
				if (stModDoc.GetType() == (int)swDocumentTypes_e.swDocPART ||
					stModDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY ||
					stModDoc.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
				{
					active = (int)(AppInfo.DispFlg.ON);
				}
			}

			return active;
		}
		/// <summary>
		/// 部品ファイル・アセンブリファイル・ファイルなしに対応
		/// </summary>
		/// <returns></returns>
		public int MenuControl_PartAssyNone()
		{
			// ON when no document is open or the active document is a part or assembly; drawings
			// are the only case left OFF.
			int active = (int)(AppInfo.DispFlg.OFF);

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			ModelDoc2 stModDoc = (ModelDoc2)swApp.ActiveDoc;
			if (stModDoc == null)
			{
				active = (int)(AppInfo.DispFlg.ON);
			}
			else
			{
				if (stModDoc.GetType() == (int)swDocumentTypes_e.swDocPART ||
					stModDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
				{
					active = (int)(AppInfo.DispFlg.ON);
				}
			}

			return active;
		}

		/// <summary>
		/// アセンブリファイル・ファイルなしに対応
		/// </summary>
		/// <returns></returns>
		public int MenuControl_AssyNone()
		{
			// ON when no document is open or the active document is an assembly.
			int active = (int)(AppInfo.DispFlg.OFF);

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			ModelDoc2 stModDoc = (ModelDoc2)swApp.ActiveDoc;
			if (stModDoc == null)
			{
				active = (int)(AppInfo.DispFlg.ON);
			}
			else
			{
				if (stModDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
				{
					active = (int)(AppInfo.DispFlg.ON);
				}
			}

			return active;
		}

		/// <summary>
		/// PDM製品のときに表示する
		/// </summary>
		/// <returns></returns>
		public int MenuControl_PDM()
		{
			// Tries the first PDM registry key under HKLM and falls back to the second; the item
			// is ON only when one of them has a value named Location and a document is active.
			int active = (int)AppInfo.DispFlg.OFF;

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			RegistryKey PDM_RegKey =
				Registry.LocalMachine.OpenSubKey(SwAddin.REG_KEY_NAME_PDM0708, false);
			if (PDM_RegKey == null)
			{
				PDM_RegKey =
					Registry.LocalMachine.OpenSubKey(SwAddin.REG_KEY_NAME_PDM09, false);
			}

			if (PDM_RegKey != null && (ModelDoc2)swApp.ActiveDoc != null)
			{
				string[] names = PDM_RegKey.GetValueNames();
				// The loop continues after a match, but the result is the same, since a match only
				// ever sets ON.
				foreach (string name in names)
				{
					if (name == "Location")
					{
						active = (int)(AppInfo.DispFlg.ON);
					}
				}
			}

			return active;
		}

		/// <summary>
		/// PDM製品もしくはファイルを開いていないときに表示する
		/// </summary>
		/// <returns></returns>
		public int MenuControl_PDMNone()
		{
			// Uses the same two-key lookup as MenuControl_PDM and then requires a value named
			// Location. With an active document it must also be of type none; with nothing open
			// the Location check alone decides. For example, with no document open, the first key
			// missing and the second holding Location, the result is ON.
			int active = (int)AppInfo.DispFlg.OFF;

			if (runningFunction) { return active; }

			CultureSet.SetCurrentCulture();

			RegistryKey PDM_RegKey =
				Registry.LocalMachine.OpenSubKey(SwAddin.REG_KEY_NAME_PDM0708, false);
			if (PDM_RegKey == null)
			{
				PDM_RegKey =
					Registry.LocalMachine.OpenSubKey(SwAddin.REG_KEY_NAME_PDM09, false);
			}

			if (PDM_RegKey != null)
			{
				ModelDoc2 stModDoc = (ModelDoc2)swApp.ActiveDoc;
				if (stModDoc != null)
				{
					// An active document only counts when its type is swDocNONE; parts, assemblies
					// and drawings leave the item OFF.
					if (stModDoc.GetType() == (int)swDocumentTypes_e.swDocNONE)
					{
						string[] names = PDM_RegKey.GetValueNames();
						foreach (string name in names)
						{
							if (name == "Location")
							{
								active = (int)(AppInfo.DispFlg.ON);
							}
						}
					}
				}
				else
				{
					// With no active document the Location value alone decides the result.
					string[] names = PDM_RegKey.GetValueNames();
					foreach (string name in names)
					{
						if (name == "Location")
						{
							active = (int)(AppInfo.DispFlg.ON);
						}
					}
				}
			}

			return active;
		}
		#endregion
	}
}
