namespace ArduinoFontEditor {
    partial class FormCreateFont
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.BTN_ImportCustom = new System.Windows.Forms.Button();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_Cancel = new System.Windows.Forms.Button();
            this.LBL_Lenght = new System.Windows.Forms.Label();
            this.NMR_Lenght = new System.Windows.Forms.NumericUpDown();
            this.LBL_Start = new System.Windows.Forms.Label();
            this.NMR_Start = new System.Windows.Forms.NumericUpDown();
            this.BTN_Invert = new System.Windows.Forms.Button();
            this.BTN_Chess = new System.Windows.Forms.Button();
            this.BTN_Clear = new System.Windows.Forms.Button();
            this.BTN_Fill = new System.Windows.Forms.Button();
            this.BTN_64X96 = new System.Windows.Forms.Button();
            this.BTN_8X12 = new System.Windows.Forms.Button();
            this.BTN_16X16 = new System.Windows.Forms.Button();
            this.BTN_16X24 = new System.Windows.Forms.Button();
            this.BTN_32X48 = new System.Windows.Forms.Button();
            this.LBL_PixY = new System.Windows.Forms.Label();
            this.LBL_PixX = new System.Windows.Forms.Label();
            this.NMR_PixY = new System.Windows.Forms.NumericUpDown();
            this.NMR_PixX = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.CBX_Nums = new System.Windows.Forms.CheckBox();
            this.NMR_Prop = new System.Windows.Forms.NumericUpDown();
            this.BTN_Info = new System.Windows.Forms.Button();
            this.LBL_Mode = new System.Windows.Forms.Label();
            this.NMR_Mode = new System.Windows.Forms.NumericUpDown();
            this.TBX_FntName = new System.Windows.Forms.TextBox();
            this.LBL_FntName = new System.Windows.Forms.Label();
            this.LBL_FntDescr = new System.Windows.Forms.Label();
            this.TBX_FntDescr = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_Lenght)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_PixY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_PixX)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_Prop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_Mode)).BeginInit();
            this.SuspendLayout();
            // 
            // BTN_ImportCustom
            // 
            this.BTN_ImportCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_ImportCustom.Location = new System.Drawing.Point(385, 51);
            this.BTN_ImportCustom.Name = "BTN_ImportCustom";
            this.BTN_ImportCustom.Size = new System.Drawing.Size(121, 23);
            this.BTN_ImportCustom.TabIndex = 28;
            this.BTN_ImportCustom.Text = "Import custom";
            this.BTN_ImportCustom.UseVisualStyleBackColor = true;
            this.BTN_ImportCustom.Click += new System.EventHandler(this.BTN_ImportCustom_Click);
            // 
            // BTN_OK
            // 
            this.BTN_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_OK.Location = new System.Drawing.Point(449, 25);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(57, 23);
            this.BTN_OK.TabIndex = 26;
            this.BTN_OK.Text = "Create";
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_Cancel
            // 
            this.BTN_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_Cancel.Location = new System.Drawing.Point(449, 78);
            this.BTN_Cancel.Name = "BTN_Cancel";
            this.BTN_Cancel.Size = new System.Drawing.Size(57, 23);
            this.BTN_Cancel.TabIndex = 25;
            this.BTN_Cancel.Text = "Cancel";
            this.BTN_Cancel.UseVisualStyleBackColor = true;
            this.BTN_Cancel.Click += new System.EventHandler(this.BTN_Cancel_Click);
            // 
            // LBL_Lenght
            // 
            this.LBL_Lenght.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.LBL_Lenght.AutoSize = true;
            this.LBL_Lenght.Location = new System.Drawing.Point(299, 55);
            this.LBL_Lenght.Name = "LBL_Lenght";
            this.LBL_Lenght.Size = new System.Drawing.Size(28, 13);
            this.LBL_Lenght.TabIndex = 24;
            this.LBL_Lenght.Text = "Lngt";
            this.LBL_Lenght.Click += new System.EventHandler(this.LBL_Lenght_Click);
            // 
            // NMR_Lenght
            // 
            this.NMR_Lenght.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.NMR_Lenght.Location = new System.Drawing.Point(331, 52);
            this.NMR_Lenght.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NMR_Lenght.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NMR_Lenght.Name = "NMR_Lenght";
            this.NMR_Lenght.Size = new System.Drawing.Size(45, 20);
            this.NMR_Lenght.TabIndex = 23;
            this.NMR_Lenght.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LBL_Start
            // 
            this.LBL_Start.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.LBL_Start.AutoSize = true;
            this.LBL_Start.Location = new System.Drawing.Point(298, 29);
            this.LBL_Start.Name = "LBL_Start";
            this.LBL_Start.Size = new System.Drawing.Size(29, 13);
            this.LBL_Start.TabIndex = 22;
            this.LBL_Start.Text = "Start";
            this.LBL_Start.Click += new System.EventHandler(this.LBL_Start_Click);
            // 
            // NMR_Start
            // 
            this.NMR_Start.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.NMR_Start.Location = new System.Drawing.Point(331, 26);
            this.NMR_Start.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NMR_Start.Name = "NMR_Start";
            this.NMR_Start.Size = new System.Drawing.Size(45, 20);
            this.NMR_Start.TabIndex = 21;
            // 
            // BTN_Invert
            // 
            this.BTN_Invert.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_Invert.Location = new System.Drawing.Point(238, 51);
            this.BTN_Invert.Name = "BTN_Invert";
            this.BTN_Invert.Size = new System.Drawing.Size(53, 23);
            this.BTN_Invert.TabIndex = 20;
            this.BTN_Invert.Text = "Invert";
            this.BTN_Invert.UseVisualStyleBackColor = true;
            this.BTN_Invert.Click += new System.EventHandler(this.BTN_Invert_Click);
            // 
            // BTN_Chess
            // 
            this.BTN_Chess.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_Chess.Location = new System.Drawing.Point(238, 25);
            this.BTN_Chess.Name = "BTN_Chess";
            this.BTN_Chess.Size = new System.Drawing.Size(53, 23);
            this.BTN_Chess.TabIndex = 17;
            this.BTN_Chess.Text = "Chess";
            this.BTN_Chess.UseVisualStyleBackColor = true;
            this.BTN_Chess.Click += new System.EventHandler(this.BTN_Chess_Click);
            // 
            // BTN_Clear
            // 
            this.BTN_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_Clear.Location = new System.Drawing.Point(179, 51);
            this.BTN_Clear.Name = "BTN_Clear";
            this.BTN_Clear.Size = new System.Drawing.Size(53, 23);
            this.BTN_Clear.TabIndex = 16;
            this.BTN_Clear.Text = "Clear";
            this.BTN_Clear.UseVisualStyleBackColor = true;
            this.BTN_Clear.Click += new System.EventHandler(this.BTN_Clear_Click);
            // 
            // BTN_Fill
            // 
            this.BTN_Fill.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_Fill.Location = new System.Drawing.Point(179, 25);
            this.BTN_Fill.Name = "BTN_Fill";
            this.BTN_Fill.Size = new System.Drawing.Size(53, 23);
            this.BTN_Fill.TabIndex = 15;
            this.BTN_Fill.Text = "Fill";
            this.BTN_Fill.UseVisualStyleBackColor = true;
            this.BTN_Fill.Click += new System.EventHandler(this.BTN_Fill_Click);
            // 
            // BTN_64X96
            // 
            this.BTN_64X96.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_64X96.Location = new System.Drawing.Point(61, 25);
            this.BTN_64X96.Name = "BTN_64X96";
            this.BTN_64X96.Size = new System.Drawing.Size(53, 23);
            this.BTN_64X96.TabIndex = 11;
            this.BTN_64X96.Text = "64x96";
            this.BTN_64X96.UseVisualStyleBackColor = true;
            this.BTN_64X96.Click += new System.EventHandler(this.BTN_Size_Click);
            // 
            // BTN_8X12
            // 
            this.BTN_8X12.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_8X12.Location = new System.Drawing.Point(8, 51);
            this.BTN_8X12.Name = "BTN_8X12";
            this.BTN_8X12.Size = new System.Drawing.Size(47, 23);
            this.BTN_8X12.TabIndex = 10;
            this.BTN_8X12.Text = "8x12";
            this.BTN_8X12.UseVisualStyleBackColor = true;
            this.BTN_8X12.Click += new System.EventHandler(this.BTN_Size_Click);
            // 
            // BTN_16X16
            // 
            this.BTN_16X16.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_16X16.Location = new System.Drawing.Point(61, 51);
            this.BTN_16X16.Name = "BTN_16X16";
            this.BTN_16X16.Size = new System.Drawing.Size(53, 23);
            this.BTN_16X16.TabIndex = 9;
            this.BTN_16X16.Text = "16x16";
            this.BTN_16X16.UseVisualStyleBackColor = true;
            this.BTN_16X16.Click += new System.EventHandler(this.BTN_Size_Click);
            // 
            // BTN_16X24
            // 
            this.BTN_16X24.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_16X24.Location = new System.Drawing.Point(120, 51);
            this.BTN_16X24.Name = "BTN_16X24";
            this.BTN_16X24.Size = new System.Drawing.Size(53, 23);
            this.BTN_16X24.TabIndex = 8;
            this.BTN_16X24.Text = "16x24";
            this.BTN_16X24.UseVisualStyleBackColor = true;
            this.BTN_16X24.Click += new System.EventHandler(this.BTN_Size_Click);
            // 
            // BTN_32X48
            // 
            this.BTN_32X48.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_32X48.Location = new System.Drawing.Point(8, 25);
            this.BTN_32X48.Name = "BTN_32X48";
            this.BTN_32X48.Size = new System.Drawing.Size(47, 23);
            this.BTN_32X48.TabIndex = 7;
            this.BTN_32X48.Text = "32x48";
            this.BTN_32X48.UseVisualStyleBackColor = true;
            this.BTN_32X48.Click += new System.EventHandler(this.BTN_Size_Click);
            // 
            // LBL_PixY
            // 
            this.LBL_PixY.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.LBL_PixY.AutoSize = true;
            this.LBL_PixY.Location = new System.Drawing.Point(142, 83);
            this.LBL_PixY.Name = "LBL_PixY";
            this.LBL_PixY.Size = new System.Drawing.Size(31, 13);
            this.LBL_PixY.TabIndex = 3;
            this.LBL_PixY.Text = "Pix Y";
            // 
            // LBL_PixX
            // 
            this.LBL_PixX.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.LBL_PixX.AutoSize = true;
            this.LBL_PixX.Location = new System.Drawing.Point(5, 83);
            this.LBL_PixX.Name = "LBL_PixX";
            this.LBL_PixX.Size = new System.Drawing.Size(31, 13);
            this.LBL_PixX.TabIndex = 2;
            this.LBL_PixX.Text = "Pix X";
            // 
            // NMR_PixY
            // 
            this.NMR_PixY.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.NMR_PixY.Location = new System.Drawing.Point(179, 80);
            this.NMR_PixY.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.NMR_PixY.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NMR_PixY.Name = "NMR_PixY";
            this.NMR_PixY.Size = new System.Drawing.Size(44, 20);
            this.NMR_PixY.TabIndex = 1;
            this.NMR_PixY.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.NMR_PixY.ValueChanged += new System.EventHandler(this.NMR_PixY_ValueChanged);
            // 
            // NMR_PixX
            // 
            this.NMR_PixX.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.NMR_PixX.Location = new System.Drawing.Point(42, 80);
            this.NMR_PixX.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.NMR_PixX.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NMR_PixX.Name = "NMR_PixX";
            this.NMR_PixX.Size = new System.Drawing.Size(47, 20);
            this.NMR_PixX.TabIndex = 0;
            this.NMR_PixX.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.NMR_PixX.ValueChanged += new System.EventHandler(this.NMR_PixX_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.LBL_FntDescr);
            this.panel1.Controls.Add(this.TBX_FntDescr);
            this.panel1.Controls.Add(this.LBL_FntName);
            this.panel1.Controls.Add(this.TBX_FntName);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.CBX_Nums);
            this.panel1.Controls.Add(this.NMR_Prop);
            this.panel1.Controls.Add(this.BTN_Info);
            this.panel1.Controls.Add(this.LBL_Mode);
            this.panel1.Controls.Add(this.NMR_Mode);
            this.panel1.Controls.Add(this.BTN_ImportCustom);
            this.panel1.Controls.Add(this.BTN_OK);
            this.panel1.Controls.Add(this.BTN_Cancel);
            this.panel1.Controls.Add(this.LBL_Lenght);
            this.panel1.Controls.Add(this.NMR_Lenght);
            this.panel1.Controls.Add(this.LBL_Start);
            this.panel1.Controls.Add(this.NMR_Start);
            this.panel1.Controls.Add(this.BTN_Invert);
            this.panel1.Controls.Add(this.BTN_Chess);
            this.panel1.Controls.Add(this.BTN_Clear);
            this.panel1.Controls.Add(this.BTN_Fill);
            this.panel1.Controls.Add(this.BTN_64X96);
            this.panel1.Controls.Add(this.BTN_8X12);
            this.panel1.Controls.Add(this.BTN_16X16);
            this.panel1.Controls.Add(this.BTN_16X24);
            this.panel1.Controls.Add(this.BTN_32X48);
            this.panel1.Controls.Add(this.LBL_PixY);
            this.panel1.Controls.Add(this.LBL_PixX);
            this.panel1.Controls.Add(this.NMR_PixY);
            this.panel1.Controls.Add(this.NMR_PixX);
            this.panel1.Location = new System.Drawing.Point(-1, 754);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(512, 108);
            this.panel1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.button2.Location = new System.Drawing.Point(120, 25);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(53, 23);
            this.button2.TabIndex = 35;
            this.button2.Text = "64x96";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.BTN_Size_Click);
            // 
            // CBX_Nums
            // 
            this.CBX_Nums.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.CBX_Nums.AutoSize = true;
            this.CBX_Nums.Location = new System.Drawing.Point(387, 28);
            this.CBX_Nums.Name = "CBX_Nums";
            this.CBX_Nums.Size = new System.Drawing.Size(53, 17);
            this.CBX_Nums.TabIndex = 34;
            this.CBX_Nums.Text = "Nums";
            this.CBX_Nums.UseVisualStyleBackColor = true;
            this.CBX_Nums.CheckedChanged += new System.EventHandler(this.CBX_Nums_CheckedChanged);
            // 
            // NMR_Prop
            // 
            this.NMR_Prop.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.NMR_Prop.DecimalPlaces = 1;
            this.NMR_Prop.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NMR_Prop.Location = new System.Drawing.Point(95, 80);
            this.NMR_Prop.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NMR_Prop.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NMR_Prop.Name = "NMR_Prop";
            this.NMR_Prop.Size = new System.Drawing.Size(40, 20);
            this.NMR_Prop.TabIndex = 33;
            this.NMR_Prop.Value = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.NMR_Prop.ValueChanged += new System.EventHandler(this.NMR_Prop_ValueChanged);
            // 
            // BTN_Info
            // 
            this.BTN_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.BTN_Info.Location = new System.Drawing.Point(385, 78);
            this.BTN_Info.Name = "BTN_Info";
            this.BTN_Info.Size = new System.Drawing.Size(53, 23);
            this.BTN_Info.TabIndex = 32;
            this.BTN_Info.Text = "button1";
            this.BTN_Info.UseVisualStyleBackColor = true;
            this.BTN_Info.Click += new System.EventHandler(this.BTN_Info_Click);
            // 
            // LBL_Mode
            // 
            this.LBL_Mode.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.LBL_Mode.AutoSize = true;
            this.LBL_Mode.Location = new System.Drawing.Point(293, 81);
            this.LBL_Mode.Name = "LBL_Mode";
            this.LBL_Mode.Size = new System.Drawing.Size(34, 13);
            this.LBL_Mode.TabIndex = 31;
            this.LBL_Mode.Text = "Mode";
            // 
            // NMR_Mode
            // 
            this.NMR_Mode.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.NMR_Mode.Location = new System.Drawing.Point(331, 78);
            this.NMR_Mode.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NMR_Mode.Name = "NMR_Mode";
            this.NMR_Mode.Size = new System.Drawing.Size(45, 20);
            this.NMR_Mode.TabIndex = 30;
            this.NMR_Mode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NMR_Mode.ValueChanged += new System.EventHandler(this.NMR_Mode_ValueChanged);
            // 
            // TBX_FntName
            // 
            this.TBX_FntName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.TBX_FntName.Location = new System.Drawing.Point(45, 3);
            this.TBX_FntName.Name = "TBX_FntName";
            this.TBX_FntName.Size = new System.Drawing.Size(100, 20);
            this.TBX_FntName.TabIndex = 36;
            // 
            // LBL_FntName
            // 
            this.LBL_FntName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.LBL_FntName.AutoSize = true;
            this.LBL_FntName.Location = new System.Drawing.Point(5, 6);
            this.LBL_FntName.Name = "LBL_FntName";
            this.LBL_FntName.Size = new System.Drawing.Size(35, 13);
            this.LBL_FntName.TabIndex = 37;
            this.LBL_FntName.Text = "Name";
            // 
            // LBL_FntDescr
            // 
            this.LBL_FntDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.LBL_FntDescr.AutoSize = true;
            this.LBL_FntDescr.Location = new System.Drawing.Point(151, 6);
            this.LBL_FntDescr.Name = "LBL_FntDescr";
            this.LBL_FntDescr.Size = new System.Drawing.Size(35, 13);
            this.LBL_FntDescr.TabIndex = 39;
            this.LBL_FntDescr.Text = "Descr";
            // 
            // TBX_FntDescr
            // 
            this.TBX_FntDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.TBX_FntDescr.Location = new System.Drawing.Point(191, 3);
            this.TBX_FntDescr.Name = "TBX_FntDescr";
            this.TBX_FntDescr.Size = new System.Drawing.Size(315, 20);
            this.TBX_FntDescr.TabIndex = 38;
            // 
            // FormCreateFont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 861);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(100, 180);
            this.Name = "FormCreateFont";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create new font (template for font symbols)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCreateFont_FormClosing);
            this.Shown += new System.EventHandler(this.FormCreateFont_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormCreateFont_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCreateFont_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormCreateFont_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormCreateFont_MouseDown);
            this.MouseLeave += new System.EventHandler(this.FormCreateFont_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormCreateFont_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormCreateFont_MouseUp);
            this.Resize += new System.EventHandler(this.FormCreateFont_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.NMR_Lenght)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_PixY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_PixX)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_Prop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_Mode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button BTN_ImportCustom;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.Button BTN_Cancel;
        private System.Windows.Forms.Label LBL_Lenght;
        private System.Windows.Forms.NumericUpDown NMR_Lenght;
        private System.Windows.Forms.Label LBL_Start;
        private System.Windows.Forms.NumericUpDown NMR_Start;
        private System.Windows.Forms.Button BTN_Invert;
        private System.Windows.Forms.Button BTN_Chess;
        private System.Windows.Forms.Button BTN_Clear;
        private System.Windows.Forms.Button BTN_Fill;
        private System.Windows.Forms.Button BTN_64X96;
        private System.Windows.Forms.Button BTN_8X12;
        private System.Windows.Forms.Button BTN_16X16;
        private System.Windows.Forms.Button BTN_16X24;
        private System.Windows.Forms.Button BTN_32X48;
        private System.Windows.Forms.Label LBL_PixY;
        private System.Windows.Forms.Label LBL_PixX;
        private System.Windows.Forms.NumericUpDown NMR_PixY;
        private System.Windows.Forms.NumericUpDown NMR_PixX;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LBL_Mode;
        private System.Windows.Forms.NumericUpDown NMR_Mode;
        private System.Windows.Forms.Button BTN_Info;
        private System.Windows.Forms.NumericUpDown NMR_Prop;
        private System.Windows.Forms.CheckBox CBX_Nums;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label LBL_FntDescr;
        private System.Windows.Forms.TextBox TBX_FntDescr;
        private System.Windows.Forms.Label LBL_FntName;
        private System.Windows.Forms.TextBox TBX_FntName;
    }
}
