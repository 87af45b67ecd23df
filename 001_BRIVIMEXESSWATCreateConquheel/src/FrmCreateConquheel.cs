/*
 * Turns gear inputs into a solid in the active SolidWorks part. Calculate takes module, tooth
 * count and pressure angle and fills the reference, tip, root and base diameter and tooth
 * thickness boxes, each rounded to three decimals. CheckForExecute then validates those boxes plus
 * center X, Y and face width, and requires an open sketch. Execute converts the millimetre values
 * to metres and extrudes a root-circle disc. On the same plane it sketches the circles, an
 * involute flank, its mirror and the trims, extrudes the tooth outline merged into the disc, and
 * passes both features to CreateCirculerPattern.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateConquheel.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    public partial class FrmCreateConquheel : PropertyPageForm
    {
        /// <summary>幾何拘束：一致</summary>
        private const string SG_COINCIDENT = "sgCOINCIDENT";

        /// <summary>幾何拘束：固定</summary>
        private const string SG_FIXED = "sgFIXED";

        /// <summary>スケッチ要素名：スケッチ直線・円等</summary>
        private const string SKETCHSEGMENT = "SKETCHSEGMENT";

        /// <summary>交点作成時の仮座標</summary>
        private const double DEFAULT_POINT_M = 0.01;

        /// <summary>計算時エラーメッセージの付加文</summary>
        private string MSG_NOT_USE_VALUE_CALCULATE = Resources.MSG_NOTUSE_03;

        /// <summary>
        /// Appended to each range error in CheckForExecute, as MSG_NOT_USE_VALUE_CALCULATE is in
        /// CheckForCalculate; the tip-versus-root error is shown without it.
        /// </summary>
        private string MSG_NOT_USE_VALUE_EXECUTE = Resources.MSG_NOTUSE_04;

        #region メンバ変数
        /// <summary>
        /// Used to flip the dimension-input preference and handed to ClassCalcInv.CalcInv when the
        /// involute is built.
        /// </summary>
        private SldWorks swApp;
        /// <summary>
        /// Target of every sketch, selection, constraint and feature call; CheckForExecute also
        /// reads its active sketch, so it must refer to the open part before either button is used.
        /// </summary>
        private ModelDoc2 swModel;
        private PartDoc swPart;
        #endregion

        #region コントロール
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.Label lblTooths;
        private System.Windows.Forms.Label lblPressureAngle;
        private System.Windows.Forms.Label lblReferenceDiameter;
        private System.Windows.Forms.Label lblTipDiameter;
        private System.Windows.Forms.Label lblBottomDiameter;
        private System.Windows.Forms.Label lblCenterAxes;
        private System.Windows.Forms.Label lblCenterAxesX;
        private System.Windows.Forms.Label lblCenterAxesY;
        private System.Windows.Forms.Label lblToothThickness;
        private System.Windows.Forms.Label lblFaceWidth;
        private System.Windows.Forms.Label lblBaseDiameter;
        /// <summary>
        /// InitializeComponent sets InputMinus true only for txtCenterAxesX and txtCenterAxesY; the
        /// diameters, thickness, face width and pressure angle are created with it false.
        /// </summary>
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtPressureAngle;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtReferenceDiameter;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtTipDiameter;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtBottomDiameter;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtBaseDiameter;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtCenterAxesX;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtCenterAxesY;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtToothThickness;
        private BRIVIMEX.ES.SWAT.Common.NumericTextBox txtFaceWidth;
        /// <summary>
        /// InitControls starts this at 3, and CheckForCalculate accepts 0.01 to 99.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numModule;
        /// <summary>
        /// Limited to 1..99 both by the designer range and by CheckForCalculate; InitControls
        /// starts it at 20.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTooths;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Label lblReferenceDiameterMili;
        private System.Windows.Forms.Label lblToothThicknessMili;
        private System.Windows.Forms.Label lblFaceWidthMili;
        private System.Windows.Forms.Label lblBaseDiameterMili;
        private System.Windows.Forms.Label lblBottomDiameterMili;
        private System.Windows.Forms.Label lblTipDiameterMili;
        /// <summary>
        /// Runs CheckForExecute and then Execute, and closes the form only when both succeed.
        /// </summary>
        private System.Windows.Forms.Button btnExeceute;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateConquheel));
            this.lblModule = new System.Windows.Forms.Label();
            this.lblTooths = new System.Windows.Forms.Label();
            this.lblPressureAngle = new System.Windows.Forms.Label();
            this.lblReferenceDiameter = new System.Windows.Forms.Label();
            this.lblTipDiameter = new System.Windows.Forms.Label();
            this.lblBottomDiameter = new System.Windows.Forms.Label();
            this.lblCenterAxes = new System.Windows.Forms.Label();
            this.lblCenterAxesX = new System.Windows.Forms.Label();
            this.lblCenterAxesY = new System.Windows.Forms.Label();
            this.lblToothThickness = new System.Windows.Forms.Label();
            this.lblFaceWidth = new System.Windows.Forms.Label();
            this.lblBaseDiameter = new System.Windows.Forms.Label();
            this.numModule = new System.Windows.Forms.NumericUpDown();
            this.numTooths = new System.Windows.Forms.NumericUpDown();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.lblReferenceDiameterMili = new System.Windows.Forms.Label();
            this.lblToothThicknessMili = new System.Windows.Forms.Label();
            this.lblFaceWidthMili = new System.Windows.Forms.Label();
            this.lblBaseDiameterMili = new System.Windows.Forms.Label();
            this.lblBottomDiameterMili = new System.Windows.Forms.Label();
            this.lblTipDiameterMili = new System.Windows.Forms.Label();
            this.btnExeceute = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFaceWidth = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.txtToothThickness = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.txtCenterAxesY = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.txtCenterAxesX = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.txtBaseDiameter = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.txtBottomDiameter = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.txtTipDiameter = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.txtReferenceDiameter = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            this.txtPressureAngle = new BRIVIMEX.ES.SWAT.Common.NumericTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTooths)).BeginInit();
            this.SuspendLayout();
            // 
            // lblModule
            // 
            resources.ApplyResources(this.lblModule, "lblModule");
            this.lblModule.Name = "lblModule";
            // 
            // lblTooths
            // 
            resources.ApplyResources(this.lblTooths, "lblTooths");
            this.lblTooths.Name = "lblTooths";
            // 
            // lblPressureAngle
            // 
            resources.ApplyResources(this.lblPressureAngle, "lblPressureAngle");
            this.lblPressureAngle.Name = "lblPressureAngle";
            // 
            // lblReferenceDiameter
            // 
            resources.ApplyResources(this.lblReferenceDiameter, "lblReferenceDiameter");
            this.lblReferenceDiameter.Name = "lblReferenceDiameter";
            // 
            // lblTipDiameter
            // 
            resources.ApplyResources(this.lblTipDiameter, "lblTipDiameter");
            this.lblTipDiameter.Name = "lblTipDiameter";
            // 
            // lblBottomDiameter
            // 
            resources.ApplyResources(this.lblBottomDiameter, "lblBottomDiameter");
            this.lblBottomDiameter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBottomDiameter.Name = "lblBottomDiameter";
            // 
            // lblCenterAxes
            // 
            resources.ApplyResources(this.lblCenterAxes, "lblCenterAxes");
            this.lblCenterAxes.Name = "lblCenterAxes";
            // 
            // lblCenterAxesX
            // 
            resources.ApplyResources(this.lblCenterAxesX, "lblCenterAxesX");
            this.lblCenterAxesX.Name = "lblCenterAxesX";
            // 
            // lblCenterAxesY
            // 
            resources.ApplyResources(this.lblCenterAxesY, "lblCenterAxesY");
            this.lblCenterAxesY.Name = "lblCenterAxesY";
            // 
            // lblToothThickness
            // 
            resources.ApplyResources(this.lblToothThickness, "lblToothThickness");
            this.lblToothThickness.Name = "lblToothThickness";
            // 
            // lblFaceWidth
            // 
            resources.ApplyResources(this.lblFaceWidth, "lblFaceWidth");
            this.lblFaceWidth.Name = "lblFaceWidth";
            // 
            // lblBaseDiameter
            // 
            resources.ApplyResources(this.lblBaseDiameter, "lblBaseDiameter");
            this.lblBaseDiameter.Name = "lblBaseDiameter";
            // 
            // numModule
            // 
            resources.ApplyResources(this.numModule, "numModule");
            this.numModule.DecimalPlaces = 2;
            this.numModule.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.numModule.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numModule.Name = "numModule";
            this.numModule.TabStop = false;
            this.numModule.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numTooths
            // 
            resources.ApplyResources(this.numTooths, "numTooths");
            this.numTooths.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numTooths.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTooths.Name = "numTooths";
            this.numTooths.TabStop = false;
            this.numTooths.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnCalculate
            // 
            resources.ApplyResources(this.btnCalculate, "btnCalculate");
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.TabStop = false;
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // lblReferenceDiameterMili
            // 
            resources.ApplyResources(this.lblReferenceDiameterMili, "lblReferenceDiameterMili");
            this.lblReferenceDiameterMili.Name = "lblReferenceDiameterMili";
            // 
            // lblToothThicknessMili
            // 
            resources.ApplyResources(this.lblToothThicknessMili, "lblToothThicknessMili");
            this.lblToothThicknessMili.Name = "lblToothThicknessMili";
            // 
            // lblFaceWidthMili
            // 
            resources.ApplyResources(this.lblFaceWidthMili, "lblFaceWidthMili");
            this.lblFaceWidthMili.Name = "lblFaceWidthMili";
            // 
            // lblBaseDiameterMili
            // 
            resources.ApplyResources(this.lblBaseDiameterMili, "lblBaseDiameterMili");
            this.lblBaseDiameterMili.Name = "lblBaseDiameterMili";
            // 
            // lblBottomDiameterMili
            // 
            resources.ApplyResources(this.lblBottomDiameterMili, "lblBottomDiameterMili");
            this.lblBottomDiameterMili.Name = "lblBottomDiameterMili";
            // 
            // lblTipDiameterMili
            // 
            resources.ApplyResources(this.lblTipDiameterMili, "lblTipDiameterMili");
            this.lblTipDiameterMili.Name = "lblTipDiameterMili";
            // 
            // btnExeceute
            // 
            resources.ApplyResources(this.btnExeceute, "btnExeceute");
            this.btnExeceute.Name = "btnExeceute";
            this.btnExeceute.TabStop = false;
            this.btnExeceute.UseVisualStyleBackColor = true;
            this.btnExeceute.Click += new System.EventHandler(this.btnExeceute_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.TabStop = false;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtFaceWidth
            // 
            resources.ApplyResources(this.txtFaceWidth, "txtFaceWidth");
            this.txtFaceWidth.InputMinus = false;
            this.txtFaceWidth.Name = "txtFaceWidth";
            this.txtFaceWidth.TabStop = false;
            // 
            // txtToothThickness
            // 
            resources.ApplyResources(this.txtToothThickness, "txtToothThickness");
            this.txtToothThickness.InputMinus = false;
            this.txtToothThickness.Name = "txtToothThickness";
            this.txtToothThickness.TabStop = false;
            // 
            // txtCenterAxesY
            // 
            resources.ApplyResources(this.txtCenterAxesY, "txtCenterAxesY");
            this.txtCenterAxesY.InputMinus = true;
            this.txtCenterAxesY.Name = "txtCenterAxesY";
            this.txtCenterAxesY.TabStop = false;
            // 
            // txtCenterAxesX
            // 
            resources.ApplyResources(this.txtCenterAxesX, "txtCenterAxesX");
            this.txtCenterAxesX.InputMinus = true;
            this.txtCenterAxesX.Name = "txtCenterAxesX";
            this.txtCenterAxesX.TabStop = false;
            // 
            // txtBaseDiameter
            // 
            resources.ApplyResources(this.txtBaseDiameter, "txtBaseDiameter");
            this.txtBaseDiameter.InputMinus = false;
            this.txtBaseDiameter.Name = "txtBaseDiameter";
            this.txtBaseDiameter.TabStop = false;
            // 
            // txtBottomDiameter
            // 
            resources.ApplyResources(this.txtBottomDiameter, "txtBottomDiameter");
            this.txtBottomDiameter.InputMinus = false;
            this.txtBottomDiameter.Name = "txtBottomDiameter";
            this.txtBottomDiameter.TabStop = false;
            // 
            // txtTipDiameter
            // 
            resources.ApplyResources(this.txtTipDiameter, "txtTipDiameter");
            this.txtTipDiameter.InputMinus = false;
            this.txtTipDiameter.Name = "txtTipDiameter";
            this.txtTipDiameter.TabStop = false;
            // 
            // txtReferenceDiameter
            // 
            resources.ApplyResources(this.txtReferenceDiameter, "txtReferenceDiameter");
            this.txtReferenceDiameter.InputMinus = false;
            this.txtReferenceDiameter.Name = "txtReferenceDiameter";
            this.txtReferenceDiameter.TabStop = false;
            // 
            // txtPressureAngle
            // 
            resources.ApplyResources(this.txtPressureAngle, "txtPressureAngle");
            this.txtPressureAngle.InputMinus = false;
            this.txtPressureAngle.Name = "txtPressureAngle";
            this.txtPressureAngle.TabStop = false;
            // 
            // FrmCreateConquheel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblModule);
            this.Controls.Add(this.numModule);
            this.Controls.Add(this.lblTooths);
            this.Controls.Add(this.numTooths);
            this.Controls.Add(this.lblPressureAngle);
            this.Controls.Add(this.txtPressureAngle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.lblReferenceDiameter);
            this.Controls.Add(this.txtReferenceDiameter);
            this.Controls.Add(this.lblReferenceDiameterMili);
            this.Controls.Add(this.lblTipDiameter);
            this.Controls.Add(this.txtTipDiameter);
            this.Controls.Add(this.lblTipDiameterMili);
            this.Controls.Add(this.lblBottomDiameter);
            this.Controls.Add(this.txtBottomDiameter);
            this.Controls.Add(this.lblBottomDiameterMili);
            this.Controls.Add(this.lblBaseDiameter);
            this.Controls.Add(this.txtBaseDiameter);
            this.Controls.Add(this.lblBaseDiameterMili);
            this.Controls.Add(this.lblCenterAxes);
            this.Controls.Add(this.lblCenterAxesX);
            this.Controls.Add(this.txtCenterAxesX);
            this.Controls.Add(this.lblCenterAxesY);
            this.Controls.Add(this.txtCenterAxesY);
            this.Controls.Add(this.lblToothThickness);
            this.Controls.Add(this.txtToothThickness);
            this.Controls.Add(this.lblToothThicknessMili);
            this.Controls.Add(this.lblFaceWidth);
            this.Controls.Add(this.txtFaceWidth);
            this.Controls.Add(this.lblFaceWidthMili);
            this.Controls.Add(this.btnExeceute);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmCreateConquheel";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCreateConquheel_FormClosed);
            this.Load += new System.EventHandler(this.FrmCreateConquheel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTooths)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region イベント・メソッド

        /// <summary>
        /// Closes the form while the part still exists, so no button can act on a swModel whose
        /// document is gone; 0 is returned as the handler's result.
        /// </summary>
        private int swPart_DestroyNotify()
        {
            // ファイルが破棄される前にフォーム終了
            this.Close();
            return 0;
        }

        /// <summary>
        /// フォームの初期化処理を行います。
        /// </summary>
        private void InitControls()
        {
            // 初期値をセットする
            this.numModule.Value = 3;
            // With these defaults and a pressure angle of 20, Calculate yields reference 60, tip
            // 66, root 52.5, base 56.382 and thickness 4.712.
            this.numTooths.Value = 20;
            // Every box starts blank. Calculate never writes center X, center Y or face width, so
            // CheckForExecute fails until the user types those three even after a successful
            // Calculate.
            this.txtPressureAngle.Text = "";
            this.txtReferenceDiameter.Text = "";
            this.txtTipDiameter.Text = "";
            this.txtBottomDiameter.Text = "";
            this.txtBaseDiameter.Text = "";
            this.txtCenterAxesX.Text = "";
            this.txtCenterAxesY.Text = "";
            this.txtToothThickness.Text = "";
            this.txtFaceWidth.Text = "";
        }

        /// <summary>
        /// ダイアログを計算するときチェックの処理
        /// </summary>
        private bool CheckForCalculate()
        {
            
            // モジュール値
            if (numModule.Value < (decimal)0.01 || numModule.Value > 99m || string.IsNullOrEmpty(numModule.Text))
            {
                // Checks stop at the first failure and focus the bad control. The empty-Text test
                // catches a cleared spin box, because Value keeps the last committed number.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_003 + MSG_NOT_USE_VALUE_CALCULATE);
                numModule.Focus();
                return false;
            }

            // 歯数
            if (numTooths.Value < 1 || numTooths.Value > 99m || string.IsNullOrEmpty(numTooths.Text))
            {
                // Tooth count must be 1..99 inclusive; a root diameter that is zero or below for
                // very small counts is caught later by CheckForExecute, not here.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_004 + MSG_NOT_USE_VALUE_CALCULATE);
                numTooths.Focus();
                return false;
            }

            // 圧力角
            if (string.IsNullOrEmpty(txtPressureAngle.Text) || txtPressureAngle.Value < 0 || txtPressureAngle.Value > 360)
            {
                // Empty text is tested before the inclusive 0..360 bounds, so a blank box is
                // rejected no matter what Value reports.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_005 + MSG_NOT_USE_VALUE_CALCULATE);
                txtPressureAngle.Focus();
                return false;
            }
            // OK
            return true;
        }

        /// <summary>計算ボタン押下時処理</summary>
        private void Calculate()
        {
            // モジュール
            double module = (double)numModule.Value;
            // 歯数
            double tooths = (double)numTooths.Value;
            // 基準円径
            double resultReferenceDia = ToHalfAdjustPoint3(tooths * module);
            // Reference diameter is teeth × module; 20 × 3 = 60.
            txtReferenceDiameter.Text = resultReferenceDia.ToString();

            // 歯先円径
            double resultTipDia = ToHalfAdjustPoint3(resultReferenceDia + (2 * module));
            // Tip diameter adds two modules: 60 + 2×3 = 66.
            txtTipDiameter.Text = resultTipDia.ToString();
            // 歯底円径
            double resultBottomDia = ToHalfAdjustPoint3(resultReferenceDia - (2.5 * module));
            // Root diameter subtracts 2.5 modules: 60 − 7.5 = 52.5. Small counts go negative (2
            // teeth, module 1 gives −0.5), which CheckForExecute rejects.
            txtBottomDiameter.Text = resultBottomDia.ToString();

            // 基礎円径計算 = 基準円径 × cos(圧力角)
            double pressureAngle = ToHalfAdjustPoint3(txtPressureAngle.Value);
            // The angle is rounded before the cosine. 60 × cos(20°) = 60 × 0.9396926 = 56.3815…,
            // rounded to 56.382.
            double result_basedia = ToHalfAdjustPoint3(resultReferenceDia * Math.Cos(this.ConvertAngleToRadian(pressureAngle)));
            txtBaseDiameter.Text = result_basedia.ToString();

            // 歯厚計算
            double resultToothThickness = ToHalfAdjustPoint3(Math.PI * module / 2.0);
            // Depends only on module: π × 3 / 2 = 4.71238…, rounded to 4.712.
            txtToothThickness.Text = resultToothThickness.ToString();
        }

        /// <summary>
        /// 単位の角度をラジアンに変更する。
        /// </summary>
        private double ConvertAngleToRadian(double angle)
        {
            // Degrees to radians, e.g. 20 → 0.349066.
            return angle * Math.PI / 180;
        }

        /// <summary>
        /// 小数点を３位で、四捨五入にします。
        /// </summary>
        private double ToHalfAdjustPoint3(double value)
        {
            return this.ToHalfAdjust(value, 3);
        }

        /// <summary>
        /// 小数点を基準の位置で四捨五入の値にします。
        /// </summary>
        private double ToHalfAdjust(double dValue, int iDigits)
        {
            // For three digits the scale is 1000, so rounding works on the thousandths place.
            double dCoef = Math.Pow(10, iDigits);

            // Positive values round half up via Floor(x·1000 + 0.5): 56.381557 → Floor(56382.057)
            // = 56382 → 56.382. Zero and negatives take the other branch, so halves move away from
            // zero: −1.23456 → Ceiling(−1235.06) = −1235 → −1.235.
            if (dValue > 0)
            {
                return (Math.Floor((dValue * dCoef) + 0.5) / dCoef);
            }
            else
            {
                return (Math.Ceiling((dValue * dCoef) - 0.5) / dCoef);
            }
        }

        /// <summary>
        /// mm -> ｍに変換する。 
        /// </summary>
        private double ToMaterFromMilimeter(double miliMater)
        {
            // SolidWorks API lengths are in metres, so every box value is divided here before
            // reaching sketch or feature calls: 60 mm → 0.06.
            return miliMater / 1000.0;
        }

        /// <summary>
        /// 実行ボタン押下時チェック処理
        /// </summary>
        private bool CheckForExecute()
        {
            // 圧力角 0-360
            if (string.IsNullOrEmpty(txtPressureAngle.Text) || txtPressureAngle.Value < 0 || txtPressureAngle.Value > 360)
            {
                // Same pressure-angle rule as CheckForCalculate, since the user may edit the box
                // after calculating.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_005 + MSG_NOT_USE_VALUE_EXECUTE);
                txtPressureAngle.Focus();
                return false;
            }

            // 基準円径 0-500000
            if (string.IsNullOrEmpty(txtReferenceDiameter.Text) || txtReferenceDiameter.Value <= 0 || txtReferenceDiameter.Value >= 500000)
            {
                // Diameters use open bounds, so 0 and 500000 themselves are rejected.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_006 + MSG_NOT_USE_VALUE_EXECUTE);
                txtReferenceDiameter.Focus();
                return false;
            }

            // 歯先円径 0-500000
            if (string.IsNullOrEmpty(txtTipDiameter.Text) || txtTipDiameter.Value <= 0 || txtTipDiameter.Value >= 500000)
            {
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_007 + MSG_NOT_USE_VALUE_EXECUTE);
                txtTipDiameter.Focus();
                return false;
            }

            // 歯底円径 0-500000
            if (string.IsNullOrEmpty(txtBottomDiameter.Text) || txtBottomDiameter.Value <= 0 || txtBottomDiameter.Value >= 500000)
            {
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_008 + MSG_NOT_USE_VALUE_EXECUTE);
                txtBottomDiameter.Focus(); 
                return false;
            }

            // 歯先円径 <= 歯底円径
            if (this.txtTipDiameter.Value <= this.txtBottomDiameter.Value)
            {
                // Runs after both single checks, so both Values are known to be non-blank; with
                // the defaults, 66 > 52.5 passes.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_009);
                this.txtTipDiameter.Focus();
                return false;
            }

            // 基礎円径 0-500000
            if (string.IsNullOrEmpty(txtBaseDiameter.Text) || txtBaseDiameter.Value <= 0 || txtBaseDiameter.Value >= 500000)
            {
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_010 + MSG_NOT_USE_VALUE_EXECUTE);
                txtBaseDiameter.Focus(); 
                return false;
            }

            // 中心軸Ｘ -500000~500000
            if (string.IsNullOrEmpty(txtCenterAxesX.Text) || txtCenterAxesX.Value <= -500000 || txtCenterAxesX.Value >= 500000)
            {
                // Center coordinates may be negative, within the open range −500000..500000.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_011 + MSG_NOT_USE_VALUE_EXECUTE);
                txtCenterAxesX.Focus(); 
                return false;
            }

            // 中心軸Ｙ -500000~500000
            if (string.IsNullOrEmpty(txtCenterAxesY.Text) || txtCenterAxesY.Value <= -500000 || txtCenterAxesY.Value >= 500000)
            {
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_012 + MSG_NOT_USE_VALUE_EXECUTE);
                txtCenterAxesY.Focus();
                return false;
            }

            // 歯厚 0-500000
            if (string.IsNullOrEmpty(txtToothThickness.Text) || txtToothThickness.Value <= 0 || txtToothThickness.Value >= 500000)
            {
                // Tooth thickness is range-checked, but Execute never reads this box.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_013 + MSG_NOT_USE_VALUE_EXECUTE);
                txtToothThickness.Focus();
                return false;
            }

            // 歯幅 0-500000
            if (string.IsNullOrEmpty(txtFaceWidth.Text) || txtFaceWidth.Value <= 0 || txtFaceWidth.Value >= 500000)
            {
                // Face width must be strictly positive; it becomes the blind extrusion depth.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_014 + MSG_NOT_USE_VALUE_EXECUTE);
                txtFaceWidth.Focus();
                return false;
            }

            // Sketchをアクティブにされていないとき、エラーメッセージを表示する。
            if (swModel.GetActiveSketch2() == null)
            {
                // Execute reads ActiveSketch and its reference plane, so an open sketch is
                // required before any geometry is made.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_015);
                return false;
            }

            return true;
        }

        #region コンケールホイール作成 

        /// <summary>押出し形状作成処理</summary>
        private Feature CreateExtrusion(SketchSegment swSketchSegment, bool merge)
        {
            // 歯幅
            double faceWidthM = this.ToMaterFromMilimeter(this.txtFaceWidth.Value);

            // 指定された距離で押し出した状態のフィーチャを作成する
            double boss_value = Math.Abs(faceWidthM);
            bool flipDirection = txtFaceWidth.Value < 0 ? true : false;

            // 片側ブラインドで押し出す
            swSketchSegment.Select4(false, null);
            // Extrudes the current selection blind to boss_value in one direction from the sketch
            // plane. merge is false for the first disc and true for the tooth, so the tooth joins
            // the existing body. Execute treats a null result as failure.
            return swModel.FeatureManager.FeatureExtrusion2(true, false, flipDirection,
                (int)swEndConditions_e.swEndCondBlind, (int)swEndConditions_e.swEndCondBlind,
                boss_value, 0,
                false, false, false, false,
                0, 0,
                false, false, false, false,
                merge,
                false, false, (int)swStartConditions_e.swStartSketchPlane, 0, false);

        }

        /// <summary>コンケールホイールを作成する処理</summary>
        private bool Execute()
        {
            // Both structs start at (0,0); involuteBeginAxesM stays there when no radial line is
            // made, and is still passed to CreateCenterLine.
            doubleAxes centerAxesM = new doubleAxes();    // 中心軸
            doubleAxes involuteBeginAxesM = new doubleAxes(); // インボリュート曲線始点

            // AddToDB is turned on below so sketch entities go straight into the model, and it is
            // turned off again at the end of this method or in btnExeceute_Click's catch.
            SketchManager swSketchManager = swModel.SketchManager;
            SketchSegment centerFromInvoluteLine = null;
            
            // Addto(追加)
            swSketchManager.AddToDB = true;

            // 入力ダイアログの無効化
            SetInputDialogEnable(false);

            // 中心軸
            // xMM
            centerAxesM.X = ToMaterFromMilimeter(txtCenterAxesX.Value);
            // yMM
            centerAxesM.Y = ToMaterFromMilimeter(txtCenterAxesY.Value);

            // 基準円径
            double referenceRadiusM = this.ToMaterFromMilimeter(this.txtReferenceDiameter.Value);

            // 歯先円基準
            double tipRadiusM = this.ToMaterFromMilimeter(this.txtTipDiameter.Value);

            // 歯底円基準
            double bottomRadiusM = this.ToMaterFromMilimeter(this.txtBottomDiameter.Value);

            // Despite the Radius names, these four locals hold full diameters converted to metres
            // (60 mm → 0.06), and that is what CreateCircleAndDimension and GetTrimLineAxes
            // receive.
            double baseRadiusM = this.ToMaterFromMilimeter(this.txtBaseDiameter.Value);

            // スケッチ作成開始
            Sketch swSketch = swSketchManager.ActiveSketch;
            
            int nType = (int)swSelectType_e.swSelDATUMPLANES;
            // The plane under the active sketch is captured here, before the sketch is closed.
            // entitySketch.Select4 below reselects it to open the second sketch on the same
            // plane. Moving this call below InsertSketch would lose the active sketch it reads from.
            Entity entitySketch = (Entity) swSketch.GetReferenceEntity(ref nType);

            // 歯底円作成
            SketchSegment bottomOnly = CreateCircleAndDimension(centerAxesM, bottomRadiusM, Resources.DIM_BOTTOM_ONLY);
            // Closes the sketch holding only the root circle, so the first extrusion is a plain
            // disc; featureBottom is later passed to CreateCirculerPattern.
            swSketchManager.InsertSketch(true);

            // 押出し作成
            bool merge = false;
            Feature featureBottom = CreateExtrusion(bottomOnly, merge);

            // 歯底のみ通常円作成用のスケッチを終了して
            // 他の円形体を作るためのスケッチを開始する

            // スケッチ終了
            swSketchManager.InsertSketch(false);

            // スケッチ面を選択する
            entitySketch.Select4(false, null);

            // 基準円作成
            SketchSegment reference = CreateCircleAndDimension(centerAxesM, referenceRadiusM, Resources.DIM_REFERENCE);
        
            // 歯先円作成
            SketchSegment tip = CreateCircleAndDimension(centerAxesM, tipRadiusM, Resources.DIM_TIP);

            // 歯底円作成
            SketchSegment bottom = CreateCircleAndDimension(centerAxesM, bottomRadiusM, Resources.DIM_BOTTOM);

            // 基礎円作成
            SketchSegment baseCircle = CreateCircleAndDimension(centerAxesM, baseRadiusM, Resources.DIM_BASE);
        
            // 歯底円を選択する
            bool selected = bottom.Select4(false, null);

            // 歯底円を固定する。
            swModel.SketchAddConstraints(SG_FIXED);

            // インボリュート曲線 作成
            SketchSegment involuteCurve = CreateInvoluteCurve(centerAxesM, txtBaseDiameter.Value);

            // 中心から、インボリュート曲線までラインを作成する。
            if (bottomRadiusM < baseRadiusM)
            {
                // The involute starts on the base circle. When the root circle lies inside the
                // base circle, a radial line from the center to the start of the curve closes the
                // flank down to the root. When it does not, no line is made and the curve is
                // trimmed at the center line instead (TrimInvoluteCurvesInnerBottom).
                involuteBeginAxesM = this.GetInvoluteBeginAxes(involuteCurve);
                // Which branch runs depends on tooth count. At 20° the root m(z−2.5) is inside the
                // base 0.9397·m·z for z ≤ 41 (41: 38.5 < 38.53 per module) and outside from 42
                // (39.5 > 39.47). centerFromInvoluteLine stays null otherwise, which steers
                // MirrorCopy and the trims below.
                centerFromInvoluteLine = CreateCenterFromInvoluteLine(centerAxesM, involuteBeginAxesM);
            }

            // 交点作成
            SketchPoint position = CreateIntersectionPoint(reference, involuteCurve, centerAxesM);

            // 中心線作成
            SketchSegment centerLineSegment = CreateCenterLine(centerAxesM, tipRadiusM, involuteBeginAxesM, position);

            // ミラーコピー
            MirrorCopy(involuteCurve, centerFromInvoluteLine, centerLineSegment);
        
            // インボリュート曲線をトリム（歯先まで）する
            if (TrimInvoluteCurves(involuteCurve, tip, centerLineSegment))
            {
                // 基準円をトリム（補助線化）する
                TrimCircle(reference, centerAxesM, referenceRadiusM);
                // 歯先円をトリム（トリム辺に変更）する
                TrimCircle(tip, centerAxesM, tipRadiusM);
                // 歯底円をトリム（補助線化）する
                TrimCircle(bottom, centerAxesM, bottomRadiusM);
                // 基礎円をトリム（補助線化）する
                TrimCircle(baseCircle, centerAxesM, baseRadiusM);
                // 歯底側処理(基礎円が歯底円より外側の場合)
                if (centerFromInvoluteLine != null)
                {
                    // The radial line exists only in this branch, so only here can it and its
                    // mirror be cut back against the root circle.
                    TrimLines(centerAxesM, involuteBeginAxesM, centerFromInvoluteLine, bottom, bottomRadiusM);
                }
                else
                {
                    // 中心から交点までの曲線をトリムする。
                    TrimInvoluteCurvesInnerBottom(involuteCurve, centerLineSegment);
                }

                // 通常円作成用のスケッチを終了して
                // ドーナツ型のソリッドを作成するスケッチを開始する
                reference.ConstructionGeometry = true;
                // Reference and base circles become construction geometry so they do not count as
                // profile edges for the tooth extrusion.
                baseCircle.ConstructionGeometry = true;
                // Selecting the root circle lets SketchConstraintsDel remove the fixed relation
                // added before the involute was built.
                selected = bottom.Select4(false, null);
                swModel.SketchConstraintsDel(0, SG_FIXED);
                // Closes the second sketch before extruding, as was done for the disc.
                swSketchManager.InsertSketch(true);
                // 閉形状を押出しして歯を作る
                Feature featureDonut = CreateExtrusion(bottom, true);

                if (featureDonut != null)
                {
                    // selected is reused as the overall success flag; it now carries the pattern
                    // result.
                    selected = CreateCirculerPattern(featureBottom, featureDonut);
                }
                else
                {
                    selected = false;
                }
            }
            else
            {
                // Reached when no mirrored spline was found; nothing is extruded, and the caller
                // reports the failure.
                selected = false;
            }

            // 入力ダイアログの有効化
            SetInputDialogEnable(true);

            // 追加解除
            swSketchManager.AddToDB = false;

            // Only success shows a message here; the failure message comes from btnExeceute_Click.
            if (selected == true)
            {
                // コンケールホイールを作成しました。
                Message.ShowOKMessage(CreateConquheel.APP_NAME, Resources.MSG_016);
            }
            // The dimension-input preference and AddToDB have already been restored on this path.
            return selected;
        }

        #region 内部処理系サブルーチン

        /// <summary>ミラーコピーした線分を取得する処理</summary>
        private SketchSegment GetLineMirror(SketchSegment centerFromInvoluteLine)
        {
            // Scans the active sketch in order and returns the first non-construction straight
            // line that is not the given radial line, or null if none exists.
            object[] allSegments = (object[])((Sketch)swModel.GetActiveSketch2()).GetSketchSegments();
            SketchSegment retSegment = null;

            foreach (SketchSegment ss in allSegments)
            {
                // This is SolidWorks' SketchSegment.GetType, which returns a segment-type code
                // compared with swSketchSegments_e, not the .NET type.
                var ssType = ss.GetType();
                var ssCo = ss.ConstructionGeometry;

                if (ssType == (int)swSketchSegments_e.swSketchLINE)
                {
                    if (ssCo == false)
                    {
                        if (ss != centerFromInvoluteLine)
                        {
                            retSegment = ss;
                            break;
                        }
                    }
                }
            }

            return retSegment;
        }

        /// <summary>中心から歯底円半径以内に入るまで線分の中点を求める</summary>
        private doubleAxes GetTrimLineAxes(doubleAxes lineStartAxesM, doubleAxes lineEndAxesM, double bottomRadiusM)
        {
            // Halves the segment repeatedly from its start until the half-length fits within
            // bottomRadiusM. Start (0,0), end (0.08,0), limit 0.03: midpoint 0.04 is too far, so
            // recurse with end 0.04, giving (0.02,0). CheckForExecute keeps the limit positive, so
            // the halving ends.
            doubleAxes returnAxesM = new doubleAxes();

            double lineX = (lineStartAxesM.X + lineEndAxesM.X) / 2;
            double lineY = (lineStartAxesM.Y + lineEndAxesM.Y) / 2;
            returnAxesM.X = lineX;
            returnAxesM.Y = lineY;
            if (Math.Sqrt(Math.Pow(lineStartAxesM.X - lineX, 2) + Math.Pow(lineStartAxesM.Y - lineY, 2)) > bottomRadiusM)
            {
                returnAxesM = this.GetTrimLineAxes(lineStartAxesM, returnAxesM, bottomRadiusM);
            }

            return returnAxesM;
        }

        /// <summary>
        /// Returns the first spline in the active sketch whose ID differs from the original curve,
        /// taken as its mirror copy; null if none exists.
        /// </summary>
        private SketchSegment GetInvoluteCurveMirror(SketchSegment sktSegInvoluteCurve)
        {
            // ミラーコピーしたインボリュート曲線を取得します。
            object[] allObjects = (object[])((Sketch)swModel.GetActiveSketch2()).GetSketchSegments();
            SketchSegment retInvolute = null;

            // 元のインボリュート曲線と異なるか判定する。
            foreach (SketchSegment o in allObjects)
            {
                if (o.GetType() == (int)swSketchSegments_e.swSketchSPLINE)
                {
                    if (!IsSameSketchSegmentID((int[])o.GetID(), (int[])sktSegInvoluteCurve.GetID()))
                    {
                        retInvolute = o;
                        break;
                    }
                }
            }

            return retInvolute;
        }

        /// <summary>インボリュート曲線を歯先線又は半径線までトリムする処理</summary>
        private bool TrimInvoluteCurves(SketchSegment sktSegInvoluteCurve,
                                        SketchSegment sktSegTip,
                                        SketchSegment sktsegCenterLine)
        {
            // オブジェクトの選択中止
            SketchManager swSketchManager = swModel.SketchManager;
            // Starts from an empty selection so the trim helpers select only what they need.
            swModel.ClearSelection2(true);

            SketchSegment ret = GetInvoluteCurveMirror(sktSegInvoluteCurve);
            if (ret == null)
            { 
                // No mirror means the flank pair is incomplete; Execute then skips the circle
                // trims and both extrusions.
                return false;
            }

            // 中心線からインボリュート曲線をトリム（外側）する
            TrimInvoluterCurveInnerOrOuter(sktSegInvoluteCurve, sktsegCenterLine, true);
            // Both flanks are cut at the center line (outer side) before either is cut at the tip,
            // each original followed by its mirror.
            TrimInvoluterCurveInnerOrOuter(ret, sktsegCenterLine, true);

            // 歯先線もしくは歯先円までインボリュート曲線をトリム（内側）する
            TrimInvoluteCurveTip(sktSegInvoluteCurve, sktSegTip);
            TrimInvoluteCurveTip(ret, sktSegTip);

            return true;
        }

        /// <summary>インボリュート曲線の内側をトリム（歯底側）する</summary>
        private void TrimInvoluteCurvesInnerBottom(SketchSegment sktSegInvoluteCurve, 
                                                   SketchSegment sktsegCenterLine)
        {
            // オブジェクトの選択中止
            SketchManager swSketchManager = swModel.SketchManager;
            swModel.ClearSelection2(true);

            SketchSegment ret = GetInvoluteCurveMirror(sktSegInvoluteCurve);

            // 中心線からインボリュート曲線をトリム（内側）する
            TrimInvoluterCurveInnerOrOuter(sktSegInvoluteCurve, sktsegCenterLine, false);
            // Runs only when no radial line was made, and trims the opposite side from
            // TrimInvoluteCurves (false instead of true).
            TrimInvoluterCurveInnerOrOuter(ret, sktsegCenterLine, false);

        }

        /// <summary>スケッチ図形ID配列をチェックする処理 送られてきたIDがサンプルと同じかどうか</summary>
        private bool IsSameSketchSegmentID(int[] thisID, int[]  thatID)
        {
            // IDs are compared by value: different lengths mean different segments, otherwise
            // every element must match.
            if (thisID.Length != thatID.Length)
            {
                return false;
            }

            for (int i = 0; i <= thisID.Length - 1; i++)
            {
                if (thisID[i] != thatID[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>インボリュート曲線とインボリュート線をミラーコピーする</summary>
        private void MirrorCopy(SketchSegment sktSegInvoluteCurve, SketchSegment centerFromInvoluteLine, SketchSegment sktsegCenterLine)
        {
            // The curve replaces any selection, the radial line is added if present, and the
            // center line is added last. SketchMirror then mirrors the selected items about that
            // center line.
            sktSegInvoluteCurve.Select4(false, null);
            if (centerFromInvoluteLine != null)
            {
                centerFromInvoluteLine.Select4(true, null);
            }
            sktsegCenterLine.Select4(true, null);
            swModel.SketchMirror();

        }

        /// <summary>交点を作成する処理</summary>
        private SketchPoint CreateIntersectionPoint(SketchSegment sktSegReference,
                                                    SketchSegment sktSegInvoluteCurve, doubleAxes centerAxesM)
        {
            SketchManager swSketchManager = swModel.SketchManager;

            doubleAxes doubtAxesM;

            // X
            doubtAxesM.X = DEFAULT_POINT_M;
            // Y
            doubtAxesM.Y = DEFAULT_POINT_M;

            // The point starts at (0.01,0.01). When a center coordinate equals exactly 0.01, X
            // moves to 0.02, while Y, through +=, becomes 0.01 + 0.01 + 0.01 = 0.03.
            if (centerAxesM.X == DEFAULT_POINT_M)
            {
                doubtAxesM.X = centerAxesM.X + DEFAULT_POINT_M;
            }

            if (centerAxesM.Y == DEFAULT_POINT_M)
            {
                doubtAxesM.Y += centerAxesM.Y + DEFAULT_POINT_M;
            }

            // 交点を作成する
            SketchPoint sketchPoint = swSketchManager.CreatePoint(doubtAxesM.X, doubtAxesM.Y, 0);

            // インボリュート曲線と交点に一致の拘束を付ける。
            sketchPoint.Select4(false, null);
            sktSegInvoluteCurve.Select4(true, null);
            // A coincident relation with the involute, followed by one with the reference circle,
            // leaves the point on both, which is where they intersect.
            swModel.SketchAddConstraints(SG_COINCIDENT);

            sketchPoint.Select4(false, null);
            sktSegReference.Select4(true, null);
            swModel.SketchAddConstraints(SG_COINCIDENT);

            // Passed on to CreateCenterLine.
            return sketchPoint;
        }

        /// <summary>中心からインボリュート線を作成する処理</summary>
        private SketchSegment CreateCenterFromInvoluteLine(doubleAxes centerAxesM, doubleAxes involuteBeginAxesM)
        {

            // インボリュート曲線始点~中心軸に線分を作成する
            return swModel.SketchManager.CreateLine(centerAxesM.X, centerAxesM.Y, 0,
                                                   involuteBeginAxesM.X, involuteBeginAxesM.Y, 0);

        }

        /// <summary>インボリュート線を作成する処理</summary>
        private SketchSegment CreateInvoluteCurve(doubleAxes centerAxesM, double baseDiameterMm)
        {
            bool isError = false;
            // The base diameter box is in millimetres and is halved here, so CalcInv receives a
            // radius in millimetres, not metres.
            double baseRadiusMm = baseDiameterMm / 2.0;
            SketchSegment involuteCurve = ClassCalcInv.CalcInv(this.swApp, baseRadiusMm, 0, 45, 2, 0.0, out isError);

            involuteCurve.Select4(false, null);
            // MoveOrCopy moves the selected curve, without copying, from base point (0,0,0) to the
            // center point in metres.
            swModel.Extension.MoveOrCopy(false, 1, false, 0, 0, 0, centerAxesM.X, centerAxesM.Y, 0);
            return involuteCurve;
        }

        /// <summary>入力ダイアログの有効・無効フラグ立てる処理</summary>
        private void SetInputDialogEnable(bool isEnable)
        {
            // With swInputDimValOnCreate off, dimensions added during Execute do not stop for a
            // value prompt; true restores it.
            swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swInputDimValOnCreate, isEnable);
        }
        
        #endregion

        #endregion
        #endregion

        #region フォームのコントロールのイベントハンドラ
        /// <summary>計算するボタン押下イベント</summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // チェックの処理
            if (!this.CheckForCalculate())
            {
                // Calculate runs only after all three inputs pass.
                return;
            }
           
            // 計算の処理
            this.Calculate();
        }

        /// <summary>OKボタン押下イベント</summary>
        private void btnExeceute_Click(object sender, EventArgs e)
        {
            bool isError = false;

            // チェックの処理
            if (!this.CheckForExecute())
            {
                return;
            }

            // 実行の処理。
            try
            {
                // A false result or an exception both end in the same error message.
                isError = !this.Execute();                
            }
            catch
            {
                // An exception skips the restore steps at the end of Execute, so they are repeated
                // here.
                SetInputDialogEnable(true);
                swModel.SketchManager.AddToDB = false;
                isError = true;
            }

            if (isError)
            {
                // The form stays open so the user can change values and try again.
                Message.ShowErrorMessage(CreateConquheel.APP_NAME, Resources.MSG_017);
                return;
            }
            
            // 終了する
            this.Close();
        }

        /// <summary>キャンセルボタン押下時</summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without changing the model.
            this.Close();
        }

        /// <summary>フォーム表示イベント</summary>
        private void FrmCreateConquheel_Load(object sender, EventArgs e)
        {
            // コントロールの初期化処理を行います。
            this.InitControls();
        }
        #endregion

        #region 構造体宣言
        /// <summary>
        /// A value type, so assigning it copies X and Y. A local of it is usable only after both
        /// fields are set.
        /// </summary>
        private struct doubleAxes
        {
            public double X;
            public double Y;
        }
        #endregion
    }
}
