/*
 * Checks that SolidWorks is editing a 2D sketch in a part or assembly, then opens the
 * CreateSketchFillet command menu and passes on its finish event as this object's CommandFinished.
 * The constructor stores the application and icon path in static fields. TaskPanelForm reads swApp
 * when its fields are set up, so an instance must be built before any form. Run rejects each
 * unsupported state with a message. From the sketch check onward it also raises CommandFinished
 * with null EventArgs before returning false. Dispose removes the menu handler that Run attached.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    /// <summary>
    /// スケッチフィレット処理
    /// </summary>
    public class SketchFillet : IDisposable
    {
        /// <summary>
        /// ソリッドワークス
        /// </summary>
        internal static SldWorks swApp;

        /// <summary>
        /// アイコンパス
        /// </summary>
        internal static string iconPath;

        /// <summary>
        /// DLL名
        /// </summary>
        public static string DLL_NAME = Properties.Resources.DLL_NAME;






        /// <summary>
        /// コマンドメニュー
        /// </summary>
        private CreateSketchFillet menu;

        /// <summary>
        /// 処理中断用のイベント定義
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// SketchFilletのコンストラクタ
        /// </summary>
        /// <param name="_swApp">SolidWorksアプリケーション</param>
        /// <param name="_iconPath">アイコンのパス</param>
        public SketchFillet(SldWorks _swApp, string _iconPath)
        {
            // Static, so the last constructed instance decides the application every TaskPanelForm
            // copies into its own field.
            swApp = _swApp;

            if (null == _iconPath)
            {
                // A null icon path becomes empty, so Show always receives a non-null string.
                _iconPath = string.Empty;
            }
            iconPath = _iconPath;
        }

        #region IDisposable メンバ

        /// <summary>
        /// コマンドメニューのイベント登録を解除する
        /// </summary>
        public void Dispose()
        {
            // Menu is only set once Run gets past every check. Clearing it makes a second Dispose
            // do nothing.
            if (null != menu)
            {
                // A new delegate with the same target and method compares equal, so this removes
                // the handler added in Run.
                menu.CommandFinished -= new CommandFinishedEventHandler(menu_CommandFinished);
                menu = null;
            }
        }

        #endregion

        /// <summary>
        /// スケッチフィレット処理実行
        /// </summary>
        /// <returns></returns>
        public bool Run()
        {

            ModelDoc2 modelDoc = (ModelDoc2)swApp.ActiveDoc;

            // Only part and assembly documents pass. Unlike the later checks, this exit returns
            // without raising CommandFinished.
            if (modelDoc == null || (modelDoc.GetType() != (int)swDocumentTypes_e.swDocPART && modelDoc.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY))
            {
                Common.Message.ShowErrorMessage(DLL_NAME, Properties.Resources.MSG_009);
                return false;
            }

            // Null when no sketch is open for editing.
            Feature activeSketch = (Feature)modelDoc.GetActiveSketch2();

            //スケッチが編集中でない場合は終了
            if (null == activeSketch)
            {
                Common.Message.ShowWarningMessage(DLL_NAME, Properties.Resources.MSG_010);
                OnCommandFinished(null);
                return false;
            }

            //2Dスケッチの場合
            if ("ProfileFeature" == activeSketch.GetTypeName())
            {
            }
            //3Dスケッチの場合
            else if ("3DProfileFeature" == activeSketch.GetTypeName())
            {
                // 3D sketches are rejected.
                Common.Message.ShowWarningMessage(DLL_NAME, Properties.Resources.MSG_011);
                OnCommandFinished(null);
                return false;
            }
            else
            {
                // Any other active feature type is treated as not editing a sketch.
                Common.Message.ShowWarningMessage(DLL_NAME, Properties.Resources.MSG_010);
                OnCommandFinished(null);
                return false;
            }

            // The first parent serves as the key when matching sketches in the feature walk below.
            object[] parents = (object[])activeSketch.GetParents();

            //アセンブリ編集で、編集中のスケッチが子の場合は終了(このプロジェクトの範囲外)
            if ((int)swDocumentTypes_e.swDocASSEMBLY == modelDoc.GetType() && null != activeSketch.GetOwnerFeature())
            {
                // In an assembly, a sketch that has an owner feature belongs to a component and is
                // rejected.
                Common.Message.ShowWarningMessage(DLL_NAME, Properties.Resources.MSG_012);
                OnCommandFinished(null);
                return false;
            }

            //ツリー展開アイコンをクリックしても展開しないスケッチの場合は終了
            Feature feature1 = (Feature)modelDoc.FirstFeature();

            bool bIsDeveloped = false;
            // Walks the top-level feature list, looking for a 2D sketch whose first parent is the
            // same object as the active sketch's first parent. The == on object compares
            // references.
            while (null != feature1)
            {
                if ("ProfileFeature" == feature1.GetTypeName2())
                {
                    object[] parent = (object[])feature1.GetParents();
                    if (parent[0] == parents[0])
                    {
                        bIsDeveloped = true;
                        break;
                    }
                }

                feature1 = (Feature)feature1.GetNextFeature();
            }
            // With no matching top-level sketch, Run ends with the same message as the
            // component-sketch case.
            if (!bIsDeveloped)
            {
                Common.Message.ShowWarningMessage(DLL_NAME, Properties.Resources.MSG_012);
                OnCommandFinished(null);
                return false;
            }

            //スケッチマネージャーをアクティブにする。
            SketchManager sketchMgr = (SketchManager)modelDoc.SketchManager;
            Sketch sketch = (Sketch)sketchMgr.ActiveSketch;

            if (null == sketch)
            {
                // The sketch manager may still have no active sketch, which is handled the same
                // way.
                Common.Message.ShowWarningMessage(DLL_NAME, Properties.Resources.MSG_012);
                OnCommandFinished(null);
                return false;
            }

            //スケッチ拘束点数を取得
            int sketchPoints = (int)sketch.GetSketchPointsCount2();

            menu = new CreateSketchFillet(swApp, modelDoc);
            // Hooked before Show, so any finish raised while the menu is open reaches this class's
            // subscribers.
            menu.CommandFinished += new CommandFinishedEventHandler(menu_CommandFinished);
            menu.Show(iconPath);

            // True only means the menu is shown. Completion is reported later through
            // CommandFinished.
            return true;
        }


        void menu_CommandFinished(object sender, EventArgs e)
        {
            // The menu's EventArgs are passed on unchanged, but the sender becomes this
            // SketchFillet.
            OnCommandFinished(e);
        }
        #region コマンドメニュー表示

        /// <summary>
        /// コマンド終了イベントの発行
        /// </summary>
        /// <param name="e"></param>
        protected void OnCommandFinished(EventArgs e)
        {
            // Skips raising when nothing is subscribed. Early exits in Run pass null as e.
            if (null != CommandFinished)
            {
                CommandFinished(this, e);//中断のイベント
            }
        }

        #endregion
    }
}
