namespace SHARP.Advance.Win.UserInterface
{
    partial class P0304
    {
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chbTesuuryou;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbSetsumei;
        private System.Windows.Forms.TextBox txbKoumokumei;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor8;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor10;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor12;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor13;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor14;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnCancel;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor11;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0304));
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chbTesuuryou = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbSetsumei = new System.Windows.Forms.TextBox();
            this.txbKoumokumei = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor7 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor8 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor9 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor10 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor11 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor12 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor13 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor14 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor14)).BeginInit();
            this.SuspendLayout();
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(434, 404);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(21, 14);
            this.label18.TabIndex = 33;
            this.label18.Text = "円";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(434, 377);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(21, 14);
            this.label17.TabIndex = 29;
            this.label17.Text = "円";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(434, 350);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 14);
            this.label16.TabIndex = 25;
            this.label16.Text = "円";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(434, 323);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 14);
            this.label15.TabIndex = 21;
            this.label15.Text = "円";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(434, 296);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 14);
            this.label14.TabIndex = 17;
            this.label14.Text = "円";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(434, 269);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 14);
            this.label13.TabIndex = 13;
            this.label13.Text = "円";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(434, 242);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(21, 14);
            this.label12.TabIndex = 9;
            this.label12.Text = "円";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(180, 404);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 14);
            this.label10.TabIndex = 31;
            this.label10.Text = "円を超える場合／";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(180, 377);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 14);
            this.label9.TabIndex = 27;
            this.label9.Text = "円まで／";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(180, 350);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 14);
            this.label8.TabIndex = 23;
            this.label8.Text = "円まで／";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(180, 323);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 14);
            this.label7.TabIndex = 19;
            this.label7.Text = "円まで／";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(180, 296);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 14);
            this.label6.TabIndex = 15;
            this.label6.Text = "円まで／";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(180, 269);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 14);
            this.label5.TabIndex = 11;
            this.label5.Text = "円まで／";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(180, 242);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "円まで／";
            // 
            // chbTesuuryou
            // 
            this.chbTesuuryou.AutoSize = true;
            this.chbTesuuryou.Location = new System.Drawing.Point(45, 206);
            this.chbTesuuryou.Name = "chbTesuuryou";
            this.chbTesuuryou.Size = new System.Drawing.Size(129, 18);
            this.chbTesuuryou.TabIndex = 5;
            this.chbTesuuryou.Text = "手数料設定しない";
            this.chbTesuuryou.UseVisualStyleBackColor = true;
            this.chbTesuuryou.CheckedChanged += new System.EventHandler(this.chbTesuuryou_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(42, 174);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "手数料設定";
            // 
            // txbSetsumei
            // 
            this.txbSetsumei.Location = new System.Drawing.Point(183, 77);
            this.txbSetsumei.MaxLength = 512;
            this.txbSetsumei.Multiline = true;
            this.txbSetsumei.Name = "txbSetsumei";
            this.txbSetsumei.Size = new System.Drawing.Size(245, 89);
            this.txbSetsumei.TabIndex = 3;
            // 
            // txbKoumokumei
            // 
            this.txbKoumokumei.Location = new System.Drawing.Point(183, 44);
            this.txbKoumokumei.MaxLength = 64;
            this.txbKoumokumei.Name = "txbKoumokumei";
            this.txbKoumokumei.Size = new System.Drawing.Size(245, 21);
            this.txbKoumokumei.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "説明";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "項目名";
            // 
            // ultraNumericEditor1
            // 
            this.ultraNumericEditor1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor1.Location = new System.Drawing.Point(45, 238);
            this.ultraNumericEditor1.MaskInput = "nnnnnnnnnn";
            this.ultraNumericEditor1.MaxValue = 9999999999L;
            this.ultraNumericEditor1.MinValue = 0;
            this.ultraNumericEditor1.Name = "ultraNumericEditor1";
            this.ultraNumericEditor1.Nullable = true;
            this.ultraNumericEditor1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor1.PromptChar = ' ';
            this.ultraNumericEditor1.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor1.TabIndex = 6;
            this.ultraNumericEditor1.Value = null;
            this.ultraNumericEditor1.ValueChanged += new System.EventHandler(this.ultraNumericEditor1_ValueChanged);
            this.ultraNumericEditor1.Leave += new System.EventHandler(this.ultraNumericEditor1_Leave);
            // 
            // ultraNumericEditor2
            // 
            this.ultraNumericEditor2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor2.Location = new System.Drawing.Point(45, 265);
            this.ultraNumericEditor2.MaskInput = "nnnnnnnnnn";
            this.ultraNumericEditor2.MaxValue = 9999999999L;
            this.ultraNumericEditor2.MinValue = 0;
            this.ultraNumericEditor2.Name = "ultraNumericEditor2";
            this.ultraNumericEditor2.Nullable = true;
            this.ultraNumericEditor2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor2.PromptChar = ' ';
            this.ultraNumericEditor2.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor2.TabIndex = 10;
            this.ultraNumericEditor2.Value = null;
            this.ultraNumericEditor2.ValueChanged += new System.EventHandler(this.ultraNumericEditor2_ValueChanged);
            this.ultraNumericEditor2.Leave += new System.EventHandler(this.ultraNumericEditor2_Leave);
            // 
            // ultraNumericEditor3
            // 
            this.ultraNumericEditor3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor3.Location = new System.Drawing.Point(45, 292);
            this.ultraNumericEditor3.MaskInput = "nnnnnnnnnn";
            this.ultraNumericEditor3.MaxValue = 9999999999L;
            this.ultraNumericEditor3.MinValue = 0;
            this.ultraNumericEditor3.Name = "ultraNumericEditor3";
            this.ultraNumericEditor3.Nullable = true;
            this.ultraNumericEditor3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor3.PromptChar = ' ';
            this.ultraNumericEditor3.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor3.TabIndex = 14;
            this.ultraNumericEditor3.Value = null;
            this.ultraNumericEditor3.ValueChanged += new System.EventHandler(this.ultraNumericEditor3_ValueChanged);
            this.ultraNumericEditor3.Leave += new System.EventHandler(this.ultraNumericEditor3_Leave);
            // 
            // ultraNumericEditor4
            // 
            this.ultraNumericEditor4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor4.Location = new System.Drawing.Point(45, 319);
            this.ultraNumericEditor4.MaskInput = "nnnnnnnnnn";
            this.ultraNumericEditor4.MaxValue = 9999999999L;
            this.ultraNumericEditor4.MinValue = 0;
            this.ultraNumericEditor4.Name = "ultraNumericEditor4";
            this.ultraNumericEditor4.Nullable = true;
            this.ultraNumericEditor4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor4.PromptChar = ' ';
            this.ultraNumericEditor4.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor4.TabIndex = 18;
            this.ultraNumericEditor4.Value = null;
            this.ultraNumericEditor4.ValueChanged += new System.EventHandler(this.ultraNumericEditor4_ValueChanged);
            this.ultraNumericEditor4.Leave += new System.EventHandler(this.ultraNumericEditor4_Leave);
            // 
            // ultraNumericEditor5
            // 
            this.ultraNumericEditor5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor5.Location = new System.Drawing.Point(45, 346);
            this.ultraNumericEditor5.MaskInput = "nnnnnnnnnn";
            this.ultraNumericEditor5.MaxValue = 9999999999L;
            this.ultraNumericEditor5.MinValue = 0;
            this.ultraNumericEditor5.Name = "ultraNumericEditor5";
            this.ultraNumericEditor5.Nullable = true;
            this.ultraNumericEditor5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor5.PromptChar = ' ';
            this.ultraNumericEditor5.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor5.TabIndex = 22;
            this.ultraNumericEditor5.Value = null;
            this.ultraNumericEditor5.ValueChanged += new System.EventHandler(this.ultraNumericEditor5_ValueChanged);
            this.ultraNumericEditor5.Leave += new System.EventHandler(this.ultraNumericEditor5_Leave);
            // 
            // ultraNumericEditor6
            // 
            this.ultraNumericEditor6.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor6.Location = new System.Drawing.Point(45, 373);
            this.ultraNumericEditor6.MaskInput = "nnnnnnnnnn";
            this.ultraNumericEditor6.MaxValue = 9999999999L;
            this.ultraNumericEditor6.MinValue = 0;
            this.ultraNumericEditor6.Name = "ultraNumericEditor6";
            this.ultraNumericEditor6.Nullable = true;
            this.ultraNumericEditor6.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor6.PromptChar = ' ';
            this.ultraNumericEditor6.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor6.TabIndex = 26;
            this.ultraNumericEditor6.Value = null;
            this.ultraNumericEditor6.ValueChanged += new System.EventHandler(this.ultraNumericEditor6_ValueChanged);
            this.ultraNumericEditor6.Leave += new System.EventHandler(this.ultraNumericEditor6_Leave);
            // 
            // ultraNumericEditor7
            // 
            this.ultraNumericEditor7.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor7.Location = new System.Drawing.Point(45, 400);
            this.ultraNumericEditor7.MaskInput = "nnnnnnnnnn";
            this.ultraNumericEditor7.MaxValue = 9999999999L;
            this.ultraNumericEditor7.MinValue = 0;
            this.ultraNumericEditor7.Name = "ultraNumericEditor7";
            this.ultraNumericEditor7.Nullable = true;
            this.ultraNumericEditor7.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor7.PromptChar = ' ';
            this.ultraNumericEditor7.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor7.TabIndex = 30;
            this.ultraNumericEditor7.Value = null;
            this.ultraNumericEditor7.ValueChanged += new System.EventHandler(this.ultraNumericEditor7_ValueChanged);
            this.ultraNumericEditor7.Leave += new System.EventHandler(this.ultraNumericEditor7_Leave);
            // 
            // ultraNumericEditor8
            // 
            this.ultraNumericEditor8.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor8.Location = new System.Drawing.Point(299, 238);
            this.ultraNumericEditor8.MaskInput = "nnnnnnnn";
            this.ultraNumericEditor8.MaxValue = 99999999;
            this.ultraNumericEditor8.MinValue = 0;
            this.ultraNumericEditor8.Name = "ultraNumericEditor8";
            this.ultraNumericEditor8.Nullable = true;
            this.ultraNumericEditor8.PromptChar = ' ';
            this.ultraNumericEditor8.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor8.TabIndex = 8;
            this.ultraNumericEditor8.Value = null;
            // 
            // ultraNumericEditor9
            // 
            this.ultraNumericEditor9.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor9.Location = new System.Drawing.Point(299, 265);
            this.ultraNumericEditor9.MaskInput = "nnnnnnnn";
            this.ultraNumericEditor9.MaxValue = 99999999;
            this.ultraNumericEditor9.MinValue = 0;
            this.ultraNumericEditor9.Name = "ultraNumericEditor9";
            this.ultraNumericEditor9.Nullable = true;
            this.ultraNumericEditor9.PromptChar = ' ';
            this.ultraNumericEditor9.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor9.TabIndex = 12;
            this.ultraNumericEditor9.Value = null;
            // 
            // ultraNumericEditor10
            // 
            this.ultraNumericEditor10.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor10.Location = new System.Drawing.Point(299, 292);
            this.ultraNumericEditor10.MaskInput = "nnnnnnnn";
            this.ultraNumericEditor10.MaxValue = 99999999;
            this.ultraNumericEditor10.MinValue = 0;
            this.ultraNumericEditor10.Name = "ultraNumericEditor10";
            this.ultraNumericEditor10.Nullable = true;
            this.ultraNumericEditor10.PromptChar = ' ';
            this.ultraNumericEditor10.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor10.TabIndex = 16;
            this.ultraNumericEditor10.Value = null;
            // 
            // ultraNumericEditor11
            // 
            this.ultraNumericEditor11.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor11.Location = new System.Drawing.Point(299, 319);
            this.ultraNumericEditor11.MaskInput = "nnnnnnnn";
            this.ultraNumericEditor11.MaxValue = 99999999;
            this.ultraNumericEditor11.MinValue = 0;
            this.ultraNumericEditor11.Name = "ultraNumericEditor11";
            this.ultraNumericEditor11.Nullable = true;
            this.ultraNumericEditor11.PromptChar = ' ';
            this.ultraNumericEditor11.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor11.TabIndex = 20;
            this.ultraNumericEditor11.Value = null;
            // 
            // ultraNumericEditor12
            // 
            this.ultraNumericEditor12.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor12.Location = new System.Drawing.Point(299, 346);
            this.ultraNumericEditor12.MaskInput = "nnnnnnnn";
            this.ultraNumericEditor12.MaxValue = 99999999;
            this.ultraNumericEditor12.MinValue = 0;
            this.ultraNumericEditor12.Name = "ultraNumericEditor12";
            this.ultraNumericEditor12.Nullable = true;
            this.ultraNumericEditor12.PromptChar = ' ';
            this.ultraNumericEditor12.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor12.TabIndex = 24;
            this.ultraNumericEditor12.Value = null;
            // 
            // ultraNumericEditor13
            // 
            this.ultraNumericEditor13.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor13.Location = new System.Drawing.Point(299, 373);
            this.ultraNumericEditor13.MaskInput = "nnnnnnnn";
            this.ultraNumericEditor13.MaxValue = 99999999;
            this.ultraNumericEditor13.MinValue = 0;
            this.ultraNumericEditor13.Name = "ultraNumericEditor13";
            this.ultraNumericEditor13.Nullable = true;
            this.ultraNumericEditor13.PromptChar = ' ';
            this.ultraNumericEditor13.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor13.TabIndex = 28;
            this.ultraNumericEditor13.Value = null;
            // 
            // ultraNumericEditor14
            // 
            this.ultraNumericEditor14.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor14.Location = new System.Drawing.Point(299, 400);
            this.ultraNumericEditor14.MaskInput = "nnnnnnnn";
            this.ultraNumericEditor14.MaxValue = 99999999;
            this.ultraNumericEditor14.MinValue = 0;
            this.ultraNumericEditor14.Name = "ultraNumericEditor14";
            this.ultraNumericEditor14.Nullable = true;
            this.ultraNumericEditor14.PromptChar = ' ';
            this.ultraNumericEditor14.Size = new System.Drawing.Size(129, 22);
            this.ultraNumericEditor14.TabIndex = 32;
            this.ultraNumericEditor14.Value = null;
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(325, 450);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(80, 27);
            this.btnSetting.TabIndex = 34;
            this.btnSetting.Text = "設定";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(411, 450);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 35;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "決済方法に追加する項目を編集します。\r\n手数料は上から価格が低い順に入力してください。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.LEFT;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(10, 445);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(314, 36);
            this.simpleComment1.TabIndex = 36;
            // 
            // P0304
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(503, 489);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.ultraNumericEditor14);
            this.Controls.Add(this.ultraNumericEditor13);
            this.Controls.Add(this.ultraNumericEditor12);
            this.Controls.Add(this.ultraNumericEditor11);
            this.Controls.Add(this.ultraNumericEditor10);
            this.Controls.Add(this.ultraNumericEditor9);
            this.Controls.Add(this.ultraNumericEditor8);
            this.Controls.Add(this.ultraNumericEditor7);
            this.Controls.Add(this.ultraNumericEditor6);
            this.Controls.Add(this.ultraNumericEditor5);
            this.Controls.Add(this.ultraNumericEditor4);
            this.Controls.Add(this.ultraNumericEditor3);
            this.Controls.Add(this.ultraNumericEditor2);
            this.Controls.Add(this.ultraNumericEditor1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chbTesuuryou);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbSetsumei);
            this.Controls.Add(this.txbKoumokumei);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "P0304";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "決済方法項目編集";
            this.Load += new System.EventHandler(this.P0304_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor14)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
