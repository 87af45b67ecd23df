using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateHoleTable.Properties;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
	public partial class EditTableData : Form
	{
		//
		// 定数
		//
		private const int UNITS_LINEAR_DECIMAL_PREFERENCE = 49;
		/// <summary>
		/// Manipulator kind passed to CreateManipulator in DisplayManipulator; the object it
		/// returns is cast to TriadManipulator.
		/// </summary>
		private const int MANIPULATOR_TYPE_TRIAD = 0;
		/// <summary>
		/// Mask written to TriadManipulator.DoNotShow in DisplayManipulator.
		/// </summary>
		private const int TRIAD_DO_NOT_SHOW = 1016;
		/// <summary>
		/// Compared with WizardHoleFeatureData2.HoleFit in GetHoleFitText; any value other than
		/// this one and HOLE_FIT_NORMAL is shown as loose.
		/// </summary>
		private const int HOLE_FIT_CLOSE = 0;
		private const int HOLE_FIT_NORMAL = 1;
		/// <summary>
		/// HeadClearanceType value for which GetItemValue widens the countersink diameter by the
		/// head clearance.
		/// </summary>
		private const int HEAD_CLEARANCE_TYPE_EXACT = 0;
		// 生データ
		public struct DeleteInfo
		{
			/// <summary>
			/// Recorded for each row deleted in this session, so btnCancel_Click can redraw its
			/// note: the note text, the hole's feature name, and the note position as the text kept
			/// in the grid's hidden columns.
			/// </summary>
			public string delFeatName;
			public string delNoteName;
			public string pntX;
			public string pntY;
		}

		/// <summary>
		/// One hole found by btnAdd_Click, filled by GetItemValue and turned into a grid row by
		/// AutoAddData; lengths are in millimetres and angles in degrees.
		/// </summary>
		public struct GetHoleInfo
		{
			/// <summary>
			/// Number note text for this hole, assigned in sequence by btnAdd_Click.
			/// </summary>
			public string renban;
			public string featName;
			/// <summary>
			/// Note position as text: the hole position plus SelectObject.NOTE_OFFSET, written by
			/// btnAdd_Click after GetItemValue returns.
			/// </summary>
			public string pntX;
			public string pntY;
			public int holeStandard;
			public int holeFastenerType;
			public string holeFastenerSize;
			public double holeTapDrillDiameter;
			public double holeDrillAngle;
			public int holeEndCondition;
			public double holeTapDrillDepth;
			public double holeThreadDepth;
			public double holeNearCounterSinkDiameter;
			public double holeNearCounterSinkAngle;
			public int holeHoleFit;
			public double holeHoleDiameter;
			public double holeHoleDepth;
			public double holeCoodinateX;
			public double holeCoodinateY;
			public double coodinateDatumX;
			public double coodinateDatumY;
			public double drawScale;
			public string selViewName;
			public string selDatumName;
			public string datum1Type;
			public string datum2Type;
			/// <summary>
			/// Distance from each datum in millimetres; GetItemValue picks the X or the Y distance
			/// by the datum's type and leaves 0 when the type is neither.
			/// </summary>
			public double distanceDatum1;
			public double distanceDatum2;
			/// <summary>
			/// Set only for the countersink fastener types listed in GetItemValue; otherwise left
			/// at 0.
			/// </summary>
			public double counterSinkDiameter;
			public double counterSinkAngle;
			public double headClearance;
		}
		//
		// SolidWorksアプリケーション
		//
		private SldWorks swApp;
		/// <summary>
		/// The same document as swDoc, seen as a drawing; used to walk the sheet's views.
		/// </summary>
		private DrawingDoc swDDoc;
		private ModelDoc2 swDoc;
		/// <summary>
		/// Form hidden while this one is open and shown again in EditTableData_FormClesed.
		/// </summary>
		private Form owner;

		/// <summary>
		/// Name of the drawing view the table belongs to; note lookups, deletions and hole searches
		/// match views by this exact name.
		/// </summary>
		private string viewName = "";
		private string datum1Name = "";
		private string datum2Name = "";
		/// <summary>
		/// When false, grpAutoAdd stays disabled whatever the row count.
		/// </summary>
		private bool autoAddFlg;
		/// <summary>
		/// Count of digits after the prefix in a number, e.g. 3 gives 'H001'; also the zero-padding
		/// width used by SetCombNo and GetNextRenban.
		/// </summary>
		private int digitHeader;
		/// <summary>
		/// 'T' for tap, 'H' for hole, anything else is handled as countersink; selects the number
		/// prefix, the label text and the template file pattern.
		/// </summary>
		private string dispType = "";
		/// <summary>
		/// Path of the table CSV read at load and overwritten by Save; an empty file means no table
		/// exists yet and a template has to be chosen.
		/// </summary>
		private string tableFileName = "";
		/// <summary>
		/// Standard and type key from the table or template file; SetHoletype turns it into
		/// selStandard and selType for btnAdd_Click.
		/// </summary>
		private string holeStandardType = "";
		private int selStandard;
		private int selType;
		private string tapHeader = "";
		private string holeHeader = "";
		private string countersinkHeader = "";
		/// <summary>
		/// Sheet position of the hole last handled by btnAdd_Click.
		/// </summary>
		private double holeCoodinateX;
		private double holeCoodinateY;
		/// <summary>
		/// Sheet positions of the datums from GetDatumposition: X holds the X datum's place and Y
		/// the Y datum's; together they are the triad origin.
		/// </summary>
		private double coodinateDatumX;
		private double coodinateDatumY;
		private double coodinateDatumZ;
		/// <summary>
		/// Hole position minus datum position divided by drawScale, in model metres; GetItemValue
		/// scales them to millimetres.
		/// </summary>
		private double distanceFromX;
		private double distanceFromY;
		/// <summary>
		/// View scale as a decimal, e.g. 0.5 for 1:2, from GetDatumposition; it turns sheet
		/// distances into model distances.
		/// </summary>
		private double drawScale;
		/// <summary>
		/// Number text of every row read from the table file, header rows included; btnCancel_Click
		/// searches it from index headerNum on to tell saved numbers from ones added in this
		/// session.
		/// </summary>
		private List<string> noteList = new List<string>();
		private List<string> featList = new List<string>();
		/// <summary>
		/// 'X' or 'Y' from GetDatumposition; tells whether a datum measures along x or along y.
		/// </summary>
		private string datum1Type = "";
		private string datum2Type = "";
		/// <summary>
		/// 'P' or 'M', the sign given to that datum's distance; empty until the file supplies it or
		/// a row is committed, and EditTableData_Load shows the triad only when datum1Direction is
		/// set.
		/// </summary>
		private string datum1Direction = "";
		private string datum2Direction = "";
		/// <summary>
		/// Fixed-point format such as 'F2', built at load from the document's decimal setting;
		/// every length and angle written to the grid goes through it, so 12.5 is shown as '12.50'
		/// with F2.
		/// </summary>
		private string userPreference = "";
		/// <summary>
		/// Count of header rows at the top of the grid, read from the file's second line; rows from
		/// this index up to the one before the entry row are data rows.
		/// </summary>
		private int headerNum;
		/// <summary>
		/// Grid column index of each datum column, as found among the table file's link names.
		/// </summary>
		private int datum1Num;
		private int datum2Num;
		/// <summary>
		/// Link name of each data column in order; entry k describes grid column k + 4.
		/// hso_Committed and AutoAddData place the hidden feature, X and Y cells right after the
		/// last of them.
		/// </summary>
		private List<string> dgvSetList = new List<string>();
		/// <summary>
		/// Grid column indexes of the datum columns; their data cells cannot be edited by hand and
		/// are exempt from the value check in dgvTableData_CellValidated.
		/// </summary>
		private List<int> dgvNoEditList = new List<int>();
		/// <summary>
		/// One entry per data row, in row order starting at headerNum: the row's cells from column
		/// 4 to the end joined with commas. dgvTableData_CellValidated requires an edited cell to
		/// still contain its stored piece, and every add, reselect or delete keeps this list
		/// aligned with the rows.
		/// </summary>
		private List<string> chkValList = new List<string>();
		/// <summary>
		/// Grid column indexes of the size columns, taken from the file's link names.
		/// </summary>
		private List<int> dgvEditList = new List<int>();
		/// <summary>
		/// Fastener size values collected as rows are read or added; one entry is removed for each
		/// deleted row.
		/// </summary>
		private List<string> dgvSizeValList = new List<string>();
		/// <summary>
		/// Cell value before an edit, saved in CellValidating and put back by CellValidated when
		/// the edit is refused.
		/// </summary>
		private string chkCellVal = "";
		/// <summary>
		/// Folder holding the template CSVs, from AppFolder.
		/// </summary>
		private string commnadFolder = "";
		/// <summary>
		/// Filled by btnCancel_Click with the deleted rows whose numbers are still in the table
		/// file.
		/// </summary>
		private List<DeleteInfo> redrawList = new List<DeleteInfo>();
		/// <summary>
		/// Every row deleted in this session, in the order of deletion.
		/// </summary>
		private List<DeleteInfo> deleteList = new List<DeleteInfo>();

		private List<string> chkHoleList = new List<string>();
		/// <summary>
		/// Choices for the AddString dialog, rebuilt each time it opens.
		/// </summary>
		private List<string> addComboList = new List<string>();

		/// <summary>
		/// Holes found by the latest btnAdd_Click run, cleared when it starts.
		/// </summary>
		private List<GetHoleInfo> rGetHoleInfoList = new List<GetHoleInfo>();

		// フック用マニピュレーター
		private Manipulator swManipulator;
		private TriadManipulator swTriadManipulator;
		private ManipulatorHandler manipulatorHandle;

		/// <summary>
		/// Temporary sketch point, created and deleted again in MakeSketchpoint.
		/// </summary>
		private SketchPoint swSktPnt;
		private MathUtility swMathUtil;
		/// <summary>
		/// Datum origin on the sheet, made in MakeSketchpoint and used as the triad origin; it has
		/// to exist before DisplayManipulator runs.
		/// </summary>
		private MathPoint swPickPt;
		/// <summary>
		/// 0 while a hole is picked for the entry row, 1 while an existing row is reselected;
		/// hso_Committed branches on it.
		/// </summary>
		private int selDataType;
		/// <summary>
		/// Grid row being reselected while selDataType is 1.
		/// </summary>
		private int reSelectRow;

		/// <summary>
		/// Write-only inputs set by the caller; EditTableData_Load reads them, so they have to be
		/// set before the form is shown.
		/// </summary>
		public int DigitHeader
		{
			set { digitHeader = value; }
		}
		public string ViewName
		{
			set { viewName = value; }
		}
		public string Datum1Name
		{
			set { datum1Name = value; }
		}
		public string Datum2Name
		{
			set { datum2Name = value; }
		}
		public string DispType
		{
			set { dispType = value; }
		}
		public string TableFileName
		{
			set { tableFileName = value; }
		}
		public bool AutoAddFlg
		{
			set { autoAddFlg = value; }
		}

		/// <summary>
		/// Number prefixes for tap, hole and countersink tables; the one matching dispType is used
		/// for numbering and for checking typed numbers.
		/// </summary>
		public string TapHeader
		{
			set { tapHeader = value; }
		}

		public string HoleHeader
		{
			set { holeHeader = value; }
		}

		public string CsHeader
		{
			set { countersinkHeader = value; }
		}

		/// <summary>
		/// Finished is raised from EditTableData_FormClesed once the owner form is visible again.
		/// </summary>
		public event CommitEventHandler Committed;
		public event FinishEventHandler Finished;

		/// <summary>
		/// The active document has to be a drawing, since it is cast to DrawingDoc; the owner form
		/// is hidden here and shown again when this form closes.
		/// </summary>
		public EditTableData(Form _owner, SldWorks _swApp)
		{
			owner = _owner;
			swApp = _swApp;
			swDDoc = (DrawingDoc)swApp.ActiveDoc;
			swDoc = (ModelDoc2)swApp.ActiveDoc;
			swDDoc = (DrawingDoc)swDoc;
			owner.Visible = false;

			InitializeComponent();
		}

		/// <summary>
		/// Order matters: the grid must be filled before the no-edit and check lists are built from
		/// it, and both datum positions must be known before MakeSketchpoint builds the triad
		/// origin from them.
		/// </summary>
		private void EditTableData_Load(object sender, EventArgs e)
		{
			int swValue;
			// The preference value becomes the digit count of a fixed-point format, e.g. 3 gives
			// 'F3'.
			swValue = swDoc.GetUserPreferenceIntegerValue(UNITS_LINEAR_DECIMAL_PREFERENCE);
			userPreference = "F" + swValue.ToString();
			SetDisp();
			SetComb();
			// 表ファイルを読みます。
			ReadCsv(tableFileName);
			// 削除できない行列を取得します。
			dgvNoEditList.Clear();

			// A datum column at dgvSetList index i is grid column i + 4, past the four fixed
			// columns.
			if (dgvSetList.Count > 0)
			{
				for (int i = 0; i < dgvSetList.Count; i++)
				{
					if (dgvSetList[i] == CreateHoleTable.DATUM1_LINK_NAME || dgvSetList[i] == CreateHoleTable.DATUM2_LINK_NAME)
					{
						dgvNoEditList.Add(i + 4);
					}
				}
			}
			CreateChkValList();
			bool datum1Check, datum2Check;
			datum1Check = GetDatumposition(datum1Name, 1);
			datum2Check = GetDatumposition(datum2Name, 2);
			// If either datum is missing from the table's view, the form shows an error and
			// closes.
			if (!datum1Check || !datum2Check)
			{
				Message.ShowErrorMessage(CreateHoleTable.DLL_NAME, Resources.MSG_041);
				Close();
			}
			MakeSketchpoint();
			// A saved table carries datum directions, so its triad is shown at once; a new table
			// waits for its first row.
			if (datum1Direction != "")
			{
				DisplayManipulator();
			}
	 }

		// イベント
		//

		private void EditTableData_FormClesed(object sender, FormClosedEventArgs e)
		{
			// Takes the triad off the model view so it does not stay after the form closes.
			if (swManipulator != null)
			{
				swManipulator.Remove();
			}

			owner.Visible = true;
			OnFinish(e);
		}

		protected void OnCommit(EventArgs e)
		{
			if (Committed != null)
				Committed(this, e);
		}

		protected void OnFinish(EventArgs e)
		{
			if (Finished != null)
				Finished(this, e);
		}

		/// <summary>
		/// Undoes this session's effect on the drawing without writing the table file: notes for
		/// numbers not in the file are deleted, and notes deleted for rows the file still lists are
		/// drawn again.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_007) != System.Windows.Forms.DialogResult.Yes)
				return;

			// Visits data rows only, from the first row after the header rows to the row before
			// the entry row.
			for (int i = headerNum; i < dgvTableData.Rows.Count - 1; i++)
			{
				if (noteList.Count > 0)
				{
					bool sameFlg = true;
					// noteList also holds the header rows, so the search starts at headerNum.
					// Example: file numbers H001 and H002, grid rows H001, H002 and H003: only the
					// note of H003 is deleted.
					for (int j = headerNum; j < noteList.Count; j++)
					{
						if (noteList[j] == (string)dgvTableData[2, i].Value)
						{
							sameFlg = false;
							break;
						}
					}
					if (sameFlg)
					{
						DeleteNote((string)dgvTableData[2, i].Value);
					}
				}
				else
				{
					// With no table file, every data row was added in this session, so every note
					// goes.
					DeleteNote((string)dgvTableData[2, i].Value);
				}
			}
			if (deleteList.Count > 0)
			{
				// Only deleted rows whose number appears in noteList are redrawn; rows both added
				// and deleted in this session stay gone.
				for (int i = 0; i < noteList.Count; i++)
				{
					for (int dNum = 0; dNum < deleteList.Count; dNum++)
					{
						if (noteList[i] == deleteList[dNum].delNoteName)
						{
							DeleteInfo guideInfo = new DeleteInfo();
							guideInfo.delNoteName = deleteList[dNum].delNoteName;
							guideInfo.delFeatName = deleteList[dNum].delFeatName;
							guideInfo.pntX = deleteList[dNum].pntX;
							guideInfo.pntY = deleteList[dNum].pntY;
							redrawList.Add(guideInfo);
						}
					}
				}
				for (int i = 0; i < redrawList.Count; i++)
				{
					NoteRedraw(redrawList[i].delFeatName, redrawList[i].delNoteName, redrawList[i].pntX, redrawList[i].pntY);
				}
			}
			Close();
		}

		/// <summary>
		/// Opens the template editor modally; the template list is rebuilt afterwards only while no
		/// template is chosen, so a choice already made is kept.
		/// </summary>
		private void btnHeader_Click(object sender, EventArgs e)
		{
			EditTableHeader frmEditTableHeader = new EditTableHeader(this, swApp);
			frmEditTableHeader.ShowDialog();
			if (cmbHeader.Text.Trim() == "")
			{
				SetComb();
			}
		}

		/// <summary>
		/// Loads the chosen template into the grid; a selection in cmbHeader is required first.
		/// </summary>
		private void btnDetermination_Click(object sender, System.EventArgs e)
		{
			if (cmbHeader.Text.Trim() == "")
			{
				Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_031);
				return;
			}
			// ヘッダーを読みます。
			ReadHeaderCsv(cmbHeader.Text);
			if (autoAddFlg)
			{
				grpAutoAdd.Enabled = true;
			}
			else
			{
				grpAutoAdd.Enabled = false;
			}
			// 削除できない行列を取得します。
			dgvNoEditList.Clear();
			// Datum columns are recomputed because the template replaced dgvSetList.
			if (dgvSetList.Count > 0)
			{
				for (int i = 0; i < dgvSetList.Count; i++)
				{
					if (dgvSetList[i] == CreateHoleTable.DATUM1_LINK_NAME || dgvSetList[i] == CreateHoleTable.DATUM2_LINK_NAME)
					{
						dgvNoEditList.Add(i + 4);
					}
				}
			}
		}

		/// <summary>
		/// Sets the alignment of the current column on every data row, leaving header rows and the
		/// entry row as they are; nothing happens while the current cell is in a header row.
		/// </summary>
		private void btnCenter_Click(object sender, System.EventArgs e)
		{
			if (dgvTableData.Rows.Count == 0)
			{
				return;
			}
			if (dgvTableData.CurrentCell.RowIndex < headerNum)
			{
				return;
			}
			for (int i = headerNum; i < dgvTableData.Rows.Count - 1; i++)
			{
				dgvTableData.Rows[i].Cells[dgvTableData.CurrentCell.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
		}

		/// <summary>
		/// Same as btnCenter_Click, with left alignment.
		/// </summary>
		private void btnLeft_Click(object sender, System.EventArgs e)
		{
			if (dgvTableData.Rows.Count == 0)
			{
				return;
			}
			if (dgvTableData.CurrentCell.RowIndex < headerNum)
			{
				return;
			}
			for (int i = headerNum; i < dgvTableData.Rows.Count - 1; i++)
			{
				dgvTableData.Rows[i].Cells[dgvTableData.CurrentCell.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			}
		}

		/// <summary>
		/// Same as btnCenter_Click, with right alignment.
		/// </summary>
		private void btnRight_Click(object sender, System.EventArgs e)
		{
			if (dgvTableData.Rows.Count == 0)
			{
				return;
			}
			if (dgvTableData.CurrentCell.RowIndex < headerNum)
			{
				return;
			}
			for (int i = headerNum; i < dgvTableData.Rows.Count - 1; i++)
			{
				dgvTableData.Rows[i].Cells[dgvTableData.CurrentCell.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
		}

		/// <summary>
		/// Writes the grid to the table file first and then saves the drawing silently, so the
		/// notes already placed or deleted in the drawing are kept together with the file that
		/// lists them.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (dgvTableData.Rows.Count == 0)
			{
				Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_008);
				return;
			}
			if (Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_009) != System.Windows.Forms.DialogResult.Yes)
				return;
			SaveCsv(tableFileName);
			int para1 = 0;
			int para2 = 0;
			swDoc.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref para1, ref para2);
			Message.ShowOKMessage(CreateHoleTable.DLL_NAME, Resources.MSG_010);
			Close();
		}

		/// <summary>
		/// Does nothing unless at least one data row sits between the header rows and the entry
		/// row.
		/// </summary>
		private void btnDelAll_Click(object sender, EventArgs e)
		{
			if (dgvTableData.Rows.Count <= headerNum + 1)
			{
				return;
			}
			if (Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_032) != System.Windows.Forms.DialogResult.Yes)
			{
				return;
			}
			// Walks from the last data row upward, so removing a row never shifts a row not yet
			// visited and the index i - headerNum into dgvSizeValList and chkValList still
			// matches. Each row's note is deleted and logged in deleteList for Cancel.
			for (int i = dgvTableData.Rows.Count - 2; i >= headerNum; i--)
			{
				DeleteNote((string)dgvTableData[2, i].Value);
				DeleteInfo guideInfo = new DeleteInfo();
				guideInfo.delNoteName = (string)dgvTableData.Rows[i].Cells[2].Value;
				guideInfo.delFeatName = (string)dgvTableData.Rows[i].Cells[dgvTableData.Columns.Count - 3].Value;
				guideInfo.pntX = (string)dgvTableData.Rows[i].Cells[dgvTableData.Columns.Count - 2].Value;
				guideInfo.pntY = (string)dgvTableData.Rows[i].Cells[dgvTableData.Columns.Count - 1].Value;
				deleteList.Add(guideInfo);

				dgvTableData.Rows.Remove(dgvTableData.Rows[i]);
				dgvTableData.Refresh();
				// Moves the current cell to the top-left cell after each removal.
				dgvTableData.CurrentCell = dgvTableData[0, 0];
				// Once only the header rows and the entry row remain, the auto-add group follows
				// autoAddFlg; otherwise it stays off.
				if (headerNum == dgvTableData.Rows.Count - 1)
				{
					if (autoAddFlg)
					{
						grpAutoAdd.Enabled = true;
					}
					else
					{
						grpAutoAdd.Enabled = false;
					}
				}
				else
				{
					grpAutoAdd.Enabled = false;
				}
				if (dgvSizeValList.Count > 0)
				{
					dgvSizeValList.RemoveAt(i - headerNum);
				}
				chkValList.RemoveAt(i - headerNum);
			}
     }

		/// <summary>
		/// Adds a text before or after the values of one data column on every data row, chosen
		/// through the AddString dialog.
		/// </summary>
		private void btnStrAdd_Click(object sender, EventArgs e)
		{
			if (dgvTableData.Rows.Count <= headerNum + 1)
			{
				return;
			}
			addComboList.Clear();
			// Each choice shows the column's text in the first header row and its link name, e.g.
			// a header cell 'Size' with link name L gives 'Size (L)'.
			for (int i = 0; i < dgvSetList.Count; i++)
			{
				string nowVal;
				if (dgvTableData[4 + i, 0].Value == null)
				{
					nowVal = "";
				}
				else
				{
					nowVal = dgvTableData[4 + i, 0].Value.ToString();
				}
				addComboList.Add(nowVal + " (" + dgvSetList[i] + ")");
			}
			AddString frmAddString = new AddString(this);
			frmAddString.CmbSetVal = addComboList;
			if (frmAddString.ShowDialog() == DialogResult.OK)
			{
				int addPos = frmAddString.AddPosition;
				// SelRows is an index into the choice list, which follows dgvSetList, so adding 4
				// gives the grid column.
				int cellColumn = frmAddString.SelRows + 4; 
				string addString = frmAddString.AddStringVal;
				for (int i = headerNum; i < dgvTableData.Rows.Count - 1; i++)
				{
					// An empty cell just takes the text; otherwise AddPosition 0 puts it in front
					// and any other value appends it, e.g. '2-' in front of 'M6' gives '2-M6'.
					if (dgvTableData[cellColumn,i].Value == null)
					{
						dgvTableData[cellColumn, i].Value = addString;
						continue;
					}
					if (addPos == 0)
					{
						dgvTableData[cellColumn, i].Value = addString + dgvTableData[cellColumn, i].Value.ToString();
					}
					else
					{
						dgvTableData[cellColumn, i].Value = dgvTableData[cellColumn, i].Value.ToString() + addString;
					}
				}
			}
			else
			{
				this.Show();
				return;
			}
		}

		//
		// ローカルメソッド
		//
		private void SetComb()
		{
			// csvファイルの存在及びサイズを調べます
			FileInfo csvFile = new FileInfo(tableFileName);
			// The table file has to exist, since FileInfo.Length throws FileNotFoundException
			// otherwise; a non-empty file means the table already exists, so the template picker
			// is disabled and the list is left alone.
			if (csvFile.Length > 0)
			{
				grpSelHeader.Enabled = false;
				return;
			}
			cmbHeader.Items.Clear();
			AppFolder appFolder = new AppFolder();
			commnadFolder =appFolder.CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable);
			string[] sTableFileName = null;
			// Templates are the CSV files in the command folder whose names start with T_, H_ or
			// S_ by table kind; the combo lists their names without extension, which ReadHeaderCsv
			// turns back into a path.
			if (dispType == "T")
			{
				txtDispType.Text = CreateHoleTable.TAP_NAME;
				sTableFileName = Directory.GetFiles(commnadFolder, "T_*.csv", SearchOption.TopDirectoryOnly);
			}
			else if (dispType == "H")
			{
				txtDispType.Text = CreateHoleTable.HOLE_NAME;
				sTableFileName = Directory.GetFiles(commnadFolder, "H_*.csv", SearchOption.TopDirectoryOnly);
			}
			else
			{
				txtDispType.Text = CreateHoleTable.COUNTERSINK_NAME;
				sTableFileName = Directory.GetFiles(commnadFolder, "S_*.csv", SearchOption.TopDirectoryOnly);
			}
			if (sTableFileName.Length > 0)
			{
				for (int i = 0; i < sTableFileName.Length; i++)
				{
					string str = Path.GetFileNameWithoutExtension(sTableFileName[i]);
					cmbHeader.Items.Add(str);
				}
				grpSelHeader.Enabled = true;
				return;
			}
			else
			{
				// No template of this kind exists: warn and keep the picker disabled.
				Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_014);
				grpSelHeader.Enabled = false;
			}
		}

		/// <summary>
		/// Shows the view, datums and table kind, and empties the session's delete and redraw logs.
		/// </summary>
		private void SetDisp()
		{
			txtView.Text = viewName;
			txtDatum1.Text = datum1Name;
			txtDatum2.Text = datum2Name;
			if (dispType == "T")
			{
				txtDispType.Text = CreateHoleTable.TAP_NAME;
			}
			else if (dispType == "H")
			{
				txtDispType.Text = CreateHoleTable.HOLE_NAME;
			}
			else
			{
				txtDispType.Text = CreateHoleTable.COUNTERSINK_NAME;
			}
			grpAutoAdd.Enabled = false;
			deleteList.Clear();
			redrawList.Clear();
		}

		public void ReadCsv(string fp)
		{
			FileInfo fileChk = new FileInfo(fp);
			// An empty file means no table yet; the picker is enabled and the grid is left for a
			// template.
			if (fileChk.Length == 0)
			{
				grpSelHeader.Enabled = true;
				return;
			}
			StreamReader fd = new StreamReader(fp, Encoding.GetEncoding("shift-jis"));
			dgvTableData.Rows.Clear();
			dgvTableData.Columns.Clear();
			dgvSetList.Clear();
			dgvEditList.Clear();
			dgvSizeValList.Clear();
			noteList.Clear();
			featList.Clear();

			int i = 0;
			string bufrec = "";
			int iRowCnt = 0;
			int iColCnt = 0;
			do
			{
				bufrec = fd.ReadLine();
				if (bufrec != null)
				{
					if (i == 0)
					{
						string[] guideInfo = bufrec.Split(',');
						holeStandardType = guideInfo[4];
						// Only a line with seven fields carries directions; otherwise they stay
						// empty and no triad is shown at load.
						if (guideInfo.Length == 7)
						{
							datum1Direction = guideInfo[5];
							datum2Direction = guideInfo[6];
						}
					}

					if (i == 1)
					{
						DataGridViewTextBoxColumn tblCol1 = new DataGridViewTextBoxColumn();
						tblCol1.HeaderText = "colReSelect";
						tblCol1.Name = "colReSelect";
						dgvTableData.Columns.Add(tblCol1);
						DataGridViewTextBoxColumn tblCol2 = new DataGridViewTextBoxColumn();
						tblCol2.HeaderText = "colDelete";
						tblCol2.Name = "colDelete";
						dgvTableData.Columns.Add(tblCol2);
						DataGridViewTextBoxColumn tblCol3 = new DataGridViewTextBoxColumn();
						tblCol3.HeaderText = "colRenban";
						tblCol3.Name = "colRenban";
						dgvTableData.Columns.Add(tblCol3);
						DataGridViewTextBoxColumn tblCol4 = new DataGridViewTextBoxColumn();
						tblCol4.HeaderText = "colSelect";
						tblCol4.Name = "colSelect";
						dgvTableData.Columns.Add(tblCol4);
						
						string[] guideInfo = bufrec.Split(',');
						iRowCnt = int.Parse(guideInfo[0]);
						iColCnt = int.Parse(guideInfo[1]);
						// The second field counts header rows; headerNum keeps it for the rest of
						// the form.
						headerNum = int.Parse(guideInfo[1]);
						// Link names start at field 3, and field m describes grid column m + 1,
						// which is why the found index is m + 1.
						for (int m = 3; m <= guideInfo.GetLength(0) - 1; m++)
						{
							if (CreateHoleTable.DATUM1_LINK_NAME == guideInfo[m])
							{
								datum1Num = m + 1;
								break;
							}
						}
						for (int m = 3; m <= guideInfo.GetLength(0) - 1; m++)
						{
							if (CreateHoleTable.DATUM2_LINK_NAME == guideInfo[m])
							{
								datum2Num = m+1;
								break;
							}
						}
						
						for (int m = 3; m <= guideInfo.GetLength(0) - 1; m++)
						{
							if (guideInfo[m] == CreateHoleTable.SIZE_LINK_NAME)
							{
								dgvEditList.Add(m + 1);
							}
							dgvSetList.Add(guideInfo[m]);
						}
						// iRowCnt + 2 text columns follow the four fixed ones, so the grid has
						// iRowCnt + 6 columns, the figure SaveCsv writes back as Columns.Count -
						// 6; the last three hold the feature name, X and Y and are hidden.
						for (int m = 0; m < iRowCnt + 2; m++)
						{
							DataGridViewTextBoxColumn tblCol = new DataGridViewTextBoxColumn();
							string str = m.ToString();
							tblCol.HeaderText = "column" + str;
							tblCol.Name = "column" + str;
							dgvTableData.Columns.Add(tblCol);
						}
						dgvTableData.Columns[dgvTableData.Columns.Count - 1].Visible = false;
						dgvTableData.Columns[dgvTableData.Columns.Count - 2].Visible = false;
						dgvTableData.Columns[dgvTableData.Columns.Count - 3].Visible = false;

					}
					else if (i == 2)
					{
						// Fixed widths for the four leading columns; the file's width field 0 is
						// skipped.
						dgvTableData.Columns[0].Width = 50;
						dgvTableData.Columns[1].Width = 50;
						dgvTableData.Columns[2].Width = 75;
						dgvTableData.Columns[3].Width = 50;
						string[] guideInfo = bufrec.Split(',');
						// Field m sets the width of grid column m + 3, so field 1 sizes the first
						// column after the select column.
						for (int m = 1; m <= guideInfo.GetLength(0) - 1; m++)
						{
							if (m < dgvTableData.Columns.Count - 2)
							{
								dgvTableData.Columns[m + 3].Width = int.Parse(guideInfo[m]);
							}
						}
					}
					else if (i > 2)
					{
						string[] guideInfo = bufrec.Split(',');
						// A line starting with 'tablename' ends the rows; nothing after it is read
						// here.
						if (guideInfo[0] == "tablename")
						{
							break;
						}
						dgvTableData.Rows.Add();
						// Line i fills grid row i - 3; lines after the header rows, where i > 2 +
						// header count, get the reselect and delete buttons.
						if (i > 2 + iColCnt)
						{
							DataGridViewButtonCell reselectCell = new DataGridViewButtonCell();
							reselectCell.Value = Resources.btnReSelCell;
							GridCell.Replace(dgvTableData.Rows[i - 3], 0, reselectCell);
							dgvTableData.Rows[i - 3].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
							DataGridViewButtonCell deletecell = new DataGridViewButtonCell();
							deletecell.Value = Resources.btnCell1;
							GridCell.Replace(dgvTableData.Rows[i - 3], 1, deletecell);
							dgvTableData.Rows[i - 3].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
						}
						// Field 1 is the number; alignments start at field iRowCnt + 1 with the
						// number's own, so value field m pairs with alignment field m + iRowCnt.
						dgvTableData.Rows[i - 3].Cells[2].Value = guideInfo[1];
						noteList.Add(guideInfo[1]);
						featList.Add(ReadReplaceStr(guideInfo[guideInfo.GetLength(0) - 1]));
						DataGridViewContentAlignment cellStyle;
						cellStyle = GetStyle(guideInfo[iRowCnt + 1]);
						dgvTableData.Rows[i - 3].Cells[2].Style.Alignment = cellStyle;
						// The last three fields go to the hidden feature, X and Y columns; fields
						// below Columns.Count - 5 are visible values, with '@DIA' turned back into
						// the diameter sign.
						for (int m = 2; m <= guideInfo.GetLength(0) - 1; m++)
						{
							if (m == guideInfo.GetLength(0) - 1)
							{
								dgvTableData.Rows[i - 3].Cells[dgvTableData.Columns.Count - 1].Value = ReadReplaceStr(guideInfo[m]); // Y
							}
							if (m == guideInfo.GetLength(0) - 2)
							{
								dgvTableData.Rows[i - 3].Cells[dgvTableData.Columns.Count - 2].Value = ReadReplaceStr(guideInfo[m]); // X
							}
							if (m == guideInfo.GetLength(0) - 3)
							{
								dgvTableData.Rows[i - 3].Cells[dgvTableData.Columns.Count - 3].Value = ReadReplaceStr(guideInfo[m]); // FeatureNAME
							}
							if (m < dgvTableData.Columns.Count - 5)
							{
								dgvTableData.Rows[i - 3].Cells[m + 2].Value = ReadReplaceStr(guideInfo[m]);
								cellStyle = GetStyle(guideInfo[m + iRowCnt]);
								dgvTableData.Rows[i - 3].Cells[m + 2].Style.Alignment = cellStyle;
								// Header rows are greyed; on data rows, datum columns get the
								// direction menu and the size column's value is collected.
								if (i < 3 + iColCnt)
								{
									dgvTableData.Rows[i - 3].Cells[0].Style.BackColor = Color.Gainsboro;
									dgvTableData.Rows[i - 3].Cells[1].Style.BackColor = Color.Gainsboro;
									dgvTableData.Rows[i - 3].Cells[2].Style.BackColor = Color.Gainsboro;
									dgvTableData.Rows[i - 3].Cells[3].Style.BackColor = Color.Gainsboro;
									dgvTableData.Rows[i - 3].Cells[m + 2].Style.BackColor = Color.Gainsboro;
								}
								else if (m >= 3)
								{
									if (dgvSetList[m - 3] == CreateHoleTable.DATUM1_LINK_NAME || dgvSetList[m - 3] == CreateHoleTable.DATUM2_LINK_NAME)
									{
										// dgvSetList[m - 3] describes grid column m + 1, so the
										// menu goes on that column.
										dgvTableData.Rows[i - 3].Cells[m + 1].ContextMenuStrip = menuStrip;
									}
									if (dgvEditList.Count > 0)
									{
										if (dgvEditList[0] == m - 1)
										{
											dgvSizeValList.Add(ReadReplaceStr(guideInfo[dgvEditList[0] - 1]));
										}
									}
								}
							}
						}
						// Field 0 is the saved row height.
						dgvTableData.Rows[i - 3].Height = int.Parse(guideInfo[0]);
					}
					i++;
				}
			} while (bufrec != null);
			fd.Close();
			// Freezing the last header row keeps all header rows on screen while scrolling, since
			// a frozen row freezes the rows above it too.
			dgvTableData.Rows[iColCnt - 1].Frozen = true;
			// i now counts the lines consumed, so i - 3 is the index right after the last row
			// read, where the entry row goes.
			InsertNewRow(i - 3);
			// Auto-add is offered only while the table has no data rows.
			if (headerNum >= dgvTableData.Rows.Count - 1)
			{
				if (autoAddFlg)
				{
					grpAutoAdd.Enabled = true;
				}
				else
				{
					grpAutoAdd.Enabled = false;
				}
			}
		}

		public void ReadHeaderCsv(string selHeader)
		{
			AppFolder appFolder = new AppFolder();
			commnadFolder = appFolder.CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable);
			// The template path is the command folder plus the selected name and '.csv'.
			StreamReader fd = new StreamReader(commnadFolder + Path.DirectorySeparatorChar + selHeader + ".csv", Encoding.GetEncoding("shift-jis"));
			dgvTableData.Rows.Clear();
			dgvTableData.Columns.Clear();
			dgvSetList.Clear();
			dgvEditList.Clear();
			dgvSizeValList.Clear();

			int i = 0;
			string bufrec = "";
			int iRowCnt = 0;
			int iColCnt = 0;
			do
			{
				bufrec = fd.ReadLine();
				if (bufrec != null)
				{
					if (i == 0)
					{
						string[] guideInfo = bufrec.Split(',');
						holeStandardType = guideInfo[1];
					}

					if (i == 1)
					{
						DataGridViewTextBoxColumn tblCol1 = new DataGridViewTextBoxColumn();
						tblCol1.HeaderText = "colReSelect";
						tblCol1.Name = "colReSelect";
						dgvTableData.Columns.Add(tblCol1);
						DataGridViewTextBoxColumn tblCol2 = new DataGridViewTextBoxColumn();
						tblCol2.HeaderText = "colDelete";
						tblCol2.Name = "colDelete";
						dgvTableData.Columns.Add(tblCol2);
						DataGridViewTextBoxColumn tblCol3 = new DataGridViewTextBoxColumn();
						tblCol3.HeaderText = "colRenban";
						tblCol3.Name = "colRenban";
						dgvTableData.Columns.Add(tblCol3);
						DataGridViewTextBoxColumn tblCol4 = new DataGridViewTextBoxColumn();
						tblCol4.HeaderText = "colSelect";
						tblCol4.Name = "colSelect";
						dgvTableData.Columns.Add(tblCol4);

						string[] guideInfo = bufrec.Split(',');
						iRowCnt = int.Parse(guideInfo[0]);
						iColCnt = int.Parse(guideInfo[1]);
						headerNum = int.Parse(guideInfo[1]);
						for (int m = 0; m < iRowCnt + 2; m++)
						{
							DataGridViewTextBoxColumn tblCol = new DataGridViewTextBoxColumn();
							string str = m.ToString();
							tblCol.HeaderText = "column" + str;
							tblCol.Name = "column" + str;
							dgvTableData.Columns.Add(tblCol);
						}
						dgvTableData.Columns[dgvTableData.Columns.Count - 1].Visible = false;
						dgvTableData.Columns[dgvTableData.Columns.Count - 2].Visible = false;
						dgvTableData.Columns[dgvTableData.Columns.Count - 3].Visible = false;
					}
					else if (i == 2)
					{
						dgvTableData.Columns[0].Width = 50;
						dgvTableData.Columns[1].Width = 50;
						dgvTableData.Columns[2].Width = 75;
						dgvTableData.Columns[3].Width = 50;
						string[] guideInfo = bufrec.Split(',');
						for (int m = 1; m <= guideInfo.GetLength(0) - 1; m++)
						{
							if (m < dgvTableData.Columns.Count - 4)
							{
								dgvTableData.Columns[m + 3].Width = int.Parse(guideInfo[m]);
							}
						}
					}
					else if (i > 2)
					{
						// Lines up to iColCnt + 2 are header rows, shown grey; later lines supply
						// the link names.
						if (i < iColCnt + 3)
						{
							dgvTableData.Rows.Add();
							string[] guideInfo = bufrec.Split(',');
							DataGridViewContentAlignment cellStyle;
							if (i > 2 + iColCnt)
							{
								DataGridViewButtonCell reselectCell = new DataGridViewButtonCell();
								reselectCell.Value = Resources.btnReSelCell;
								GridCell.Replace(dgvTableData.Rows[i - 3], 0, reselectCell);
								dgvTableData.Rows[i - 3].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
								DataGridViewButtonCell deletecell = new DataGridViewButtonCell();
								deletecell.Value = Resources.btnCell1;
								GridCell.Replace(dgvTableData.Rows[i - 3], 1, deletecell);
								dgvTableData.Rows[i - 3].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
							}
							dgvTableData.Rows[i - 3].Cells[2].Value = guideInfo[1];
							cellStyle = GetStyle(guideInfo[iRowCnt + 1]);
							dgvTableData.Rows[i - 3].Cells[2].Style.Alignment = cellStyle;
							for (int m = 2; m <= guideInfo.GetLength(0) - 1; m++)
							{
								if (m < dgvTableData.Columns.Count - 5)
								{
									dgvTableData.Rows[i - 3].Cells[m + 2].Value = ReadReplaceStr(guideInfo[m]);
									cellStyle = GetStyle(guideInfo[m + iRowCnt]);
									dgvTableData.Rows[i - 3].Cells[m + 2].Style.Alignment = cellStyle;
									dgvTableData.Rows[i - 3].Cells[0].Style.BackColor = Color.Gainsboro;
									dgvTableData.Rows[i - 3].Cells[1].Style.BackColor = Color.Gainsboro;
									dgvTableData.Rows[i - 3].Cells[2].Style.BackColor = Color.Gainsboro;
									dgvTableData.Rows[i - 3].Cells[3].Style.BackColor = Color.Gainsboro;
									dgvTableData.Rows[i - 3].Cells[m + 2].Style.BackColor = Color.Gainsboro;
								}
							}
							dgvTableData.Rows[i - 3].Height = int.Parse(guideInfo[0]);
						}
						else
						{
							string[] guideInfo = bufrec.Split(',');
							// Fields from 2 are link names and the last iRowCnt fields are
							// skipped, e.g. a line of 9 fields with iRowCnt 3 yields fields 2 to
							// 5.
							for (int m = 2; m < guideInfo.GetLength(0) - iRowCnt; m++)
							{
								if (guideInfo[m] == CreateHoleTable.SIZE_LINK_NAME)
								{
									dgvEditList.Add(m + 1);
								}
								dgvSetList.Add(guideInfo[m]);
							}
						}
					}
					i++;
				}
			} while (bufrec != null);
			fd.Close();
			dgvTableData.Rows[iColCnt - 1].Frozen = true;
			// The entry row goes directly below the header rows, and the picker is then disabled.
			InsertNewRow(iColCnt);
			grpSelHeader.Enabled = false;
		}

		/// <summary>
		/// Turns a two-letter code, T/M/B for top, middle or bottom followed by L/C/R, into a grid
		/// alignment; ChrPosition writes the same codes, and unknown codes give NotSet.
		/// </summary>
		private DataGridViewContentAlignment GetStyle(string colStyle)
		{
			DataGridViewContentAlignment cellStyle;
			switch (colStyle)
			{
				case "TL":
					cellStyle = DataGridViewContentAlignment.TopLeft;
					break;
				case "TC":
					cellStyle = DataGridViewContentAlignment.TopCenter;
					break;
				case "TR":
					cellStyle = DataGridViewContentAlignment.TopRight;
					break;
				case "ML":
					cellStyle = DataGridViewContentAlignment.MiddleLeft;
					break;
				case "MC":
					cellStyle = DataGridViewContentAlignment.MiddleCenter;
					break;
				case "MR":
					cellStyle = DataGridViewContentAlignment.MiddleRight;
					break;
				case "BL":
					cellStyle = DataGridViewContentAlignment.BottomLeft;
					break;
				case "BC":
					cellStyle = DataGridViewContentAlignment.BottomCenter;
					break;
				case "BR":
					cellStyle = DataGridViewContentAlignment.BottomRight;
					break;
				default:
					cellStyle = DataGridViewContentAlignment.NotSet;
					break;
			}
			return cellStyle;
		}

		/// <summary>
		/// Fills both the entry row's number combo and cmbNo with the ten numbers after the highest
		/// one found in the drawing and selects the first. Example: prefix 'H', digitHeader 3,
		/// highest note 'H007' gives 'H008' to 'H017'; with no matching note it gives 'H001' to
		/// 'H010'.
		/// </summary>
		private void SetCombNo(DataGridViewComboBoxCell cmbcell)
		{
			cmbcell.Items.Clear();
			cmbNo.Items.Clear();
			string headerText = "";
			if (dispType == "T")
			{
				headerText = tapHeader;
			}
			else if (dispType == "H")
			{
				headerText = holeHeader;
			}
			else
			{
				headerText = countersinkHeader;
			}
			// The prefix length is counted in characters, as Substring needs, so a double-byte
			// prefix character counts once.
			int chkNum = headerText.Length + digitHeader;
			int maxNum = 0;
			// An empty result means no note carries this prefix followed by a number above 0.
			string chkStr = GetMaxConNum(headerText, chkNum, digitHeader);
			if (chkStr != "")
			{
				maxNum = int.Parse(chkStr.Substring(chkNum - digitHeader));
			}
			// A format of digitHeader zeros pads, e.g. '000' turns 8 into '008'; a number wider
			// than that is kept whole.
			string fmt = "";
			for (int i = 1; i <= digitHeader; i++)
			{
				fmt += "0";
			}
			for (int i = 1; i <= 10; i++)
			{
				string addStr = headerText.Substring(0, chkNum - digitHeader) + (maxNum + i).ToString(fmt);
				cmbcell.Items.Add(addStr);
				cmbNo.Items.Add(addStr);
			}
			cmbcell.Value = cmbcell.Items[0];
			cmbNo.Text = (string)cmbNo.Items[0];
		}

		/// <summary>
		/// Adds one to the digits after the prefix and pads them back, e.g. 'H009' gives 'H010';
		/// when the number outgrows digitHeader the result gets longer, e.g. 'H999' gives 'H1000'.
		/// </summary>
		private string GetNextRenban(string renban)
		{
			string headerText = "";
			if (dispType == "T")
			{
				headerText = tapHeader;
			}
			else if (dispType == "H")
			{
				headerText = holeHeader;
			}
			else if (dispType == "S")
			{
				headerText = countersinkHeader;
			}
			
			int cntNum = int.Parse(renban.Substring(headerText.Length)) + 1;
			string fmt = "";
			for (int i = 1; i <= digitHeader; i++)
			{
				fmt += "0";
			}
			return headerText + cntNum.ToString(fmt);
		}

		/// <summary>
		/// Searches the notes of every named, detail and projected view, not only the table's view,
		/// for text that starts with chkHead and holds an integer after position chkNum -
		/// digitHeader; returns the note text with the largest such number, or an empty string when
		/// none is above 0.
		/// </summary>
		private string GetMaxConNum(string chkHead, int chkNum, int digitHeader)
		{
			View curView;
			int maxNum = 0;
			string retNo = "";

			for (curView = (View)swDDoc.GetFirstView(); curView != null; curView = (View)curView.GetNextView())
			{
				if (curView.Type == (int)swViewTypes_e.swDrawingNamedView || curView.Type == (int)swViewTypes_e.swDrawingDetailView || curView.Type == (int)swViewTypes_e.swDrawingProjectedView)
				{
					int annoCnt = curView.GetAnnotationCount();
					object[] SolidWorksAnno = (object[])curView.GetAnnotations();
					for (int i = 0; i < annoCnt; i++)
					{
						Annotation swAnnotation = (Annotation)SolidWorksAnno[i];
						if (swAnnotation.GetType() == (int)swAnnotationType_e.swNote)
						{
							string chkVal = ((Note)swAnnotation.GetSpecificAnnotation()).GetText();
							if (chkVal.Length >= chkNum - digitHeader)
							{
								if (chkHead == chkVal.Substring(0, chkNum - digitHeader))
								{
									int testInt;
									// TryParse guards the parse, so a note with text after its
									// number, such as 'H012A', is ignored.
									if(int.TryParse(chkVal.Substring(chkNum - digitHeader),out testInt))
									{
										int matNum = int.Parse(chkVal.Substring(chkNum - digitHeader));
										if (maxNum < matNum)
										{
											retNo = chkVal;
											maxNum = matNum;
										}
									}
								}
							}
						}
					}
				}
			}
			return retNo;
		}

		/// <summary>
		/// Adds the yellow entry row at index iRow, which has to be the index the new row gets: a
		/// combo for the number, a select button, bold text, and plain cells in the reselect and
		/// delete columns so they show no buttons.
		/// </summary>
		private void InsertNewRow(int iRow)
		{
			dgvTableData.Rows.Add();

			// These button cells are replaced by text cells near the end of the method.
			DataGridViewButtonCell reselectCell = new DataGridViewButtonCell();
			reselectCell.Value = Resources.btnReSelCell;
			GridCell.Replace(dgvTableData.Rows[iRow], 0, reselectCell);
			dgvTableData.Rows[iRow].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			DataGridViewButtonCell deleteCell = new DataGridViewButtonCell();
			deleteCell.Value = Resources.btnNewCell1;
			GridCell.Replace(dgvTableData.Rows[iRow], 1, deleteCell);
			dgvTableData.Rows[iRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			DataGridViewComboBoxCell cmbCell = new DataGridViewComboBoxCell();
			GridCell.Replace(dgvTableData.Rows[iRow], 2, cmbCell);
			dgvTableData.Rows[iRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// Fills the combo with the next free numbers and selects the first.
			SetCombNo(cmbCell);

			DataGridViewButtonCell selectCell = new DataGridViewButtonCell();
			selectCell.Value = Resources.btnSelCell;
			GridCell.Replace(dgvTableData.Rows[iRow], 3, selectCell);
			dgvTableData.Rows[iRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dgvTableData.Rows[iRow].Height = 26;
			DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle();
			dgvStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, FontStyle.Bold);
			dgvTableData[2, iRow].Style = dgvStyle;
			dgvTableData[3, iRow].Style = dgvStyle;
			for (int i = 0; i < dgvTableData.ColumnCount; i++)
			{
				dgvTableData[i, iRow].Style.BackColor = Color.LightYellow;
			}
			DataGridViewTextBoxCell reselectColor = new DataGridViewTextBoxCell();
			GridCell.Replace(dgvTableData.Rows[iRow], 0, reselectColor);
			dgvTableData.Rows[iRow].Cells[0].Style.BackColor = Color.LightYellow;
			DataGridViewTextBoxCell deleteColor = new DataGridViewTextBoxCell();
			GridCell.Replace(dgvTableData.Rows[iRow], 1, deleteColor);
			dgvTableData.Rows[iRow].Cells[1].Style.BackColor = Color.LightYellow;
			if (headerNum == dgvTableData.Rows.Count)
			{
				if (autoAddFlg)
				{
					grpAutoAdd.Enabled = true;
				}
			}
			else
			{
				grpAutoAdd.Enabled = false;
			}
		}
		/// <summary>
		/// Drops the right border of the number column so it runs into the select column.
		/// </summary>
		private void dgvTableData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex == 2)
			{
				e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
			}
		}

		/// <summary>
		/// Refuses hand edits of datum columns on data rows, and of the number in every row except
		/// the entry row.
		/// </summary>
		private void dgvTableData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridView dgvControl = (DataGridView)sender;
			bool chkFlg = true;
			if (dgvNoEditList.Count > 0)
			{
				// 基準の場合
				if (dgvTableData.Rows[e.RowIndex].Cells[4].Value == null)
				{
					// A row whose first data cell is empty is let through without the datum check.
					return;
				}
				for (int i = 0; i < dgvNoEditList.Count; i++)
				{
					if (dgvNoEditList[i] == e.ColumnIndex)
					{
						if (headerNum <= e.RowIndex)
						{
							chkFlg = false;
							break;
						}
					}
				}
			}
			// The number is edited only in the entry row, where it is chosen before a hole is
			// selected.
			if (dgvControl.RowCount - 1 != e.RowIndex)
			{
				if (e.ColumnIndex == 2)
				{
					chkFlg = false;
				}
			}
			if (!chkFlg)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Lets the user type a number into the entry row's combo instead of only picking one from
		/// its list.
		/// </summary>
		private void dgvTableData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (e.Control is DataGridViewComboBoxEditingControl)
			{
				DataGridView dgvControl = (DataGridView)sender;
				if (dgvControl.CurrentRow.Index == dgvControl.RowCount - 1 && dgvControl.CurrentCell.ColumnIndex == 2)
				{
					((DataGridViewComboBoxEditingControl)e.Control).DropDownStyle = ComboBoxStyle.DropDown;
				}
			}
		}

		/// <summary>
		/// Adds a typed entry-row number to the combo's items before it is committed, since a combo
		/// cell only holds values from its list; then keeps the cell's current value so
		/// CellValidated can put it back.
		/// </summary>
		private void dgvTableData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			DataGridView dgvControl = (DataGridView)sender;
			// 最終行の列No
			if (e.RowIndex == dgvControl.RowCount - 1 && e.ColumnIndex == 2)
			{
				DataGridViewComboBoxCell cmbCell = (DataGridViewComboBoxCell)dgvControl.Rows[e.RowIndex].Cells[e.ColumnIndex];
				if (!cmbCell.Items.Contains(e.FormattedValue))
				{
					cmbCell.Items.Add(e.FormattedValue);
				}
				dgvControl[e.ColumnIndex, e.RowIndex].Value = e.FormattedValue;
				dgvControl.RefreshEdit();
			}
			// 修正前の値を保存しておく
			if (dgvTableData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
			{
				chkCellVal = (string)dgvTableData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			}
		}

		/// <summary>
		/// After an edit of a data cell outside the datum columns, the new text must still contain
		/// that column's value as stored in chkValList; if not, the old value comes back with a
		/// warning. Example: stored 'M6': 'M6x1' and '2-M6' pass, 'M5' and an empty cell fail.
		/// </summary>
		private void dgvTableData_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex == 0)
				return;
			if (e.ColumnIndex < 4)
				return;
			if (e.RowIndex < headerNum)
				return;
			if (dgvNoEditList.Count > 0)
			{
				// 基準の場合
				if (dgvTableData.Rows[e.RowIndex].Cells[4].Value == null)
				{
					return;
				}
				bool chkFlg = true;
				for (int i = 0; i < dgvNoEditList.Count; i++)
				{
					if (dgvNoEditList[i] == e.ColumnIndex)
					{
						chkFlg = false;
						break;
					}
				}
				if (chkFlg)
				{
					// The stored row text is split on commas, so index column - 4 picks this
					// column's piece.
					string nowCellVal = dgvTableData[e.ColumnIndex, e.RowIndex].Value.ToString();
					int chkResult = -1;
					string[] chkValue = chkValList[e.RowIndex - headerNum].Split(',');
					if (nowCellVal != "")
					{
						chkResult = nowCellVal.IndexOf(chkValue[e.ColumnIndex - 4]);
					}
					if (chkResult == -1)
					{
						Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_015);
						dgvTableData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = chkCellVal;
						return;
					}
				}
			}
		}
			
		/// <summary>
		/// Negates every data value in the current datum column, flips that datum's direction
		/// between 'P' and 'M', then redraws the triad. Values use the default number format, e.g.
		/// '12.50' becomes '-12.5'; it returns at the first empty or non-numeric cell, before the
		/// direction is flipped.
		/// </summary>
		private void MenuItem_Reverse_Click(object sender, EventArgs e)
		{
			if (Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_016) != System.Windows.Forms.DialogResult.Yes)
				return;
			if (dgvTableData.CurrentCell.RowIndex < headerNum)
			{
				return;
			}
			for (int i = headerNum; i < dgvTableData.Rows.Count - 1; i++)
			{
				string revStr = (string)dgvTableData.Rows[i].Cells[dgvTableData.CurrentCell.ColumnIndex].Value;
				if (revStr == null)
				{
					return;
				}
				double d;
				if (double.TryParse(revStr, out d))
				{
					dgvTableData.Rows[i].Cells[dgvTableData.CurrentCell.ColumnIndex].Value = (d * -1).ToString();
				}
				else
				{
					return;
				}
			}
			dgvTableData.RefreshEdit();
			// The dgvSetList index is the column index minus the four fixed columns.
			if (dgvSetList[dgvTableData.CurrentCell.ColumnIndex - 4] == CreateHoleTable.DATUM1_LINK_NAME)
			{
				if (datum1Direction == "P")
				{
					datum1Direction = "M";
				}
				else
				{
					datum1Direction = "P";
				}
			}
			else if (dgvSetList[dgvTableData.CurrentCell.ColumnIndex - 4] == CreateHoleTable.DATUM2_LINK_NAME)
			{
				if (datum2Direction == "P")
				{
					datum2Direction = "M";
				}
				else
				{
					datum2Direction = "P";
				}
			}
			DisplayManipulator();
		}

		/// <summary>
		/// Handles the button columns: column 1 deletes a data row, column 3 on the entry row picks
		/// a hole for a new row, column 0 reselects the hole of an existing row.
		/// </summary>
		private void dgvTableData_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			if (e.ColumnIndex == 1)
			{
				if (dgv.RowCount - 1 == e.RowIndex)
				{
					return;
				}
				if (Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_017) != System.Windows.Forms.DialogResult.Yes)
					return;

				// The note leaves the drawing at once, and the row's note, feature and point are
				// logged so Cancel can restore them.
				DeleteNote((string)dgv[2, e.RowIndex].Value);
				DeleteInfo guideInfo = new DeleteInfo();
				guideInfo.delNoteName = (string)dgvTableData.Rows[e.RowIndex].Cells[2].Value;
				guideInfo.delFeatName = (string)dgvTableData.Rows[e.RowIndex].Cells[dgvTableData.Columns.Count - 3].Value;
				guideInfo.pntX = (string)dgvTableData.Rows[e.RowIndex].Cells[dgvTableData.Columns.Count - 2].Value;
				guideInfo.pntY = (string)dgvTableData.Rows[e.RowIndex].Cells[dgvTableData.Columns.Count - 1].Value;
				deleteList.Add(guideInfo);

				dgvTableData.Rows.Remove(dgvTableData.Rows[e.RowIndex]);
				dgvTableData.Refresh();
				if (headerNum == dgvTableData.Rows.Count - 1)
				{
					if (autoAddFlg)
					{
						grpAutoAdd.Enabled = true;
					}
					else
					{
						grpAutoAdd.Enabled = false;
					}
				}
				else
				{
					grpAutoAdd.Enabled = false;
				}
				// Removing the row's entries keeps both lists indexed by row - headerNum.
				if (dgvSizeValList.Count > 0)
				{
					dgvSizeValList.RemoveAt(e.RowIndex - headerNum);
				}
				chkValList.RemoveAt(e.RowIndex - headerNum);
			}
			else if (e.ColumnIndex == 3 && e.RowIndex == dgvTableData.Rows.Count - 1)
			{
				// A number must be chosen and must pass chkInsRenban before selection starts.
				if (dgv[2, dgvTableData.Rows.Count - 1].Value == null)
				{
					Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_011);
					return;
				}
				if (!chkInsRenban((string)dgv[2, dgvTableData.Rows.Count - 1].Value))
				{
					Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_012);
					return;
				}
				selDataType = 0;
				SelectObject frmHol;
				// Every table kind opens the same hole selection form, shown modeless so the user
				// can pick in SolidWorks; it reports back through hso_Committed and is unhooked in
				// hso_Finished.
				if (dispType == "T")
				{
					frmHol = new SelectObject(this, SelectObject.ObjectType.Hole, swApp);
				}
				else if (dispType == "H")
				{
					frmHol = new SelectObject(this, SelectObject.ObjectType.Hole, swApp);
				}
				else
				{
					frmHol = new SelectObject(this, SelectObject.ObjectType.Hole, swApp);
				}
				frmHol.Committed += new CommitEventHandler(hso_Committed);
				frmHol.Finished += new FinishEventHandler(hso_Finished);
				frmHol.ViewName = txtView.Text;
				frmHol.HoleTypeName = holeStandardType;
				frmHol.Renban = (string)dgv[2, dgvTableData.Rows.Count - 1].Value;
				frmHol.Datum1Name = txtDatum1.Text;
				frmHol.Datum2Name = txtDatum2.Text;
				frmHol.Show(this);
			}
			else if (e.ColumnIndex == 0)
			{
				if (dgv.RowCount - 1 == e.RowIndex)
				{
					return;
				}
				if (Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_034) != System.Windows.Forms.DialogResult.Yes)
					return;
				// The old note is deleted before reselection; hso_Committed then refills this row
				// in place.
				DeleteNote((string)dgv[2, e.RowIndex].Value);
				selDataType = 1;
				reSelectRow = e.RowIndex;
				SelectObject frmHol;
				if (dispType == "T")
				{
					frmHol = new SelectObject(this, SelectObject.ObjectType.Hole, swApp);
				}
				else if (dispType == "H")
				{
					frmHol = new SelectObject(this, SelectObject.ObjectType.Hole, swApp);
				}
				else
				{
					frmHol = new SelectObject(this, SelectObject.ObjectType.Hole, swApp);
				}
				frmHol.Committed += new CommitEventHandler(hso_Committed);
				frmHol.Finished += new FinishEventHandler(hso_Finished);
				frmHol.ViewName = txtView.Text;
				frmHol.HoleTypeName = holeStandardType;
				frmHol.Renban = (string)dgv[2, e.RowIndex].Value;
				frmHol.Datum1Name = txtDatum1.Text;
				frmHol.Datum2Name = txtDatum2.Text;
				frmHol.Show(this);
			}
		}

		/// <summary>
		/// Fills a row from the SelectObject that raised the event: the entry row becomes a normal
		/// data row when selDataType is 0, or row reSelectRow is overwritten when it is 1.
		/// </summary>
		private void hso_Committed(object sender, EventArgs e)
		{
			if (selDataType == 0)
			{
				//Copy Cell
				DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();
				// The chosen number is carried from the combo into a plain text cell, and the
				// select button becomes a text cell.
				string strDrawNo = dgvTableData[2, dgvTableData.Rows.Count - 1].Value.ToString();
				GridCell.Replace(dgvTableData.Rows[dgvTableData.Rows.Count - 1], 2, textCell);
				dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[2].Value = strDrawNo;

				// 配置情報のセルをコピー
				if (headerNum < dgvTableData.Rows.Count - 1)
				{
					// Alignment is copied from the row above only when that row is a data row.
					dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[2].Style.Alignment = dgvTableData.Rows[dgvTableData.Rows.Count - 2].Cells[2].Style.Alignment;
				}
				DataGridViewTextBoxCell deleteCell = new DataGridViewTextBoxCell();
				GridCell.Replace(dgvTableData.Rows[dgvTableData.Rows.Count - 1], 3, deleteCell);
				dgvTableData.Rows[dgvTableData.Rows.Count - 1].Height = 21;
				DataGridViewButtonCell reselectCell = new DataGridViewButtonCell();
				reselectCell.Value = Resources.btnReSelCell;
				GridCell.Replace(dgvTableData.Rows[dgvTableData.Rows.Count - 1], 0, reselectCell);
				dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

				DataGridViewButtonCell newdeleteCell = new DataGridViewButtonCell();
				newdeleteCell.Value = Resources.btnNewCell1;
				GridCell.Replace(dgvTableData.Rows[dgvTableData.Rows.Count - 1], 1, newdeleteCell);
				dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

				for (int i = 0; i < dgvTableData.ColumnCount; i++)
				{
					dgvTableData[i, dgvTableData.Rows.Count - 1].Style.BackColor = Color.White;
				}
			}
			int iRowNum = 0;

			if (selDataType == 0)
			{
				iRowNum = dgvTableData.Rows.Count - 1;
			}
			else
			{
				iRowNum = reSelectRow;
			}
			// Index dgvSetList.Count and the two after it are the hidden feature, X and Y columns;
			// lower indexes are data columns filled according to their link name.
			for (int i = 0; i <= dgvSetList.Count + 2; i++)
			{
				if (i == dgvSetList.Count)
				{
					dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).FeatName;
				}
				else if (i == dgvSetList.Count + 1)
				{
					dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).GetPointX;
				}
				else if (i == dgvSetList.Count + 2)
				{
					dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).GetPointY;
				}
				else
				{
					if (dgvSetList[i] == CreateHoleTable.DATUM1_LINK_NAME)
					{
						double value = 0;
						// A first commit with no direction sets it to 'P'; 'M' negates the
						// distance. Example: 25 with 'M' and format F2 gives '-25.00'.
						if (datum1Direction == "P" || datum1Direction == "")
						{
							datum1Direction = "P";
							value = ((SelectObject)sender).DistanceDatum1;
						}
						else
						{
							datum1Direction = "M";
							value = ((SelectObject)sender).DistanceDatum1 * -1;
						}
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = value.ToString(userPreference);
					}
					else if (dgvSetList[i] == CreateHoleTable.DATUM2_LINK_NAME)
					{
						double value = 0;
						if (datum2Direction == "P" || datum2Direction == "")
						{
							datum2Direction = "P";
							value = ((SelectObject)sender).DistanceDatum2;
						}
						else
						{
							datum2Direction = "M";
							value = ((SelectObject)sender).DistanceDatum2 * -1;
						}
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = value.ToString(userPreference);
					}
					else if (dgvSetList[i] == CreateHoleTable.STANDARD_LINK_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = GetStandardText(((SelectObject)sender).HoleStandard);
					}
					else if (dgvSetList[i] == CreateHoleTable.TYPE_LINK_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = GetTypeText((((SelectObject)sender).HoleFastenerType));
					}
					else if (dgvSetList[i] == CreateHoleTable.SIZE_LINK_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HoleFastenerSize;
					}
					else if (dgvSetList[i] == CreateHoleTable.HOLE_DIAMETER_LINK_NAME)
					{
						// Tap tables show tap drill sizes, other kinds the hole sizes.
						if (dispType == "T")
						{
							dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HoleTapDrillDiameter.ToString(userPreference);
						}
						else
						{
							dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HoleHoleDiameter.ToString(userPreference);
						}
					}
					else if (dgvSetList[i] == CreateHoleTable.BOTTOM_ANGLE_LINK_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HoleDrillAngle.ToString(userPreference);
					}
					else if (dgvSetList[i] == CreateHoleTable.FIT_LINK_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = GetHoleFitText(((SelectObject)sender).HoleHoleFit);
					}
					else if (dgvSetList[i] == CreateHoleTable.END_CONDITION_LINK_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = GetEndConditionText(((SelectObject)sender).HoleEndCondition);
					}
					else if (dgvSetList[i] == CreateHoleTable.HOLE_DEPTH_LINK_NAME)
					{
						if (dispType == "T")
						{
							dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HoleTapDrillDepth.ToString(userPreference);
						}
						else
						{
							dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HoleHoleDepth.ToString(userPreference);
						}
					}
					else if (dgvSetList[i] == CreateHoleTable.THREAD_DEPTH_LINK_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HoleThreadDepth.ToString(userPreference);
					}
					else if (dgvSetList[i] == CreateHoleTable.COUNTERSINK_DIAMETER_LINK_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HoleNearCounterSinkDiameter.ToString(userPreference);
					}
					else if (dgvSetList[i] == CreateHoleTable.COUNTERSINK_ANGLE_LINK_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HoleNearCounterSinkAngle.ToString(userPreference);
					}
					else if (dgvSetList[i] == CreateHoleTable.COUNTERSINK_DIAMETER_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).CounterSinkDiameter.ToString(userPreference);
					}
					else if (dgvSetList[i] == CreateHoleTable.COUNTERSINK_ANGLE_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value =((SelectObject)sender).CounterSinkAngle.ToString(userPreference);
					}
					else if (dgvSetList[i] == CreateHoleTable.HEAD_CLEARANCE_NAME)
					{
						dgvTableData.Rows[iRowNum].Cells[i + 4].Value = ((SelectObject)sender).HeadClearance.ToString(userPreference);
					}
					// A new row takes the alignment of the row above and gets the direction menu
					// on datum columns.
					if (selDataType == 0)
					{
						if (headerNum < dgvTableData.Rows.Count - 1)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[i + 4].Style.Alignment = dgvTableData.Rows[dgvTableData.Rows.Count - 2].Cells[i + 4].Style.Alignment;
						}
						if (dgvSetList[i] == CreateHoleTable.DATUM1_LINK_NAME || dgvSetList[i] == CreateHoleTable.DATUM2_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[i + 4].ContextMenuStrip = menuStrip;
						}
					}
					//サイズ補正の場合、リスト登録
					if (((SelectObject)sender).HoleFastenerSize.Trim() != "")
					{
						dgvSizeValList.Add(((SelectObject)sender).HoleFastenerSize);
					}
				}
			}
			// A new row gets a check entry appended and a fresh entry row below it; a reselected
			// row replaces its own check entry.
			if (selDataType == 0)
			{
				AddChkValList(dgvTableData.Rows.Count - 1, 0, 0);
				InsertNewRow(dgvTableData.Rows.Count);
				dgvTableData.RefreshEdit();
			}
			else
			{
				AddChkValList(reSelectRow,1,reSelectRow);
			}
			DisplayManipulator();
		}

		/// <summary>
		/// Unhooks both handlers; removing a new delegate works because delegates are equal when
		/// their target and method match.
		/// </summary>
		private void hso_Finished(object sender, EventArgs e)
		{
			((SelectObject)sender).Committed -= new CommitEventHandler(hso_Committed);
			((SelectObject)sender).Finished -= new FinishEventHandler(hso_Finished);
		}

		/// <summary>
		/// Turns each hole in rGetHoleInfoList into a data row the same way hso_Committed does for
		/// a new row, always in the current entry row, adding a new entry row after each. Datum
		/// distances keep their own sign, and both directions are then set to 'P'.
		/// </summary>
		private void AutoAddData()
		{
			for (int i = 0; i < rGetHoleInfoList.Count; i++)
			{
				//Copy Cell
				DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();
				string strDrawNo = rGetHoleInfoList[i].renban;
				GridCell.Replace(dgvTableData.Rows[dgvTableData.Rows.Count - 1], 2, textCell);
				dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[2].Value = strDrawNo;
				DataGridViewTextBoxCell deleteCell = new DataGridViewTextBoxCell();
				GridCell.Replace(dgvTableData.Rows[dgvTableData.Rows.Count - 1], 3, deleteCell);
				dgvTableData.Rows[dgvTableData.Rows.Count - 1].Height = 21;
				DataGridViewButtonCell reselectCell = new DataGridViewButtonCell();
				reselectCell.Value = Resources.btnReSelCell;
				GridCell.Replace(dgvTableData.Rows[dgvTableData.Rows.Count - 1], 0, reselectCell);
				dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				DataGridViewButtonCell newdeleteCell = new DataGridViewButtonCell();
				newdeleteCell.Value = Resources.btnNewCell1;
				GridCell.Replace(dgvTableData.Rows[dgvTableData.Rows.Count - 1], 1, newdeleteCell);
				dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				for (int j = 0; j < dgvTableData.ColumnCount; j++)
				{
					dgvTableData[j, dgvTableData.Rows.Count - 1].Style.BackColor = Color.White;
				}
				for (int j = 0; j <= dgvSetList.Count + 2; j++)
				{
					if (j == dgvSetList.Count)
					{
						dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].featName;
					}
					else if (j == dgvSetList.Count + 1)
					{
						dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].pntX;
					}
					else if (j == dgvSetList.Count + 2)
					{
						dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].pntY;
					}
					else
					{
						if (dgvSetList[j] == CreateHoleTable.DATUM1_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].distanceDatum1.ToString(userPreference);
						}
						else if (dgvSetList[j] == CreateHoleTable.DATUM2_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].distanceDatum2.ToString(userPreference);
						}
						else if (dgvSetList[j] == CreateHoleTable.STANDARD_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = GetStandardText(rGetHoleInfoList[i].holeStandard);
						}
						else if (dgvSetList[j] == CreateHoleTable.TYPE_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = GetTypeText((rGetHoleInfoList[i].holeFastenerType));
						}
						else if (dgvSetList[j] == CreateHoleTable.SIZE_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].holeFastenerSize;
						}
						else if (dgvSetList[j] == CreateHoleTable.HOLE_DIAMETER_LINK_NAME)
						{
							if (dispType == "T")
							{
								dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].holeTapDrillDiameter.ToString(userPreference);
							}
							else
							{
								dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].holeHoleDiameter.ToString(userPreference);
							}
						}
						else if (dgvSetList[j] == CreateHoleTable.BOTTOM_ANGLE_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].holeDrillAngle.ToString(userPreference);
						}
						else if (dgvSetList[j] == CreateHoleTable.FIT_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = GetHoleFitText(rGetHoleInfoList[i].holeHoleFit);
						}
						else if (dgvSetList[j] == CreateHoleTable.END_CONDITION_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = GetEndConditionText(rGetHoleInfoList[i].holeEndCondition);
						}
						else if (dgvSetList[j] == CreateHoleTable.HOLE_DEPTH_LINK_NAME)
						{
							if (dispType == "T")
							{
								dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].holeTapDrillDepth.ToString(userPreference);
							}
							else
							{
								dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].holeHoleDepth.ToString(userPreference);
							}
						}
						else if (dgvSetList[j] == CreateHoleTable.THREAD_DEPTH_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].holeThreadDepth.ToString(userPreference);
						}
						else if (dgvSetList[j] == CreateHoleTable.COUNTERSINK_DIAMETER_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].holeNearCounterSinkDiameter.ToString(userPreference);
						}
						else if (dgvSetList[j] == CreateHoleTable.COUNTERSINK_ANGLE_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].holeNearCounterSinkAngle.ToString(userPreference);
						}
						else if (dgvSetList[j] == CreateHoleTable.COUNTERSINK_DIAMETER_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].counterSinkDiameter.ToString(userPreference);
						}
						else if (dgvSetList[j] == CreateHoleTable.COUNTERSINK_ANGLE_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].counterSinkAngle.ToString(userPreference);
						}
						else if (dgvSetList[j] == CreateHoleTable.HEAD_CLEARANCE_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].Value = rGetHoleInfoList[i].headClearance.ToString(userPreference);
						}
						if (dgvSetList[j] == CreateHoleTable.DATUM1_LINK_NAME || dgvSetList[j] == CreateHoleTable.DATUM2_LINK_NAME)
						{
							dgvTableData.Rows[dgvTableData.Rows.Count - 1].Cells[j + 4].ContextMenuStrip = menuStrip;

						}
						//サイズ補正の場合、リスト登録
						if (rGetHoleInfoList[i].holeFastenerSize.Trim() != "")
						{
							dgvSizeValList.Add(rGetHoleInfoList[i].holeFastenerSize);
						}
					}
				}
				AddChkValList(dgvTableData.Rows.Count - 1, 0, 0);
				InsertNewRow(dgvTableData.Rows.Count);
				datum1Direction = "P";
				datum2Direction = "P";
				DisplayManipulator();
		 }
		}

		private void SaveCsv(string fp)
		{
			StreamWriter btFile = new StreamWriter(fp, false, Encoding.GetEncoding("shift-jis"));
			string csvData = "";
			if (dispType == "T")
			{
				csvData = viewName + "," + datum1Name + "," + datum2Name + "," + CreateHoleTable.TAP_NAME + "," + holeStandardType;
			}
			else if (dispType == "H")
			{
				csvData = viewName + "," + datum1Name + "," + datum2Name + "," + CreateHoleTable.HOLE_NAME + "," + holeStandardType;
			}
			else
			{
				csvData = viewName + "," + datum1Name + "," + datum2Name + "," + CreateHoleTable.COUNTERSINK_NAME + "," + holeStandardType;
			}
			// Directions are written only once datum1Direction is set, giving the seven-field line
			// ReadCsv looks for.
			if (datum1Direction != "")
			{
				csvData += "," + datum1Direction + "," + datum2Direction;
			}
			csvData += Environment.NewLine;
			btFile.Write(csvData);
			csvData = "";
			csvData = (dgvTableData.Columns.Count - 6) + ",";
			csvData += headerNum + ",";
			csvData += CreateHoleTable.RENBAN + ",";
			for (int i = 0; i < dgvSetList.Count; i++)
			{
				csvData += dgvSetList[i];
				if (i != dgvSetList.Count - 1)
				{
					csvData += ",";
				}
			}
			csvData += Environment.NewLine;
			btFile.Write(csvData);

			csvData = "";
			// Widths: the number column, then column 4 through the last, hidden ones included.
			csvData += dgvTableData.Columns[2].Width + ",";
			for (int j = 4; j <= dgvTableData.Columns.Count - 1; j++)
			{
				if (j == dgvTableData.Columns.Count - 1)
				{
					csvData += dgvTableData.Columns[j].Width;
				}
				else
				{
					csvData += dgvTableData.Columns[j].Width + ",";
				}
			}
			csvData += Environment.NewLine;
			btFile.Write(csvData);
			// Rows from 0 to the one before the entry row, header rows included; each row's number
			// cell must hold a value.
			for (int i = 0; i <= dgvTableData.Rows.Count - 2; i++)
			{
				csvData = "";
				csvData += dgvTableData.Rows[i].Height + ",";
				csvData += dgvTableData.Rows[i].Cells[2].Value.ToString() + ",";
				// Data values, blank for empty cells, each followed by a comma; then the
				// alignments from ChrPosition and the hidden feature, X and Y, with '@@' written
				// for an empty hidden cell.
				for (int j = 4; j <= dgvTableData.Columns.Count - 4; j++)
				{
					if (dgvTableData.Rows[i].Cells[j].Value != null)

					{
						csvData += SaveReplaceStr(dgvTableData.Rows[i].Cells[j].Value.ToString());
					}
					csvData += ",";
				}
				string getChar = ChrPosition(i, dgvTableData.Rows.Count);
				csvData += getChar;
				if (dgvTableData.Rows[i].Cells[dgvTableData.Columns.Count - 3].Value != null)
				{
					csvData += "," + SaveReplaceStr(dgvTableData.Rows[i].Cells[dgvTableData.Columns.Count - 3].Value.ToString());
				}
				else
				{
					csvData += ",@@";
				}
				if (dgvTableData.Rows[i].Cells[dgvTableData.Columns.Count - 2].Value != null)
				{
					csvData += "," + SaveReplaceStr(dgvTableData.Rows[i].Cells[dgvTableData.Columns.Count - 2].Value.ToString());
				}
				else
				{
					csvData += ",@@";
				}
				if (dgvTableData.Rows[i].Cells[dgvTableData.Columns.Count - 1].Value != null)
				{
					csvData += "," + SaveReplaceStr(dgvTableData.Rows[i].Cells[dgvTableData.Columns.Count - 1].Value.ToString());
				}
				else
				{
					csvData += ",@@";
				}
				csvData += Environment.NewLine;
				btFile.Write(csvData);
			}
			btFile.Close();
	 }

		/// <summary>
		/// Builds the comma-separated alignment codes of a row: the number column, then column 4
		/// through the second-to-last, skipping the select column; alignments outside the nine
		/// codes, such as NotSet, are saved as 'ML'.
		/// </summary>
		private string ChrPosition(int cRow, int colCnt)
		{
			string retStr = "";
			for (int j = 2; j <= dgvTableData.Columns.Count - 2; j++)
			{
				if (j != 3)
				{
					switch (dgvTableData.Rows[cRow].Cells[j].Style.Alignment)
					{
						case DataGridViewContentAlignment.TopLeft:
							retStr += "TL";
							break;
						case DataGridViewContentAlignment.TopCenter:
							retStr += "TC";
							break;
						case DataGridViewContentAlignment.TopRight:
							retStr += "TR";
							break;
						case DataGridViewContentAlignment.MiddleLeft:
							retStr += "ML";
							break;
						case DataGridViewContentAlignment.MiddleCenter:
							retStr += "MC";
							break;
						case DataGridViewContentAlignment.MiddleRight:
							retStr += "MR";
							break;
						case DataGridViewContentAlignment.BottomLeft:
							retStr += "BL";
							break;
						case DataGridViewContentAlignment.BottomCenter:
							retStr += "BC";
							break;
						case DataGridViewContentAlignment.BottomRight:
							retStr += "BR";
							break;
						default:
							retStr += "ML";
							break;
					}
					if (j != dgvTableData.Columns.Count - 2)
					{
						retStr += ",";
					}
				}
			}
			return retStr;
		}

		/// <summary>
		/// Maps holeStandardType to the standard and type codes that btnAdd_Click compares with
		/// each hole's wizard data; an unknown key leaves both values as they were.
		/// </summary>
		private void SetHoletype()
		{
			if (holeStandardType == CreateHoleTable.JIS_TAPPED_HOLE)
			{
				selStandard = (int)Standard.JIS;
				selType = (int)TapDrill.JIS.JIS_TapDrills;
				return;
			}
			else if (holeStandardType == CreateHoleTable.JIS_BOTTOMING_TAPPED)
			{
				selStandard = (int)Standard.JIS;
				selType = (int)TapDrill.JIS.JIS_BottomingTapped;
				return;
			}
			else if (holeStandardType == CreateHoleTable.JIS_STRAIGHT_PIPE_TAPPED)
			{
				selStandard = (int)Standard.JIS;
				selType = (int)TapDrill.JIS.JIS_StraitPipeTapped;
				return;
			}
			else if (holeStandardType == CreateHoleTable.ISO_TAPPED_HOLE)
			{
				selStandard = (int)Standard.ISO;
				selType = (int)TapDrill.ISO.ISO_TapDrills;
				return;
			}
			else if (holeStandardType == CreateHoleTable.ISO_BOTTOMING_TAPPED)
			{
				selStandard = (int)Standard.ISO;
				selType = (int)TapDrill.ISO.ISO_BottomingTapped;
				return;
			}
			else if (holeStandardType == CreateHoleTable.ISO_STRAIGHT_PIPE_TAPPED)
			{
				selStandard = (int)Standard.ISO;
				selType = (int)TapDrill.ISO.ISO_StraitPipeTapped;
				return;
			}
			else if (holeStandardType == CreateHoleTable.JIS_SCREW_CLEARANCES)
			{
				selStandard = (int)Standard.JIS;
				selType = (int)Type.JIS.JIS_ScrewClearances;
				return;
			}
			else if (holeStandardType == CreateHoleTable.JIS_TAP_DRILLS)
			{
				selStandard = (int)Standard.JIS;
				selType = (int)Type.JIS.JIS_TapDrills;
				return;
			}
			else if (holeStandardType == CreateHoleTable.JIS_DRILL_SIZES)
			{
				selStandard = (int)Standard.JIS;
				selType = (int)Type.JIS.JIS_DrillSizes;
				return;
			}
			else if (holeStandardType == CreateHoleTable.ISO_SCREW_CLEARANCES)
			{
				selStandard = (int)Standard.ISO;
				selType = (int)Type.ISO.ISO_ScrewClearances;
				return;
			}
			else if (holeStandardType == CreateHoleTable.ISO_TAP_DRILLS)
			{
				selStandard = (int)Standard.ISO;
				selType = (int)Type.ISO.ISO_TapDrills;
				return;
			}
			else if (holeStandardType == CreateHoleTable.ISO_DRILL_SIZES)
			{
				selStandard = (int)Standard.ISO;
				selType = (int)Type.ISO.ISO_DrillSizes;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_TAPPED_HOLE)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)TapDrill.AnsiInch.AnsiInch_TapDrills;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_BOTTOMING_TAPPED)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)TapDrill.AnsiInch.AnsiInch_BottomingTapped;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_STRAIGHT_PIPE_TAPPED)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)TapDrill.AnsiInch.AnsiInch_StraitPipeTapped;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_SCREW_CLEARANCES)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)Type.AnsiInch.AnsiInch_ScrewClearances;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_TAP_DRILLS)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)Type.AnsiInch.AnsiInch_TapDrills;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_ALL_DRILL)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)Type.AnsiInch.AnsiInch_AllDrill;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_PIPE_TAP)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)Type.AnsiInch.AnsiInch_PipeTap;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_FRANCTIONAL_DRILL)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)Type.AnsiInch.AnsiInch_FranctionalDrill;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_NUMBER_DRILL)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)Type.AnsiInch.AnsiInch_NumberDrill;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_LETTER_DRILL)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)Type.AnsiInch.AnsiInch_LetterDrill;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_HELICOIL_TAP)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)Type.AnsiInch.AnsiInch_HelicoilTap;
				return;
			}
			else if (holeStandardType == CreateHoleTable.JIS_CROSS_CTSK_P4)
			{
				selStandard = (int)Standard.JIS;
				selType = (int)FastenerType.JIS.JIS_CrossCtskHeDin_iso_P4;
				return;
			}
			else if (holeStandardType == CreateHoleTable.JIS_CROSS_CTSK_P2)
			{
				selStandard = (int)Standard.JIS;
				selType = (int)FastenerType.JIS.JIS_CrossCtskHeDin_iso_P2;
				return;
			}
			else if (holeStandardType == CreateHoleTable.ISO_CTSK_ISO_7047)
			{
				selStandard = (int)Standard.ISO;
				selType = (int)FastenerType.ISO.ISO_CtskHeDin_iso_7047;
				return;
			}
			else if (holeStandardType == CreateHoleTable.ISO_CTSK_ISO_10642)
			{
				selStandard = (int)Standard.ISO;
				selType = (int)FastenerType.ISO.ISO_CtskHeDin_iso_10642;
				return;
			}
			else if (holeStandardType == CreateHoleTable.ISO_CTSK_ISO_7046)
			{
				selStandard = (int)Standard.ISO;
				selType = (int)FastenerType.ISO.ISO_CtskHeDin_iso_7046;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_OVAL_HEAD)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)FastenerType.AnsiInch.AnsiInch_OvalHead;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_FLAT_HEAD_100)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)FastenerType.AnsiInch.AnsiInch_FlatHead100;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_FLAT_HEAD_82)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)FastenerType.AnsiInch.AnsiInch_FlatHead82;
				return;
			}
			else if (holeStandardType == CreateHoleTable.AnsiInch_SOCKET_SCREW)
			{
				selStandard = (int)Standard.AnsiInch;
				selType = (int)FastenerType.AnsiInch.AnsiInch_SocketScrew;
				return;
			}
		}

		/// <summary>
		/// Appends one GetHoleInfo for a wizard hole, turning the API's metres into millimetres and
		/// radians into degrees, rounded away from zero to three places, or two for countersink
		/// angles.
		/// </summary>
		private void GetItemValue(WizardHoleFeatureData2 swWizHole, string drawNo, string featName)
		{
			GetHoleInfo guideInfo = new GetHoleInfo();
			guideInfo.renban = drawNo;
			// The datum distances come from distanceFromX and distanceFromY, which the caller sets
			// just before.
			if (datum1Type == "X")
			{
				guideInfo.distanceDatum1 = distanceFromX * 1000;
			}
			else if (datum1Type == "Y")
			{
				guideInfo.distanceDatum1 = distanceFromY * 1000;
			}
			if (datum2Type == "X")
			{
				guideInfo.distanceDatum2 = distanceFromX * 1000;
			}
			else if (datum2Type == "Y")
			{
				guideInfo.distanceDatum2 = distanceFromY * 1000;
			}
			guideInfo.featName = featName;
			guideInfo.holeStandard = swWizHole.Standard2;
			guideInfo.holeFastenerType = swWizHole.FastenerType2;
			guideInfo.holeFastenerSize = swWizHole.FastenerSize;
			guideInfo.holeDrillAngle = Math.Round(swWizHole.DrillAngle * 180 / Math.PI, 3, MidpointRounding.AwayFromZero);
			guideInfo.holeEndCondition = swWizHole.EndCondition;
			// Blind holes use the blind sizes; every other end condition uses the through sizes.
			if (swWizHole.EndCondition == (int)swEndConditions_e.swEndCondBlind)
			{
				guideInfo.holeTapDrillDepth = Math.Round(swWizHole.TapDrillDepth * 1000, 3, MidpointRounding.AwayFromZero);
				guideInfo.holeTapDrillDiameter = Math.Round(swWizHole.TapDrillDiameter * 1000, 3, MidpointRounding.AwayFromZero);
				guideInfo.holeHoleDepth = Math.Round(swWizHole.HoleDepth * 1000, 3, MidpointRounding.AwayFromZero);
				guideInfo.holeHoleDiameter = Math.Round(swWizHole.HoleDiameter * 1000, 3, MidpointRounding.AwayFromZero);
			}
			else
			{
				guideInfo.holeTapDrillDepth = Math.Round(swWizHole.ThruTapDrillDepth * 1000, 3, MidpointRounding.AwayFromZero);
				guideInfo.holeTapDrillDiameter = Math.Round(swWizHole.ThruTapDrillDiameter * 1000, 3, MidpointRounding.AwayFromZero);
				guideInfo.holeHoleDepth = Math.Round(swWizHole.ThruHoleDepth * 1000, 3, MidpointRounding.AwayFromZero);
				guideInfo.holeHoleDiameter = Math.Round(swWizHole.ThruHoleDiameter * 1000, 3, MidpointRounding.AwayFromZero);

			}
			guideInfo.holeThreadDepth = (swWizHole.ThreadDepth * 1000);
			guideInfo.holeNearCounterSinkDiameter = Math.Round(swWizHole.NearCounterSinkDiameter * 1000, 3, MidpointRounding.AwayFromZero);
			guideInfo.holeNearCounterSinkAngle = Math.Round(swWizHole.NearCounterSinkAngle * 180 / Math.PI, 2, MidpointRounding.AwayFromZero);
			guideInfo.holeHoleFit = swWizHole.HoleFit;
			// Countersink fields are set only for these fastener types.
			if (guideInfo.holeFastenerType == (int)Type.AnsiInch.AnsiInch_SocketScrew ||
				guideInfo.holeFastenerType == (int)Type.AnsiInch.AnsiInch_FlatHead100 ||
				guideInfo.holeFastenerType == (int)Type.AnsiInch.AnsiInch_FlatHead82 ||
				guideInfo.holeFastenerType == (int)Type.AnsiInch.AnsiInch_OvalHead ||
				guideInfo.holeFastenerType == (int)Type.ISO.ISO_CtskHeDin_iso_7046 ||
				guideInfo.holeFastenerType == (int)Type.ISO.ISO_CtskHeDin_iso_7047 ||
				guideInfo.holeFastenerType == (int)Type.ISO.ISO_CtskHeDin_iso_10642 ||
				guideInfo.holeFastenerType == (int)Type.JIS.JIS_CrossCtskHeDin_iso_P2 ||
				guideInfo.holeFastenerType == (int)Type.JIS.JIS_CrossCtskHeDin_iso_P4)
			{
				guideInfo.counterSinkDiameter = Math.Round(swWizHole.CounterSinkDiameter * 1000, 3, MidpointRounding.AwayFromZero);
				guideInfo.counterSinkAngle = Math.Round(swWizHole.CounterSinkAngle * 180 / Math.PI, 2, MidpointRounding.AwayFromZero);
				guideInfo.headClearance = swWizHole.HeadClearance * 1000;
				// With an exact head clearance, the countersink diameter is widened to the cone's
				// width at clearance depth: lengthA is the height of the cone down to the diameter
				// and lengthB the radius at lengthA plus the clearance. Example: diameter 10,
				// angle 90, clearance 0.5: tan 45 = 1, lengthA = 5, lengthB = 5.5, diameter 11.
				if (guideInfo.headClearance != 0)
				{
					if (swWizHole.HeadClearanceType == HEAD_CLEARANCE_TYPE_EXACT)
					{
						double angleRad = 0;
						double lengthA = 0;
						double lengthB = 0;
						angleRad = Math.Tan(guideInfo.counterSinkAngle / 2 * Math.PI / 180);
						lengthA = guideInfo.counterSinkDiameter / 2 / angleRad;
						lengthB = angleRad * (lengthA + guideInfo.headClearance);
						guideInfo.counterSinkDiameter = Math.Round(lengthB * 2, 2, MidpointRounding.AwayFromZero);
					}
				}
			}
			rGetHoleInfoList.Add(guideInfo);
		}

		/// <summary>
		/// Deletes every note in the table's view whose text equals delRow, each selected by its
		/// name and the view name joined with '@'.
		/// </summary>
		private void DeleteNote(string delRow)
		{
			View curView;
			for (curView = (View)swDDoc.GetFirstView(); curView != null; curView = (View)curView.GetNextView())
			{
				if (curView.Name == viewName)
				{
					Note curText;
					int annoCnt = curView.GetAnnotationCount();
					// The annotation array is fetched once before deleting, so the loop walks a
					// fixed list.
					object[] SolidWorksAnno = (object[])curView.GetAnnotations();
					for (int i = 0; i < annoCnt; i++)
					{
						Annotation swAnnotation = (Annotation)SolidWorksAnno[i];
						if (swAnnotation.GetType() == (int)swAnnotationType_e.swNote)
						{
							curText = (Note)swAnnotation.GetSpecificAnnotation();
							if (curText.GetText() == delRow)
							{
								swDoc.Extension.SelectByID2(curText.GetName() + "@" + viewName, "NOTE", 0, 0, 0, false, 0, null, 0);
								swDoc.EditDelete();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Finds the datum in the table's view and keeps its kind (num 1 for datum 1, 2 for datum
		/// 2) and its place on the sheet, the triad origin's x for an X datum or its y for a Y
		/// datum, with the view's scale.
		/// </summary>
		private bool GetDatumposition(string datumName, int num)
		{
			// Only the first view with the table's name is used; the result is false if no view
			// matches or the datum is missing from it.
			for (View curView = (View)swDDoc.GetFirstView(); curView != null; curView = (View)curView.GetNextView())
			{
				if (curView.Name != viewName)
				{
					continue;
				}
				string datumType;
				double position;
				if (!SelectObject.GetDatumPosition(swApp, curView, datumName, out datumType, out position))
				{
					return false;
				}
				if (num == 1)
				{
					datum1Type = datumType;
				}
				else
				{
					datum2Type = datumType;
				}
				if (datumType == "X")
				{
					coodinateDatumX = position;
				}
				else
				{
					coodinateDatumY = position;
				}
				drawScale = curView.ScaleDecimal;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Puts a deleted number note back in the table's view, at the place recorded with its row.
		/// </summary>
		private void NoteRedraw(string featName, string noteName, string pntX, string pntY)
		{
			// pntX and pntY must be numeric text, or double.Parse throws FormatException.
			SelectObject.AddNote(swDoc, viewName, noteName, double.Parse(pntX), double.Parse(pntY));
		}

		/// <summary>
		/// Numbers every hole of the template's standard and type in the table's view, from the
		/// number in cmbNo on, puts each number beside its hole and fills one row per hole.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// cmbNo must hold a valid starting number, and chkInsRenban also needs its list for
			// the minimum.
			if (cmbNo.Items.Count == 0 || !chkInsRenban(cmbNo.Text))
			{
				Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_012);
				return;
			}
			SetHoletype();
			rGetHoleInfoList.Clear();
			string drawNo = cmbNo.Text;
			for (View curView = (View)swDDoc.GetFirstView(); curView != null; curView = (View)curView.GetNextView())
			{
				if (curView.Name != viewName)
				{
					continue;
				}
				// Each visible edge that belongs to a hole wizard feature of the selected standard
				// and type is numbered; every other edge is skipped.
				foreach (Edge swEdge in (object[])curView.GetVisibleEntities2(null, (int)swViewEntityType_e.swViewEntityType_Edge))
				{
					Feature swFeat = SelectObject.GetHoleFeature(swEdge);
					if (swFeat == null)
					{
						continue;
					}
					WizardHoleFeatureData2 swWizHole = (WizardHoleFeatureData2)swFeat.GetDefinition();
					if (swWizHole.Standard2 != selStandard || swWizHole.FastenerType2 != selType)
					{
						continue;
					}
					double[] holePoint = SelectObject.GetHolePosition(swApp, curView, swEdge);
					holeCoodinateX = holePoint[0];
					holeCoodinateY = holePoint[1];
					// Sheet distances divided by the view scale give model distances. Example:
					// hole x 0.150, datum x 0.100, scale 0.5 gives 0.1, which GetItemValue turns
					// into 100 mm.
					distanceFromX = (holeCoodinateX - coodinateDatumX) / drawScale;
					distanceFromY = (holeCoodinateY - coodinateDatumY) / drawScale;
					GetItemValue(swWizHole, drawNo, swFeat.Name);
					// The List indexer returns a copy of the struct, so the changed copy is stored
					// back.
					GetHoleInfo guideInfo = rGetHoleInfoList[rGetHoleInfoList.Count - 1];
					guideInfo.pntX = (holeCoodinateX + SelectObject.NOTE_OFFSET).ToString();
					guideInfo.pntY = (holeCoodinateY + SelectObject.NOTE_OFFSET).ToString();
					rGetHoleInfoList[rGetHoleInfoList.Count - 1] = guideInfo;
					SelectObject.AddNote(swDoc, viewName, drawNo, holeCoodinateX + SelectObject.NOTE_OFFSET, holeCoodinateY + SelectObject.NOTE_OFFSET);
					// The next hole gets the following number, e.g. 'H005' then 'H006'.
					drawNo = GetNextRenban(drawNo);
				}
			}
			if (rGetHoleInfoList.Count == 0)
			{
				Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_029);
				return;
			}
			AutoAddData();
		}

		// マニピュレータ表示処理
		private void DisplayManipulator()
		{
			// Axis vectors start at zero; an X datum sets xf and a Y datum sets yf, with 'P'
			// giving +1 and anything else -1. Example: X datum 'M' and Y datum 'P' give x (-1, 0,
			// 0) and y (0, 1, 0).
			double[] xf = new double[3];
			double[] yf = new double[3];
			
			// Only one triad is kept at a time.
			if (swManipulator != null)
			{
				// 古いマニピュレータを削除
				swManipulator.Remove();
			}

			{
				if (datum1Direction == "P")
				{
					// 座標軸
					if (datum1Type == "X")
					{
						xf[0] = 1;
						xf[1] = 0;
					}
					else
					{
						yf[0] = 0;
						yf[1] = 1;
					}
				}
				else
				{
					// 座標軸
					if (datum1Type == "X")
					{
						xf[0] = -1;
						xf[1] = 0;
					}
					else
					{
						yf[0] = 0;
						yf[1] = -1;
					}
				}
				if (datum2Direction == "P")
				{
					// 座標軸
					if (datum2Type == "X")
					{
						xf[0] = 1;
						xf[1] = 0;
					}
					else
					{
						yf[0] = 0;
						yf[1] = 1;
					}
				}
				else
				{
					// 座標軸
					if (datum2Type == "X")
					{
						xf[0] = -1;
						xf[1] = 0;
					}
					else
					{
						yf[0] = 0;
						yf[1] = -1;
					}
				}
			}

			// ベクトル作成

			MathUtility mathUtil = (MathUtility)swApp.GetMathUtility();
			object varXAxis;
			object varYAxis;
			varXAxis = (object)mathUtil.CreateVector(xf);
			varYAxis = (object)mathUtil.CreateVector(yf);

			// 新規マニピュレータ
			var swModel = (ModelDoc2)swDDoc;
			manipulatorHandle = new ManipulatorHandler();
			// The triad is anchored at swPickPt, so MakeSketchpoint must have run first.
			swManipulator = (Manipulator)swModel.ModelViewManager.CreateManipulator(MANIPULATOR_TYPE_TRIAD, manipulatorHandle);
			swTriadManipulator = (TriadManipulator)swManipulator.GetSpecificManipulator();
			swTriadManipulator.Origin = swPickPt;
			swTriadManipulator.XAxis = (MathVector)varXAxis;
			swTriadManipulator.YAxis = (MathVector)varYAxis;
			swTriadManipulator.DoNotShow = TRIAD_DO_NOT_SHOW;
			swManipulator.Show(swModel);
			swDoc.ClearSelection2(true);
		}

		// スケッチ点作成
		private void MakeSketchpoint()
		{
			View curView;
			double posX = 0;
			double posY = 0;
			for (curView = (View)swDDoc.GetFirstView(); curView != null; curView = (View)curView.GetNextView())
			{
				// posX and posY come from the last view with the table's name: the outline's first
				// corner times drawScale.
				if (curView.Name == viewName)
				{
					double[] guideInfo = (double[])curView.GetOutline();
					double[] outlardummy = (double[])curView.Position;
					posX = guideInfo[0] * drawScale;
					posY = guideInfo[1] * drawScale;
				}
			}
			SketchManager swSktMan = swDoc.SketchManager;
			// The sketch point is only temporary; it is selected and deleted once swPickPt, the
			// datum origin, has been made.
			swSktPnt = swSktMan.CreatePoint(posX, posY, 0);
			swMathUtil = (MathUtility)swApp.GetMathUtility();
			swPickPt = (MathPoint)swMathUtil.CreatePoint(new double[] { coodinateDatumX, coodinateDatumY, 0 });
			swSktPnt.Select4(false, null);
			swDoc.EditDelete();
		}

		// 連番入力チェック
		private bool chkInsRenban(string checkVal)
		{
			// 設定されているコード部チェック
			string headerText = "";
			if (dispType == "T")
			{
				headerText = tapHeader;
			}
			else if (dispType == "H")
			{
				headerText = holeHeader;
			}
			else
			{
				headerText = countersinkHeader;
			}
			// Rules for a typed number: it starts with the prefix and is exactly prefix bytes plus
			// digitHeader bytes long in Shift-JIS. It has only ASCII digits after the prefix, so a
			// full-width digit is refused, and is not lower than the first offered number. Example:
			// prefix "H", three digits, first offer "H013": "H015" passes, while "H012", "H15" and
			// "H0１" fail.
			Encoding enc = Encoding.GetEncoding("shift-jis");
			int headerCntByte = enc.GetByteCount(headerText);

			if (checkVal.Length < headerText.Length || checkVal.Substring(0, headerText.Length) != headerText)
			{
				return false;
			}
			int chkNum = headerCntByte + digitHeader;
			if (enc.GetByteCount(checkVal) != chkNum)
			{
				return false;
			}
			string chkCon = checkVal.Substring(headerText.Length);

			// 半角数字チェック
			foreach (char c in chkCon)
			{
				if ('0' > c || c > '9')
				{
					return false;
				}
			}

			// 最小番号チェック
			int minRange = 0;
			int chkRange = int.Parse(chkCon);
			// The minimum is the digits of the first number offered in cmbNo, the one after the
			// highest found in the drawing.
			minRange = int.Parse(((string)cmbNo.Items[0]).Substring(headerText.Length, digitHeader));

			if (minRange > chkRange)
			{
				return false;
			}
			return true;
		}

		// 重複チェックのためのチェックリスト作成
		private void CreateChkValList()
		{
			// Builds one chkValList entry per data row from the grid as loaded: the cells from
			// column 4 to the last, hidden ones included, joined by commas with empty cells left
			// blank. Nothing is added when there are no data rows.
			if (dgvTableData.Rows.Count <= headerNum + 1)
			{
				return;
			}
			for (int j = headerNum; j < dgvTableData.Rows.Count - 1; j++)
			{
				string val = "";
				string nowVal = "";
				for (int i = 4; i < dgvTableData.Columns.Count; i++)
				{
					if (dgvTableData[i, j].Value == null)
					{
						nowVal = "";
					}else
					{
						nowVal = dgvTableData[i, j].Value.ToString();
					}
					if (i == dgvTableData.Columns.Count - 1)
					{
						val = val + nowVal;
					}
					else
					{
						val = val + nowVal + ",";
					}
				}
				chkValList.Add(val);
			}
		}

		/// <summary>
		/// Builds the same entry for row rowNo; addType 0 appends it, any other value replaces the
		/// entry of row repRow.
		/// </summary>
		private void AddChkValList(int rowNo,int addType,int repRow)
		{
			string val = "";
			string nowVal = "";
			for (int i = 4; i < dgvTableData.Columns.Count; i++)
			{
				if (dgvTableData[i, rowNo].Value == null)
				{
					nowVal = "";
				}
				else
				{
					nowVal = dgvTableData[i, rowNo].Value.ToString();
				}
				if (i == dgvTableData.Columns.Count - 1)
				{
					val = val + nowVal;
				}
				else
				{
					val = val + nowVal + ",";
				}
			}
			if (addType == 0)
			{
				chkValList.Add(val);
			}
			else
			{
				chkValList[repRow - headerNum] = val;
			}
		}

		/// <summary>
		/// Shows 8 as ISO and 9 as JIS; every other value is shown as 'Ansi Inch'.
		/// </summary>
		private string GetStandardText(int value)
		{
			string retStr = "";
			if (value == 8)
			{
				retStr = "ISO";
			}
			else if (value == 9)
			{
				retStr = "JIS";
			}
			else
			{
				retStr = "Ansi Inch";
			}
			return retStr;
		}

		/// <summary>
		/// Display text for a fastener type; C# forbids duplicate case values, so each enum member
		/// listed here has its own number. Flow nut types and unlisted values give an empty string.
		/// </summary>
		private string GetTypeText(int value)
		{
			VersionCheck prdVerCheck = new VersionCheck(swApp);
			string retStr="";
			switch (value)
			{
				case (int)TapDrill.JIS.JIS_TapDrills:
					retStr = CreateHoleTable.TYP_TAPPED_HOLE;
					break;
				case (int)TapDrill.JIS.JIS_BottomingTapped:
					retStr = CreateHoleTable.TYP_BOTTOMING_TAPPED;
					break;
				case (int)TapDrill.JIS.JIS_StraitPipeTapped:
					retStr = CreateHoleTable.TYP_STRAIGHT_PIPE_TAPPED;
					break;
				case (int)TapDrill.ISO.ISO_TapDrills:
					retStr = CreateHoleTable.TYP_TAPPED_HOLE;
					break;
				case (int)TapDrill.ISO.ISO_BottomingTapped:
					retStr = CreateHoleTable.TYP_BOTTOMING_TAPPED;
					break;
				case (int)TapDrill.ISO.ISO_StraitPipeTapped:
					retStr = CreateHoleTable.TYP_STRAIGHT_PIPE_TAPPED;
					break;
				case (int)TapDrill.AnsiInch.AnsiInch_TapDrills:
					retStr = CreateHoleTable.TYP_TAPPED_HOLE;
					break;
				case (int)TapDrill.AnsiInch.AnsiInch_BottomingTapped:
					retStr = CreateHoleTable.TYP_BOTTOMING_TAPPED;
					break;
				case (int)TapDrill.AnsiInch.AnsiInch_StraitPipeTapped:
					retStr = CreateHoleTable.TYP_STRAIGHT_PIPE_TAPPED;
					break;
				case (int)Type.JIS.JIS_ScrewClearances:
					retStr = CreateHoleTable.TYP_SCREW_CLEARANCES;
					break;
				case (int)Type.JIS.JIS_TapDrills:
					retStr = CreateHoleTable.TYP_TAP_DRILLS;
					break;
				case (int)Type.JIS.JIS_DrillSizes:
					retStr = CreateHoleTable.TYP_DRILL_SIZES;
					break;
				case (int)Type.ISO.ISO_ScrewClearances:

					retStr = CreateHoleTable.TYP_SCREW_CLEARANCES;
					break;
				case (int)Type.ISO.ISO_TapDrills:
					retStr = CreateHoleTable.TYP_TAP_DRILLS;
					break;
				case (int)Type.ISO.ISO_DrillSizes:
					retStr = CreateHoleTable.TYP_DRILL_SIZES;
					break;
				case (int)Type.AnsiInch.AnsiInch_ScrewClearances:
					retStr = CreateHoleTable.TYP_SCREW_CLEARANCES;
					break;
				case (int)Type.AnsiInch.AnsiInch_TapDrills:
					retStr = CreateHoleTable.TYP_TAP_DRILLS;
					break;
				case (int)Type.AnsiInch.AnsiInch_AllDrill:
					retStr = CreateHoleTable.TYP_ALL_DRILL_SIZES;
					break;
				case (int)Type.AnsiInch.AnsiInch_PipeTap:
					retStr = CreateHoleTable.TYP_PIPE_TAP_DRILLS;
					break;
				case (int)Type.AnsiInch.AnsiInch_FranctionalDrill:
					retStr = CreateHoleTable.TYP_FRANCTIONAL_DRILL_SIZES;
					break;
				case (int)Type.AnsiInch.AnsiInch_NumberDrill:
					retStr = CreateHoleTable.TYP_NUMBER_DRILL_SIZES;
					break;
				case (int)Type.AnsiInch.AnsiInch_LetterDrill:
					retStr = CreateHoleTable.TYP_LETTER_DRILL_SIZES;
					break;
				case (int)Type.AnsiInch.AnsiInch_HelicoilTap:
					retStr = CreateHoleTable.TYP_HELICOIL_TAP_DRILLS;
					break;
				case (int)Type.JIS.JIS_CrossCtskHeDin_iso_P4:
					retStr = CreateHoleTable.TYP_CROSS_CTSK_JIS_P4;
					break;
				case (int)Type.JIS.JIS_CrossCtskHeDin_iso_P2:
					retStr = CreateHoleTable.TYP_CROSS_CTSK_JIS_P2;
					break;
				case (int)Type.ISO.ISO_CtskHeDin_iso_7047:
					retStr = CreateHoleTable.TYP_CTSK_ISO_7047;
					break;
				case (int)Type.ISO.ISO_CtskHeDin_iso_10642:
					retStr = CreateHoleTable.TYP_CTSK_ISO_10642;
					break;
				case (int)Type.ISO.ISO_CtskHeDin_iso_7046:
					retStr = CreateHoleTable.TYP_CTSK_ISO_7046;
					break;
				case (int)Type.AnsiInch.AnsiInch_OvalHead:
					retStr = CreateHoleTable.TYP_OVAL_HEAD;
					break;
				case (int)Type.AnsiInch.AnsiInch_FlatHead100:
					retStr = CreateHoleTable.TYP_FLAT_HEAD_100;
					break;
				case (int)Type.AnsiInch.AnsiInch_FlatHead82:
					retStr = CreateHoleTable.TYP_FLAT_HEAD_82;
					break;
				case (int)Type.AnsiInch.AnsiInch_SocketScrew:
					retStr = CreateHoleTable.TYP_SOCKET_SCREW;
					break;
				case (int)Type.JIS.JIS_FlowNutNominalDIamJIS:	
					break;
				case (int)Type.ISO.ISO_FlowNutNominalDIamJIS:
					break;
				case (int)Type.AnsiInch.AnsiInch_FlowNutMicrodotAnsiInch:
					break;
				case (int)Type.ISO.ISO_FlowNutNominalDIamISO:
					break;
				case (int)Type.ISO.ISO_FlowNutMicrodotISO:
					break;
				case (int)Type.JIS.JIS_FlowNutNominalDIamAnsiMetric:
					break;
				case (int)Type.AnsiMetric.AnsiMetric_FlowNutMicrodotAnsiMetric:
					break;
				case (int)Type.JIS.JIS_FlowNutNominalDIamIMPERIAL:
					break;
				case (int)Type.IMPERIAL.IMPERIAL_FlowNutMicrodotImperial:
					break;
			}
			return retStr;
		}

		/// <summary>
		/// 0 is close, 1 normal, and every other fit value loose.
		/// </summary>
		private string GetHoleFitText(int value)
		{
			string retStr = "";
			if (value == HOLE_FIT_CLOSE)
			{
				retStr = CreateHoleTable.FIT_CLOSE;
			}
			else if (value == HOLE_FIT_NORMAL)
			{
				retStr = CreateHoleTable.FIT_NORMAL;
			}
			else
			{
				retStr = CreateHoleTable.FIT_LOOSE;
			}
			return retStr;
		}

		/// <summary>
		/// Texts come from section END_CONDITION of CreateHoleTable.ini in the command folder, keys
		/// Cond0 to Cond5, when that file exists, and from built-in constants otherwise; unlisted
		/// end conditions give an empty string.
		/// </summary>
		private string GetEndConditionText(int value)
		{
			AppFolder appFolder = new AppFolder();
			string retStr = "";
			string iniTab = appFolder.CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable) + "\\CreateHoleTable.ini";
			if (File.Exists(iniTab))
			{
				if (value == (int)swEndConditions_e.swEndCondBlind)
				{
					retStr = Utility.GetIniFileString("END_CONDITION", "Cond0", iniTab);
				}
				else if (value == (int)swEndConditions_e.swEndCondThroughAll)
				{
					retStr = Utility.GetIniFileString("END_CONDITION", "Cond1", iniTab);
				}
				else if (value == (int)swEndConditions_e.swEndCondUpToNext)
				{
					retStr = Utility.GetIniFileString("END_CONDITION", "Cond2", iniTab);
				}
				else if (value == (int)swEndConditions_e.swEndCondUpToVertex)
				{
					retStr = Utility.GetIniFileString("END_CONDITION", "Cond3", iniTab);
				}
				else if (value == (int)swEndConditions_e.swEndCondUpToSurface)
				{
					retStr = Utility.GetIniFileString("END_CONDITION", "Cond4", iniTab);
				}
				else if(value == (int)swEndConditions_e.swEndCondOffsetFromSurface)
				{
					retStr = Utility.GetIniFileString("END_CONDITION", "Cond5", iniTab);
				}
			}
			else
			{
				if (value == (int)swEndConditions_e.swEndCondBlind)
				{
					retStr = CreateHoleTable.END_CND_BLIND;
				}
				else if (value == (int)swEndConditions_e.swEndCondThroughAll)
				{
					retStr = CreateHoleTable.END_CND_THROUGH_ALL;
				}
				else if (value == (int)swEndConditions_e.swEndCondUpToNext)
				{
					retStr = CreateHoleTable.END_CND_UP_TO_NEXT;
				}
				else if (value == (int)swEndConditions_e.swEndCondUpToVertex)
				{
					retStr = CreateHoleTable.END_CND_UP_TO_VERTEX;
				}
				else if (value == (int)swEndConditions_e.swEndCondUpToSurface)
				{
					retStr = CreateHoleTable.END_CND_UP_TO_SURFACE;
				}
				else if (value == (int)swEndConditions_e.swEndCondOffsetFromSurface)
				{
					retStr = CreateHoleTable.END_CND_OFFSET_FROM_SURFACE;
				}
			}
			return retStr;
		}

		private string SaveReplaceStr(string replaceString)
		{
			return replaceString.Replace("Ø", "@DIA");
		}

		private string ReadReplaceStr(string replaceString)
		{
			return replaceString.Replace("@DIA", "Ø");
		}
	}
}
