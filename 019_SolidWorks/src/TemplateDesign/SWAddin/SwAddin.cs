/*
 * Connects the add-in to SolidWorks and builds its user interface. On connect, it stores the host
 * application and add-in cookie, sets up an optional log file and checks the license. It then
 * registers itself for callbacks and adds menus and a toolbar. The menu callbacks are strings of
 * the form CallbackCommand(n) and CallbackStatus(n), which the host calls back by name on this
 * object. Those calls open the main form or the version dialog, with a shared execution flag
 * keeping such windows from stacking. A nested handler class attaches and detaches per-document
 * events, keyed in a hashtable so that each open document gets one handler.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using TemplateDesign.Common;
using System.Collections.Generic;
using TemplateDesign.Menu;

namespace TemplateDesign.SWAddin
{
    [Guid("AFC04588-B15A-4EA4-B859-649FE654F330"), ComVisible(true)]
    public partial class SwAddin : ISwAddin
    {
        #region EventHandler
        public partial class ModelEventsHandler
        {
            public ModelEventsHandler(ModelDoc2 sldModel)
            {
                // This is ModelDoc2.GetType, which returns the SolidWorks document type as an int,
                // not object.GetType; any other type leaves all three typed references null, so
                // Attach and Detach then do nothing.
                documentType = sldModel.GetType();

                switch (documentType)
                {
                    case (int)swDocumentTypes_e.swDocPART:
                        sldPart = (PartDoc)sldModel;
                        break;

                    case (int)swDocumentTypes_e.swDocASSEMBLY:
                        sldAsm = (AssemblyDoc)sldModel;
                        break;

                    case (int)swDocumentTypes_e.swDocDRAWING:
                        sldDraw = (DrawingDoc)sldModel;
                        break;
                }
            }
            public void Attach()
            {
                // Dispatches to the attach method that matches the type captured in the
                // constructor, so only one document-specific set of events is hooked.
                switch (documentType)
                {
                    case (int)swDocumentTypes_e.swDocPART:
                        AttachPartDocEvents();
                        break;

                    case (int)swDocumentTypes_e.swDocASSEMBLY:
                        AttachAssemblyDocEvents();
                        break;

                    case (int)swDocumentTypes_e.swDocDRAWING:
                        AttachDrawingDocEvents();
                        break;
                }
            }
            public void Detach()
            {
                switch (documentType)
                {
                    case (int)swDocumentTypes_e.swDocPART:
                        DetachPartDocEvents();
                        break;

                    case (int)swDocumentTypes_e.swDocASSEMBLY:
                        DetachAssemblyDocEvents();
                        break;

                    case (int)swDocumentTypes_e.swDocDRAWING:
                        DetachDrawingDocEvents();
                        break;
                }
                // Clearing the typed references after detaching lets the document's COM wrappers
                // be released once nothing else holds them.
                sldPart = null;
                sldAsm = null;
                sldDraw = null;
            }
            int ModelDoc_ChangeCustomPropertyNotify(string propName, string Configuration, string oldValue, string NewValue, int valueType)
            {
                // Shows the property name, configuration, old value, new value and value type in
                // an information box each time a custom property changes.
                MessageBox.Show(string.Format("ChangeCustomPropertyNotify:{0},{1},{2},{3},{4}", propName, Configuration, oldValue, NewValue, valueType), "SWEVENT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 1;
            }
            int ModelDoc_DestroyNotify()
            {
                // When the document is destroyed, its events are unhooked so the closed document
                // raises no further callbacks into this handler.
                Detach();
                return 0;
            }
            private PartDoc sldPart;
            private AssemblyDoc sldAsm;
            private DrawingDoc sldDraw;
            private int documentType;
        }
        #endregion

        #region COM regist
        [ComRegisterFunction()]
        public static void RegisterFunction(Type myType)
        {
            try
            {
                // Writes the machine-wide add-in key named by the class GUID, with a default value
                // of 0, a title and a description; any failure, such as lacking rights to write
                // this hive, is swallowed.
                RegistryKey rk = Registry.LocalMachine.CreateSubKey("SOFTWARE\\SolidWorks\\AddIns\\{" + myType.GUID.ToString() + "}");
                rk.SetValue(null, 0);
                rk.SetValue("Title", "TemplateDesign", Microsoft.Win32.RegistryValueKind.String);
                rk.SetValue("Description", "テンプレート設計支援ツール", Microsoft.Win32.RegistryValueKind.String);
                rk.Close();

                // The per-user startup key with default value 1 marks the add-in to load when
                // SolidWorks starts.
                RegistryKey rkStartup = Registry.CurrentUser.CreateSubKey("Software\\SolidWorks\\AddInsStartup\\{" + myType.GUID.ToString() + "}");
                rkStartup.SetValue(null, 1);
                rkStartup.Close();
            }
            catch
            {
            }
        }

        [ComUnregisterFunction()]
        public static void UnregisterFunction(Type myType)
        {
            try
            {
                // Deletes both keys written at registration; an exception on the first deletion
                // skips the second, because both share one try block.
                Registry.LocalMachine.DeleteSubKey("SOFTWARE\\SolidWorks\\AddIns\\{" + myType.GUID.ToString() + "}");
                Registry.CurrentUser.DeleteSubKey("Software\\SolidWorks\\AddInsStartup\\{" + myType.GUID.ToString() + "}");
            }
            catch
            {
            }
        }
        #endregion

        #region Property
        /// <summary>
        /// Maps a form type to whether that form is currently shown; CallbackStatus reads it, and
        /// objGeneralMenu_FormClosed sets an entry back to false.
        /// </summary>
        private Dictionary<Type, bool> FormShownMgrDic = new Dictionary<Type, bool>();
        /// <summary>
        /// Maps a menu command to the form type it opens, linking CallbackStatus ids to entries in
        /// FormShownMgrDic.
        /// </summary>
        private Dictionary<Enums.MenuCommand, Type> CallBackIdDic = new Dictionary<Enums.MenuCommand, Type>();
        /// <summary>
        /// Each entry's Is flags choose the document-type menus it appears in, and its Pos values
        /// give its position there; for example, with no document open only the second entry
        /// qualifies, at position 1.
        /// </summary>
        private List<AddMenuItem> MenuItemList = new List<AddMenuItem>()
        {
            new AddMenuItem { MenuTiltle = "テンプレート設計支援ツール", id = Enums.MenuCommand.TemplateDesignSupportTools, IsNone = false, PosNone = 0, IsAssy = true, PosAssy = 0, IsPart = true, PosPart = 0, IsDraw = true, PosDraw = 0},
            new AddMenuItem { MenuTiltle = "バージョン情報", id = Enums.MenuCommand.VersionDispMenu, IsNone = true, PosNone = 1, IsAssy = true, PosAssy = 1, IsPart = true, PosPart = 1, IsDraw = true, PosDraw = 1},

        };
        private class AddMenuItem
        {
            public string MenuTiltle { get; set; }
            public Enums.MenuCommand id { get; set; }

            public bool IsNone { get; set; }
            public int PosNone { get; set; }
            public bool IsAssy { get; set; }
            public int PosAssy { get; set; }
            public bool IsPart { get; set; }
            public int PosPart { get; set; }
            public bool IsDraw { get; set; }
            public int PosDraw { get; set; }
        }
        /// <summary>
        /// Records every document type whose top-level menu AddCommand created, so RemoveCommand
        /// removes exactly those.
        /// </summary>
        private List<swDocumentTypes_e> RemoveMenuDoc = new List<swDocumentTypes_e>();
        private List<Tuple<swDocumentTypes_e, AddMenuItem>> RemovePopupMenuDoc = new List<Tuple<swDocumentTypes_e, AddMenuItem>>();

        /// <summary>
        /// AgreementDisp joins REG_KEY_NAME and SUB_KEY_SET under the current user and reads
        /// REG_NAME_APP plus a two-digit application number.
        /// </summary>
        public const string REG_KEY_NAME = "Software\\BRIVIMEX\\TemplateDesignSupportTools";
        public const string SUB_KEY_SET = "Settings";
        public const string SUB_KEY_AGREE = "Agreements";
        public const string SUB_KEY_LICENSE = "License";
        public const string REG_NAME_VER = "Version";
        public const string REG_NAME_APP = "Application";
        public const string REG_NAME_SHOW_INFO = "ShowInformation";

        /// <summary>
        /// Created and validated in ConnectToSW; VersionDispMenu reads its licensed-from and
        /// licensed-to values, so it depends on a prior successful connect.
        /// </summary>
        private LicenseChecker license;
        /// <summary>
        /// Holds the id returned by AddToolbar4 so RemoveCommand can remove the same toolbar.
        /// </summary>
        private int ToolbarId = 0;
        #endregion

        #region public Method
        //-----------------------------------------------------
        // ConnectToSW
        //-----------------------------------------------------
        public bool ConnectToSW(object ThisSW, int Cookie)
        {
            // Stored in SwUtil so that the forms and helpers share the same host instance and
            // add-in cookie.
            SwUtil.SldApp = (SldWorks)ThisSW;
            SwUtil.AddinID = Cookie;

            Cls_Utility.LogLineNo = 1;
            string tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "TemplateDesign");
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            // Log files go under the user's application-data folder, one per session, with a name
            // stamped down to the second.
            Cls_Utility.LogFilePath = Path.Combine(tempPath, string.Format("templateDesign_log_{0}.log", DateTime.Now.ToString("yyyyMMddhhmmss")));

            if (Directory.Exists(tempPath))
            {
                // Log writing turns on only when a file named brivimexDebug.txt exists in the log
                // folder.
                Cls_Utility.WriteLogKey = File.Exists(Path.Combine(tempPath, "brivimexDebug.txt"));
            }

            Cls_Utility.WriteLog("SOLiShieLog：ライセンス認証開始");
            // The license checker gets the host application and the folder this assembly was
            // loaded from.
            license = new LicenseChecker(SwUtil.GetApp(), Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            license.Validate();

            if (!license.IsLicensed)
            {
                Cls_Utility.WriteLog(string.Format("SOLiShieLog：ライセンス認証不可"));
            }
            else
            {
                Cls_Utility.WriteLog(string.Format("SOLiShieLog：ライセンス認証可"));
            }

            Cls_Utility.WriteLog("SOLiShieLog：ライセンス認証終了");

            if (!license.IsLicensed)
            {
                // Returning false here stops before callbacks, menus or toolbar are registered, so
                // an unlicensed session adds no UI.
                return false;
            }

            // Registers this object as the target of the callback strings used by the menu and
            // toolbar items, so it must succeed before AddCommand runs.
            bool bRet = SwUtil.SldApp.SetAddinCallbackInfo(0, this, SwUtil.AddinID);

            if (bRet == false)
            {
                return false;
            }

            // With a handler attached, unhandled exceptions on Windows Forms threads go to
            // Application_ThreadException instead of the default error dialog.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            AddCommand();
            return true;
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The exception is discarded without logging.
            return;
        }
        //-----------------------------------------------------
        // DisconnectFromSW
        //-----------------------------------------------------
        public bool DisconnectFromSW()
        {
            // Removes the menus and toolbar first, then runs two collect-and-finalize passes so
            // that COM wrappers finalized in the first pass are collected in the second before the
            // host unloads the add-in.
            RemoveCommand();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return true;
        }
        #endregion

        #region Private Method

        /// <summary>
        /// コマンドの追加
        /// </summary>
        private void AddCommand()
        {
            //イメージ指定
            List<string> IconList = new List<string> {
                        Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "images", "テンプレート設計支援ツール.bmp")
                    };

            // Every document type gets a key and a false value here, which becomes true once a
            // top-level menu is added for that type.
            Dictionary<swDocumentTypes_e, bool> avmenuDicWk = new Dictionary<swDocumentTypes_e, bool>();
            // The value for each document type is the position passed to AddMenu for the top-level
            // menu; all four are 0.
            Dictionary<swDocumentTypes_e, int> avmenuDic = new Dictionary<swDocumentTypes_e, int>();

            //アドイン情報を初期化
            avmenuDic.Add(swDocumentTypes_e.swDocNONE, 0);
            avmenuDic.Add(swDocumentTypes_e.swDocASSEMBLY, 0);
            avmenuDic.Add(swDocumentTypes_e.swDocPART, 0);
            avmenuDic.Add(swDocumentTypes_e.swDocDRAWING, 0);

            //メニューとツールバーの追加
            foreach (KeyValuePair<swDocumentTypes_e, int> avItem in avmenuDic)
            {

                // Added before the inner loop, so a type with no eligible items still gets an
                // entry, left false.
                avmenuDicWk.Add(avItem.Key, false);

                // Ensures that the top-level menu for a document type is created only once, and
                // only when at least one item qualifies for that type.
                bool IsFirstAdd = true;
                foreach (var menuItem in MenuItemList)
                {
                    int iPos = 0;

                    switch (avItem.Key)
                    {
                        case swDocumentTypes_e.swDocNONE:
                            // The continue skips this item for the current document type;
                            // otherwise the item's position for that type is used.
                            if (!menuItem.IsNone) continue; iPos = menuItem.PosNone;
                            break;
                        case swDocumentTypes_e.swDocASSEMBLY:
                            if (!menuItem.IsAssy) continue; iPos = menuItem.PosAssy;
                            break;
                        case swDocumentTypes_e.swDocPART:
                            if (!menuItem.IsPart) continue; iPos = menuItem.PosPart;
                            break;
                        case swDocumentTypes_e.swDocDRAWING:
                            if (!menuItem.IsDraw) continue; iPos = menuItem.PosDraw;
                            break;
                    }

                    if (IsFirstAdd)
                    {
                        // For example, the part type creates this menu when the first list item
                        // qualifies, and the second item is then added without creating it again.
                        SwUtil.SldApp.AddMenu((int)avItem.Key, "Tempalate Design Support Tools", avItem.Value);
                        RemoveMenuDoc.Add(avItem.Key);
                        IsFirstAdd = false;
                        avmenuDicWk[avItem.Key] = true;
                    }

                    // An item gets an icon only when some path in IconList has a file name,
                    // without extension, that matches its title; otherwise null is passed and the
                    // item has no bitmap.
                    if (IconList.FindIndex(a => Path.GetFileNameWithoutExtension(a).Equals(menuItem.MenuTiltle, StringComparison.OrdinalIgnoreCase)) != -1)
                        SwUtil.SldApp.AddMenuItem4((int)avItem.Key, SwUtil.AddinID, menuItem.MenuTiltle + "@" + "Tempalate Design Support Tools", iPos, $"CallbackCommand({(int)menuItem.id})", $"CallbackStatus({(int)menuItem.id})", menuItem.MenuTiltle, IconList[IconList.FindIndex(a => Path.GetFileNameWithoutExtension(a).Equals(menuItem.MenuTiltle, StringComparison.OrdinalIgnoreCase))]);
                    else
                        SwUtil.SldApp.AddMenuItem4((int)avItem.Key, SwUtil.AddinID, menuItem.MenuTiltle + "@" + "Tempalate Design Support Tools", iPos, $"CallbackCommand({(int)menuItem.id})", $"CallbackStatus({(int)menuItem.id})", menuItem.MenuTiltle, null);
                }
            }

            //--------------
            //ツールバーの追加
            //--------------
            string imagePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "images");
            // The toolbar uses 16x16 and 32x32 bitmaps from the images folder and is offered for
            // part, assembly and drawing documents.
            ToolbarId = SwUtil.SldApp.AddToolbar4(SwUtil.AddinID, "Tempalate Design Support Tools", Path.Combine(imagePath, "TemplateDesign_16x16.bmp"), Path.Combine(imagePath, "TemplateDesign_32x32.bmp"), -1, (int)(swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
            // Its single button, at index 0, calls TemplateDesignSupportTools; the host calls
            // MenuControl_PartAssyDraw to decide whether it is enabled, so the button is enabled
            // only when a part, assembly or drawing is active.
            SwUtil.SldApp.AddToolbarCommand2(SwUtil.AddinID, ToolbarId, 0, "TemplateDesignSupportTools", "MenuControl_PartAssyDraw", "テンプレート設計支援ツール", "テンプレート設計支援ツール");
        }

        /// <summary>
        /// コマンドの削除
        /// </summary>
        private void RemoveCommand()
        {
            foreach (var avItem in RemoveMenuDoc)
            {
                try
                {
                    // Each removal is wrapped on its own, so a failure for one document type does
                    // not stop the others or the toolbar removal.
                    SwUtil.SldApp.RemoveMenu((int)avItem, "Tempalate Design Support Tools", string.Empty);
                }
                catch (Exception)
                { }
            }

            foreach (var avItem in RemovePopupMenuDoc)
            {
            }

            try
            {
                // Uses the id saved in AddCommand; if the toolbar was never added, ToolbarId is
                // still 0 and any exception is swallowed.
                SwUtil.SldApp.RemoveToolbar2(SwUtil.AddinID, ToolbarId);
            }
            catch
            {
            }
        }

        public void CallbackCommand(int callbackId)
        {
            // The id arrives from the callback string built in AddCommand; ids with no matching
            // case are ignored.
            switch ((Enums.MenuCommand)callbackId)
            {
                case Enums.MenuCommand.TemplateDesignSupportTools:
                    TemplateDesignSupportTools();
                    break;
                case Enums.MenuCommand.VersionDispMenu:
                    VersionDispMenu();
                    break;
            }
        }

        public bool TemplateDesignSupportTools()
        {
            //表示
            if (!Common.Cls_Execution.isExec)
            {
                // The main form opens only when application 0's agreement is already recorded in
                // the registry or accepted in the dialog.
                if (AgreementDisp(0))
                {
                    // The form is modeless, so Show returns at once and the flag is left set; this
                    // method never clears it.
                    Common.Cls_Execution.isExec = true;
                    FrmMainMenu FrmMainMenu = new FrmMainMenu(SwUtil.GetApp());
                    FrmMainMenu.Show();
                }
            }

            return true;
        }
        public bool VersionDispMenu()
        {
            bool rtn = true;
            //表示
            if (!Common.Cls_Execution.isExec)
            {
                // The flag is set around a modal dialog and cleared once ShowDialog returns, so it
                // blocks other launches only while the dialog is open.
                Common.Cls_Execution.isExec = true;
                var VersionDisp = new VersionDispMenu(license.LicensedFrom, license.LicensedTo);
                VersionDisp.ShowDialog();
                Common.Cls_Execution.isExec = false;
            }

            return rtn;
        }

        public int CallbackStatus(int callbackId)
        {
            Enums.MenuCommand id = (Enums.MenuCommand)callbackId;
            // Disables a menu item only when its command maps to a form type whose entry in
            // FormShownMgrDic is true; an unmapped command or an untracked form leaves it enabled.
            if (!CallBackIdDic.ContainsKey(id))
            {
                return (int)swMenuItemFlags_e.swMenuItem_Enabled;
            }

            if (!FormShownMgrDic.ContainsKey(CallBackIdDic[id]))
            {
                return (int)swMenuItemFlags_e.swMenuItem_Enabled;
            }

            if (FormShownMgrDic[CallBackIdDic[id]])
            {
                return (int)swMenuItemFlags_e.swMenuItem_Disabled;
            }

            return (int)swMenuItemFlags_e.swMenuItem_Enabled;
        }

        private void objGeneralMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Marks the closed form's type as no longer shown, so CallbackStatus enables its
                // command again.
                FormShownMgrDic[sender.GetType()] = false;

                ((Form)(sender)).FormClosed -= objGeneralMenu_FormClosed;
                sender = null;
            }
            finally
            {
                GC.Collect();
            }
        }

        private int SldApp_DocumentLoadNotify2(string docTitle, string docPath)
        {
            AttachModelEvents(docTitle);
            return 0;
        }
        private int SldApp_FileNewNotify2(object NewDoc, int DocType, string TemplateName)
        {
            ModelDoc2 modDoc = (ModelDoc2)NewDoc;
            // Matching is by title, so the newly created document is found through the host's
            // open-document list.
            AttachModelEvents(modDoc.GetTitle());
            return 0;
        }

        private void AttachModelEvents(string documentTitle = "")
        {
            // Walks every open document through GetFirstDocument and GetNext until null.
            ModelDoc2 swModel = (ModelDoc2)SwUtil.SldApp.GetFirstDocument();

            while (swModel != null)
            {
                // An empty title matches every document; otherwise the title must match exactly,
                // so documents that share a title would each get a handler.
                if (string.IsNullOrEmpty(documentTitle) || swModel.GetTitle() == documentTitle)
                {
                    // The hashtable is keyed by the document object, so calling this again for the
                    // same document adds no second handler.
                    if (!eventAttached.Contains(swModel))
                    {
                        ModelEventsHandler modelHandlers = new ModelEventsHandler(swModel);
                        modelHandlers.Attach();
                        eventAttached.Add(swModel, modelHandlers);
                    }
                }
                // Move to the next document
                swModel = (ModelDoc2)swModel.GetNext();
            }
        }
        /// <summary>
        /// Keeps each handler alive and records which documents already have events attached.
        /// </summary>
        private Hashtable eventAttached = new Hashtable();
        #endregion

        #region Public MenuControl
        /// <summary>
        /// Menu state callbacks return 1 to enable an item and 0 to disable it; this one always
        /// enables.
        /// </summary>
        public int MenuControl_Always()
        {
            return 1;
        }
        public int MenuControl_None()
        {
            int iRtn = 0;

            // For example, with no document open ActiveDoc is null and the result is 1; with any
            // document open it is 0.
            ModelDoc2 ActiveModelDoc2 = SwUtil.GetApp().ActiveDoc;

            if (ActiveModelDoc2 == null)
            {
                iRtn = 1;
            }

            return iRtn;
        }
        public int MenuControl_Part()
        {
            int iRtn = 0;

            ModelDoc2 ActiveModelDoc2 = SwUtil.GetApp().ActiveDoc;

            if (ActiveModelDoc2 != null)
            {
                if (ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocPART)
                {
                    iRtn = 1;
                }
            }

            return iRtn;
        }
        public int MenuControl_Draw()
        {
            int iRtn = 0;

            ModelDoc2 ActiveModelDoc2 = SwUtil.GetApp().ActiveDoc;

            if (ActiveModelDoc2 != null)
            {
                if (ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                {
                    iRtn = 1;
                }
            }

            return iRtn;
        }
        public int MenuControl_Assy()
        {
            int iRtn = 0;

            ModelDoc2 ActiveModelDoc2 = SwUtil.GetApp().ActiveDoc;

            if (ActiveModelDoc2 != null)
            {
                if (ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    iRtn = 1;
                }
            }

            return iRtn;
        }
        public int MenuControl_PartAssy()
        {
            int iRtn = 0;

            ModelDoc2 ActiveModelDoc2 = SwUtil.GetApp().ActiveDoc;

            if (ActiveModelDoc2 != null)
            {
                if (ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocPART || ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    iRtn = 1;
                }
            }

            return iRtn;
        }
        public int MenuControl_PartAssyDraw()
        {
            int iRtn = 0;

            ModelDoc2 ActiveModelDoc2 = SwUtil.GetApp().ActiveDoc;

            if (ActiveModelDoc2 != null)
            {
                if (ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocPART || ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY || ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                {
                    iRtn = 1;
                }
            }

            return iRtn;
        }
        /// <summary>
        /// Enabled when no document is open or the active one is a part or assembly; an active
        /// drawing gives 0.
        /// </summary>
        public int MenuControl_PartAssyNone()
        {
            int iRtn = 0;

            ModelDoc2 ActiveModelDoc2 = SwUtil.GetApp().ActiveDoc;

            if (ActiveModelDoc2 == null)
            {
                iRtn = 1;
            }
            else if (ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocPART || ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                iRtn = 1;
            }

            return iRtn;
        }
        /// <summary>
        /// Enabled with no document open or an assembly active; parts and drawings give 0.
        /// </summary>
        public int MenuControl_AssyNone()
        {
            int iRtn = 0;

            ModelDoc2 ActiveModelDoc2 = SwUtil.GetApp().ActiveDoc;

            if (ActiveModelDoc2 == null)
            {
                iRtn = 1;
            }
            else if (ActiveModelDoc2.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                iRtn = 1;
            }

            return iRtn;
        }
        #endregion

        private static bool AgreementDisp(int AppNo)
        {
            int iAgree = 0;
            string keyPath = SwAddin.REG_KEY_NAME + "\\" + SwAddin.SUB_KEY_SET;

            // When the settings key is absent, iAgree stays 0 and the agreement dialog is shown.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath);
            if (key != null)
            {
                //レジストリ確認
                string name = SwAddin.REG_NAME_APP + AppNo.ToString("00");
                iAgree = (int)key.GetValue(name, 0);

                key.Close();
            }

            // Zero means no agreement is recorded, so the dialog decides; any nonzero value
            // returns true without showing it.
            if (iAgree == 0)
            {
                var AgreementFrm = new AgreementDispMenu(AppNo);
                if (AgreementFrm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }

            }
            else
            {
                return true;
            }

            // Reached only when the dialog closes with something other than OK.
            return false;
        }
    }
}
