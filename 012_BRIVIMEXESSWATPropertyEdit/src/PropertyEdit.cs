/*
 * Checks that the active SolidWorks document allows editing its replacement info, then opens the
 * editing form. Run shows a message and returns false for documents that are neither parts nor
 * assemblies, are unsaved, or have a non-updatable design table; the form's own check can also
 * stop it.
 */
using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;




namespace BRIVIMEX.ES.SWAT.PropertyEdit 
{
	//===========================
	// Top class: PropertyEdit
	//
	public class PropertyEdit
	{
		/// <summary>
		/// dll使用条件
		/// </summary>
		public const string APP_NAME = "SWAT";

		public static string DLL_NAME = Properties.Resources.DLL_NAME;

		//+++++++++++++++++++++++++++++++++++++++++++++++
		// Field member
		//
		private SldWorks swApp;
		//+++++++++++++++++++++++++++++++++++++++++++++++
	
		public PropertyEdit(SldWorks _swApp)
		{
  			swApp = _swApp;
		}
	
		public bool Run()
		{
			// With no open document this is null, and every check below is skipped.
			ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
			if (swModel != null)
			{
				if (swModel.GetType() != (int)(swDocumentTypes_e.swDocPART) && swModel.GetType() != (int)(swDocumentTypes_e.swDocASSEMBLY))
				{
					//760-置換情報の編集可能なファイル以外は表示しない本メッセージは、置換情報の編集可能なファイル以外には表示されないメッセージです。
					Message.ShowErrorMessage(DLL_NAME, Properties.Resources.MSG_006);
					return false;
				}
				if (swModel.GetPathName() == "")
				{
					//761-パス付きで保存してくださいパス付きで保存してからでないと、置換情報の編集はできません。
					Message.ShowErrorMessage(DLL_NAME, Properties.Resources.MSG_007);
					return false;
				}
				DesignTable swDesTab = (DesignTable)swModel.GetDesignTable();
				bool updatable = true;
				if (swDesTab != null)
				{
					// Updatable is read while the table is open for editing; Detach then releases
					// it. Without a table, updatable stays true.
					swDesTab.EditFeature();
					updatable = swDesTab.Updatable;
					swDesTab.Detach();
				}
				if (!updatable)
				{
					//762-配置表の編集ができません 計算定義済のプロパティがあるため、置換情報の編集はできません。置換情報を編集する場合は着色や計算定義を削除してください。
					Message.ShowWarningMessage(DLL_NAME, Properties.Resources.MSG_008);
					return false;
				}
			}
			FrmPropertyEdit activeForm = new FrmPropertyEdit(swApp);

            if (!activeForm.CheckShowDialog())
            {
                return false;
            }

            // Run returns true once the modal dialog closes, whatever the user did in it.
            activeForm.ShowDialog();

            return true;
		}
	}


	public delegate void FinishEventHandler(object sender, EventArgs e);
	
}
