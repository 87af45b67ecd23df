namespace BRIVIMEX.ES.SWAT.Common
{
	using System;
	using System.Collections;

	using SolidWorks.Interop.sldworks;
	using SolidWorks.Interop.swconst;
	using System.Windows.Forms;

	/// <summary>
	/// SOLIDWORKS制御用各メソッド集
	/// </summary>
	public static class SwUtility
	{
		/// <summary>SOLIDWORKSアプリケーションオブジェクト</summary>
		private static SldWorks _sldApp = null;

		/// <summary>
		/// SOLIDWORKSアプリケーションオブジェクト設定用
		/// </summary>
		public static SldWorks SldApp
		{
			set
			{
				// Only the first non-null assignment is kept; later assignments are ignored, so
				// the add-in must set this once with the running application.
				if (_sldApp == null)
				_sldApp = value;
			}
			get { return _sldApp; }
		}

		/// <summary>
		/// SOLIDWORKSアプリケーションがアクティブならtrue
		/// </summary>
		public static bool SldAppActivated
		{
			get
			{
				IntPtr activatedProId = IntPtr.Zero;
				Win32Api.GetWindowThreadProcessId(
					Win32Api.GetForegroundWindow(),
					ref activatedProId);
				// Compares the foreground window's owning process with the application's process,
				// so any window of the application, including its dialogs, counts as active.
				IntPtr currentProId = (IntPtr)_sldApp.GetProcessID();
				return currentProId.Equals(activatedProId);
			}
		}

		/// <summary>
		/// ISldWorks型SOLIDWORKSアプリケーションオブジェクト
		/// </summary>
		public static ISldWorks ISldApp { get { return _sldApp; } }

		/// <summary>
		/// アクティブドキュメント
		/// </summary>
		public static ModelDoc2 ActiveDoc { get { return (ModelDoc2)_sldApp.ActiveDoc; } }

		/// <summary>
		/// オープンしているドキュメント
		/// </summary>
		/// <returns></returns>
		public static IEnumerable GetOpenDocuments()
		{
			// Walks the application's document chain until GetNext returns null; documents loaded
			// hidden are included as well.
			for (ModelDoc2 sldMDoc = (ModelDoc2)SldApp.GetFirstDocument();
				sldMDoc != null;
				sldMDoc = (ModelDoc2)sldMDoc.GetNext())
			{
				yield return sldMDoc;
			}
		}

		/// <summary>
		/// 表示されているドキュメント
		/// </summary>
		/// <returns></returns>
		public static IEnumerable GetVisibleDocuments()
		{
			for (ModelDoc2 sldMDoc = (ModelDoc2)SldApp.GetFirstDocument();
				sldMDoc != null;
				sldMDoc = (ModelDoc2)sldMDoc.GetNext())
			{
				// Hidden documents are skipped, so a document opened with visible set to false is
				// not yielded here.
				if (!sldMDoc.Visible) continue;
				yield return sldMDoc;
			}
		}

		/// <summary>
		/// 指定パスのドキュメントを取得
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static ModelDoc2 GetModelDoc(string filePath, out bool opened)
		{
			opened = false;
			foreach (ModelDoc2 sldMDoc in SwUtility.GetOpenDocuments())
			{
				// Paths are compared case-insensitively, but not normalised, so a relative path or
				// a different separator will not match an open document.
				if (String.Compare(sldMDoc.GetPathName(), filePath, true) == 0)
				{
					return sldMDoc;
				}
			}
			// Not open yet: it is loaded hidden, and opened tells the caller it now owns that
			// document and may need to close it.
			ModelDoc2 ret = OpenModelDoc(filePath, false);
			opened = ret != null;
			return ret;
		}

		/// <summary>
		/// 指定パスのドキュメントを取得
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="visible"></param>
		/// <returns></returns>
		public static ModelDoc2 OpenModelDoc(
			string filePath, bool visible)
		{
			return SwUtility.OpenModelDoc(filePath, String.Empty, visible);
		}

		/// <summary>
		/// 指定パスのドキュメントを取得
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="configuration"></param>
		/// <param name="visible"></param>
		/// <returns></returns>
		public static ModelDoc2 OpenModelDoc(
			string filePath, string configuration, bool visible)
		{
			swDocumentTypes_e docType = SwUtility.GetDocumentType(filePath);
			int Error = 0;
			int Warnings = 0;
			try
			{
				if (!visible)
				{
					// Visibility is switched off per document type, only for the one open call, so
					// the document loads without a window.
					SwUtility.SldApp.DocumentVisible(false, (int)docType);
				}
				return SwUtility.SldApp.OpenDoc6(
					filePath, (int)docType,
					(int)swOpenDocOptions_e.swOpenDocOptions_Silent,
					configuration, ref Error, ref Warnings);
			}
			finally
			{
				// Runs even when the open call throws, so the application's default visibility for
				// this type is always restored.
				if (!visible)
				{
					SwUtility.SldApp.DocumentVisible(true, (int)docType);
				}
			}
		}

		/// <summary>
		/// SldApp のドキュメントタイプを取得
		/// </summary>
		/// <param name="sldMDoc"></param>
		/// <returns></returns>
		public static swDocumentTypes_e GetDocumentType(ModelDoc2 sldMDoc)
		{
			if (sldMDoc == null) return swDocumentTypes_e.swDocNONE;
			return (swDocumentTypes_e)(sldMDoc.GetType());
		}

		/// <summary>
		/// SldApp のドキュメントタイプを取得
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static swDocumentTypes_e GetDocumentType(string path)
		{
			// Blank paths give swDocNONE before GetExtension runs; a null path throws here.
			if (path.Trim().Length.Equals(0)) return swDocumentTypes_e.swDocNONE;
			// Upper-casing makes ".sldprt" and ".SLDPRT" match the same case.
			string ext = System.IO.Path.GetExtension(path).ToUpper();
			switch (ext)
			{
				case ".SLDASM":
					return swDocumentTypes_e.swDocASSEMBLY;
				case ".SLDPRT":
					return swDocumentTypes_e.swDocPART;
				case ".SLDDRW":
					return swDocumentTypes_e.swDocDRAWING;
				default:
					return swDocumentTypes_e.swDocNONE;
			}
		}

	}
}
