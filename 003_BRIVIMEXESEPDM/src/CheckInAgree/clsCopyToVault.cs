/*
 * Copies the files listed in a DsAgree table into EPDM vault folders and checks them in. CopyAll
 * resets the counters and message, then runs two passes. The first pass re-reads each row's vault
 * state with CheckExistFileState, then either adds the file as new or copies it over a file the
 * current user has checked out on this machine. The second pass unlocks the rows whose copy
 * succeeded. The row's exist code also sets the grid colour in SetExistRowColor.
 */
using Common = BRIVIMEX.ES.EPDM.Common;
using Properties = BRIVIMEX.ES.EPDM.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MSCorLib = System;

namespace BRIVIMEX.ES.EPDM.CheckInAgree
{
	using EPDM = global::EPDM.Interop.epdm;

	// ?t?@?C?????????????
	internal class clsCopyToVault
	{
		// ?g?????^??
		private enum ExistInf_e
		{
			// ?V?K???
			INF_NEW,
			// ?`?F?b?N?A?E?g?`?F?b?N?C?????
			INF_CHKOUT,
			// ?`?F?b?N?C?????
			INF_CHECKIN,
			// ?`?F?b?N?A?E?g?????????
			INF_FROMVAULT,
		}

		/// <summary>
		/// Message from the most recent failed step; CopyAll copies it into the row's result.
		/// </summary>
		private string lastMsg;
		/// <summary>
		/// Accumulated error text built by addMsg; CopyAll sets it to empty before anything is
		/// appended.
		/// </summary>
		private string eMsg;
		/// <summary>
		/// Handle of the owning form, passed to every vault call here that takes a parent window.
		/// </summary>
		private int whd;
		/// <summary>
		/// Per-run counters, reset in CopyAll; a row whose copy succeeds but whose check-in fails
		/// counts both as added or updated and as an error.
		/// </summary>
		private int addCount;
		private int upCount;
		private int errCount;

		public clsCopyToVault(Form frm)
		{
			whd = frm.Handle.ToInt32();
		}

		// ?w??p?X?̃t?@?C???̑??݂ɂ??`?F?b?N
		public void CheckExistFileState(DsAgree.TFILERow row)
		{
			EPDM.IEdmVault5 vault = new EPDM.EdmVault5();
			string vfl = "";

			// exist holds an ExistInf_e code: 0 new, 1 checked out here, 2 checked in, 3 source
			// inside a vault. Only codes 0 to 2 are re-checked, so a 3 set by CheckFromVault
			// survives.
			ExistInf_e inf = (ExistInf_e)row.exist;
			switch (inf) {
			case ExistInf_e.INF_NEW:
			case ExistInf_e.INF_CHKOUT:
			case ExistInf_e.INF_CHECKIN:
				// vault.FindVaultPathSilently ?̓v???O???????f??????????B
				// ?`?F?b?N?????Ɏ??s?\??
				try {
					string vaults = CheckInAgree.GetVaultName(row.ToFld, ref vfl);
					vault = new EPDM.EdmVault5();
					vault.LoginAuto(vaults, whd);
					// Reset to new only after login succeeds. If the lookup throws later, the row
					// stays new; a failed login keeps the previous code because the catch swallows
					// everything.
					row.exist = 0;
					string thefolder = vault.RootFolderPath + vfl;
					EPDM.IEdmFolder5 folder = vault.GetFolderFromPath(thefolder);
					if (folder != null) {
						EPDM.IEdmFile5 file = folder.GetFile(row.Name);
						if (file != null) {
							ExistInf_e v = ExistInf_e.INF_CHECKIN;
							// The file counts as checked out only when it is locked on this
							// computer by the logged-in user; a lock held elsewhere leaves it as
							// checked in, which CopyOne refuses.
							if (file.IsLocked && file.LockedOnComputer == System.Environment.MachineName) {
								if (((EPDM.IEdmUserMgr5)((EPDM.IEdmVault7)vault).CreateUtility(EPDM.EdmUtility.EdmUtil_UserMgr)).GetLoggedInUser().ID == file.LockedByUserID) {
									v = ExistInf_e.INF_CHKOUT;
								}
							}
							row.exist = (int)v;
						}
					}
				}
				catch {
				}
				break;
			default:
				break;
			}
		}

		// ?t?H???_?m?F
		public void CheckFromVault(DsAgree.TFILERow row)
		{
			// Only rows still marked new are tested, so a file already found in the vault is never
			// turned into code 3.
			if (row.exist == 0) {
				if (Common.Utility.IsInVault(row.FromFld)) {
					row.exist = 3;
				}
			}
		}

		// ?s?F?̕???????
		public void SetExistRowColor(DataGridViewRow row)
		{
			switch ((int) row.Cells["exist"].Value) {
			// ?C?????????
			case 2:
				// ?A?E?g
				row.DefaultCellStyle.BackColor = Color.LightGray;
				break;
			// ?A?E?g?????????
			case 1:
				// ?A?E?g
				row.DefaultCellStyle.BackColor = Color.LightYellow;
				break;
			// ?`?F?b?N?A?E?g?̃t?H???_
			case 3:
				row.DefaultCellStyle.BackColor = Color.Tomato;
				break;
			// ?V?K
			default:
				// ?????F
				row.DefaultCellStyle.BackColor = Color.White;
				break;
			}
		}

		// ?G???[???b?Z?[?W?̕t????
		private void addMsg(DsAgree.TFILERow row, string msg)
		{
			// ?w???t?H???_???? :
			string p = Path.Combine(row.ToFld, row.Name);
			// Each entry is the target path, a line break and the message, with entries separated
			// by CRLF.
			p = p + " :\r\n" + msg;
			if (eMsg.Length > 0) {
				eMsg += "\r\n";
			}
			eMsg += p;
		}

		// 1 ???R?s?[?̃R?[??
		private bool AddOne(EPDM.IEdmVault5 vault, string from, string to)
		{
			lastMsg = "";
			bool result = false;
			// ?w???t?H???_
			EPDM.IEdmFolder5 folder = null;
			string addEx = "";
			// ?T?u?t?H???_?????邩?H
			string child_path = Path.Combine(Path.GetDirectoryName(vault.RootFolderPath), to);
			try {
				// ???݂??????
				folder = vault.GetFolderFromPath(child_path);
			}
			catch {
			}
			if (folder == null) {
				try {
					// ?T?u?t?H???_?????????搻???
					string vfl = "";
					CheckInAgree.GetVaultName(to, ref vfl);
					// When the lookup fails, the path below the root returned through vfl is
					// created instead.
					folder = vault.RootFolder.CreateFolderPath(vfl, whd);
				}
				catch (MSCorLib.Exception e) {
					addEx = e.Message;
				}
			}
			if (folder != null) {
				try {
					folder.AddFile(whd, from, "", 0);
					result = true;
				}
				catch (MSCorLib.Exception e) {
					lastMsg = Properties.Resources.MSG_137 + " (" + e.Message + ")";
				}
			}
			else {
				// The folder was neither found nor created; any creation exception text is
				// appended.
				lastMsg = Properties.Resources.MSG_136;
				if (addEx.Length > 0) {
					lastMsg += " (" + addEx + ")";
				}
			}
			return result;
		}

		// 1 ???R?s?[?̃R?[??
		private bool UpdateOne(EPDM.IEdmVault5 vault, string from, string to)
		{
			bool result = false;
			// The destination is the local file in the vault view, overwritten only for files this
			// user has checked out, so the check-in pass picks up the change.
			string dst = Path.Combine(Path.GetDirectoryName(vault.RootFolderPath), to, Path.GetFileName(from));
			try {
				File.Copy(from, dst, true);
				result = true;
			}
			catch (MSCorLib.Exception e) {
				lastMsg = Properties.Resources.MSG_138 + " (" + e.Message + ")";
			}
			return result;
		}

		// ?R?s?[???{
		private bool CopyOne(EPDM.IEdmVault5 vault, DsAgree.TFILERow row)
		{
			bool result = false;
			string p = Path.Combine(row.FromFld, row.Name);
			string f = row.ToFld;
			// State is re-read from the vault just before copying rather than trusting the code
			// shown in the grid.
			CheckExistFileState(row);
			switch ((ExistInf_e)row.exist) {
			case ExistInf_e.INF_NEW:
				// ?V?K?t?@?C???̒ǉ?
				result = AddOne(vault, p, f);
				if (result) {
					addCount++;
				}
				else {
					errCount++;
				}
				break;
			case ExistInf_e.INF_CHKOUT:
				// ?X?V
				result = UpdateOne(vault, p, f);
				if (result) {
					upCount++;
				}
				else {
					errCount++;
				}
				break;
			// Sources already inside a vault and files that are checked in but not checked out
			// here are refused and counted as errors.
			case ExistInf_e.INF_FROMVAULT:
				lastMsg = Properties.Resources.MSG_140;
				errCount++;
				break;
			default:
				lastMsg = Properties.Resources.MSG_139;
				errCount++;
				break;
			}
			return result;
		}

		// ?s?F??????
		private bool CheckInOne(EPDM.IEdmVault5 vault, DsAgree.TFILERow row)
		{
			bool result = false;
			string src = Path.Combine(Path.GetDirectoryName(vault.RootFolderPath), row.ToFld, row.Name);
			try {
				EPDM.IEdmFolder5 folder;
				EPDM.IEdmFile5 file = vault.GetFileFromPath(src, out folder);
				// ?`?F?b?N?C??
				if (file.IsLocked) {
					// ?A?????b?N???????b?Z?[?W?͏??O
					file.UnlockFile(whd, "By " + Properties.Resources.APP_010, 8, null);
				}
				result = true;
			}
			catch (MSCorLib.Exception e) {
				errCount++;
				lastMsg = Properties.Resources.MSG_144 + " (" + e.Message + ")";
			}
			return result;
		}

		// ??????|?I??t???????t?H???_?ɂ??ׂĒǉ?????B
		public bool CopyAll(DsAgree ds)
		{
			eMsg = "";
			errCount = addCount = upCount = 0;
			EPDM.EdmVault5 vault = null;
			string vfl2 = "";
			List<DsAgree.TFILERow> l = new List<DsAgree.TFILERow>();
			foreach (DsAgree.TFILERow row in ds.TFILE.Rows) {
				string vfl = "";
				string vaults = CheckInAgree.GetVaultName(row.ToFld, ref vfl);
				// ?u???v???^
				if (vault == null || vaults != vfl2) {
					// ?o?^
					vault = new EPDM.EdmVault5();
					vault.LoginAuto(vaults, whd);
					// ????????|
					vfl2 = vaults;
				}
				if (CopyOne(vault, row)) {
					row.result = null;
					l.Add(row);
				}
				else {
					row.result = lastMsg;
					addMsg(row, lastMsg);
				}
			}
			// Check-in runs as a separate pass over only the successfully copied rows, repeating
			// the login logic because rows may span vaults.
			foreach (DsAgree.TFILERow row2 in l) {
				// ?w???t?H???_
				string vfl = "";
				string vaults = CheckInAgree.GetVaultName(row2.ToFld, ref vfl);
				// ?u???v???^
				if (vault == null || vaults != vfl2) {
					// ?o?^
					vault = new EPDM.EdmVault5();
					vault.LoginAuto(vaults, whd);
					// ????????|
					vfl2 = vaults;
				}
				if (!CheckInOne(vault, row2)) {
					row2.result = lastMsg;
					addMsg(row2, lastMsg);
				}
			}
			// Refreshes the currently shown folder through the last vault logged into.
			if (vault != null && CheckInAgree.CurrentPath.Length > 0) {
				vault.RefreshFolder(CheckInAgree.CurrentPath);
			}
			// True only if no copy or check-in error occurred in any row.
			return errCount == 0 ? true : false;
		}

		public string ErrorMsg {
			get { return eMsg; }
		}

		public int ErrorCount {
			get { return errCount; }
		}

		public int AddCount {
			get { return addCount; }
		}

		public int UpdateCount {
			get { return upCount; }
		}
	}
}
