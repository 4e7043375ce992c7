namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_13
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelSignal = new System.Windows.Forms.Panel();
            this.btnCancelAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.checkBoxOvershoot50 = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot100 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSTOn = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSTOff = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot0 = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot20 = new System.Windows.Forms.CheckBox();
            this.checkBoxDouble250 = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot4 = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot10 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg500 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg700 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp700 = new System.Windows.Forms.CheckBox();
            this.checkBoxDuration0_1 = new System.Windows.Forms.CheckBox();
            this.checkBoxDuration0_5 = new System.Windows.Forms.CheckBox();
            this.checkBoxDuration1_0 = new System.Windows.Forms.CheckBox();
            this.checkBoxDuration2_0 = new System.Windows.Forms.CheckBox();
            this.checkBoxSync = new System.Windows.Forms.CheckBox();
            this.checkBoxAsync = new System.Windows.Forms.CheckBox();
            this.checkBoxSingle = new System.Windows.Forms.CheckBox();
            this.checkBoxDouble150 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp100 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg300 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg100 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg2 = new System.Windows.Forms.CheckBox();
            this.labelQRST = new System.Windows.Forms.Label();
            this.labelOverShootTime = new System.Windows.Forms.Label();
            this.labelPulseNumber = new System.Windows.Forms.Label();
            this.labelBPMSync = new System.Windows.Forms.Label();
            this.labelPulseDuration = new System.Windows.Forms.Label();
            this.labelPulseAmp = new System.Windows.Forms.Label();
            this.checkBoxAmp500 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp300 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp2 = new System.Windows.Forms.CheckBox();
            this.numIntervalTime = new System.Windows.Forms.NumericUpDown();
            this.labelIntervalUnit = new System.Windows.Forms.Label();
            this.labelWaitTime = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.btnCancelAll);
            this.panelSignal.Controls.Add(this.btnSelectAll);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot50);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot100);
            this.panelSignal.Controls.Add(this.checkBoxQRSTOn);
            this.panelSignal.Controls.Add(this.checkBoxQRSTOff);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot0);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot20);
            this.panelSignal.Controls.Add(this.checkBoxDouble250);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot4);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot10);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg500);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg700);
            this.panelSignal.Controls.Add(this.checkBoxAmp700);
            this.panelSignal.Controls.Add(this.checkBoxDuration0_1);
            this.panelSignal.Controls.Add(this.checkBoxDuration0_5);
            this.panelSignal.Controls.Add(this.checkBoxDuration1_0);
            this.panelSignal.Controls.Add(this.checkBoxDuration2_0);
            this.panelSignal.Controls.Add(this.checkBoxSync);
            this.panelSignal.Controls.Add(this.checkBoxAsync);
            this.panelSignal.Controls.Add(this.checkBoxSingle);
            this.panelSignal.Controls.Add(this.checkBoxDouble150);
            this.panelSignal.Controls.Add(this.checkBoxAmp100);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg300);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg100);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg2);
            this.panelSignal.Controls.Add(this.labelQRST);
            this.panelSignal.Controls.Add(this.labelOverShootTime);
            this.panelSignal.Controls.Add(this.labelPulseNumber);
            this.panelSignal.Controls.Add(this.labelBPMSync);
            this.panelSignal.Controls.Add(this.labelPulseDuration);
            this.panelSignal.Controls.Add(this.labelPulseAmp);
            this.panelSignal.Controls.Add(this.checkBoxAmp500);
            this.panelSignal.Controls.Add(this.checkBoxAmp300);
            this.panelSignal.Controls.Add(this.checkBoxAmp2);
            this.panelSignal.Controls.Add(this.numIntervalTime);
            this.panelSignal.Controls.Add(this.labelIntervalUnit);
            this.panelSignal.Controls.Add(this.labelWaitTime);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(948, 254);
            this.panelSignal.TabIndex = 7;
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.Location = new System.Drawing.Point(112, 0);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new System.Drawing.Size(78, 24);
            this.btnCancelAll.TabIndex = 47;
            this.btnCancelAll.Text = "全部取消";
            this.btnCancelAll.UseVisualStyleBackColor = true;
            this.btnCancelAll.Click += new System.EventHandler(this.onCancelAllClick);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(0, 0);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(77, 24);
            this.btnSelectAll.TabIndex = 46;
            this.btnSelectAll.Text = "全部选择";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.onSelectAllClick);
            // 
            // checkBoxOvershoot50
            // 
            this.checkBoxOvershoot50.AutoSize = true;
            this.checkBoxOvershoot50.Checked = true;
            this.checkBoxOvershoot50.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot50.Location = new System.Drawing.Point(358, 160);
            this.checkBoxOvershoot50.Name = "checkBoxOvershoot50";
            this.checkBoxOvershoot50.Size = new System.Drawing.Size(47, 19);
            this.checkBoxOvershoot50.TabIndex = 45;
            this.checkBoxOvershoot50.Tag = "";
            this.checkBoxOvershoot50.Text = "50.0";
            this.checkBoxOvershoot50.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot100
            // 
            this.checkBoxOvershoot100.AutoSize = true;
            this.checkBoxOvershoot100.Checked = true;
            this.checkBoxOvershoot100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot100.Location = new System.Drawing.Point(414, 160);
            this.checkBoxOvershoot100.Name = "checkBoxOvershoot100";
            this.checkBoxOvershoot100.Size = new System.Drawing.Size(53, 19);
            this.checkBoxOvershoot100.TabIndex = 44;
            this.checkBoxOvershoot100.Tag = "";
            this.checkBoxOvershoot100.Text = "100.0";
            this.checkBoxOvershoot100.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSTOn
            // 
            this.checkBoxQRSTOn.AutoSize = true;
            this.checkBoxQRSTOn.Checked = true;
            this.checkBoxQRSTOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSTOn.Location = new System.Drawing.Point(140, 192);
            this.checkBoxQRSTOn.Name = "checkBoxQRSTOn";
            this.checkBoxQRSTOn.Size = new System.Drawing.Size(39, 19);
            this.checkBoxQRSTOn.TabIndex = 43;
            this.checkBoxQRSTOn.Tag = "";
            this.checkBoxQRSTOn.Text = "开";
            this.checkBoxQRSTOn.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSTOff
            // 
            this.checkBoxQRSTOff.AutoSize = true;
            this.checkBoxQRSTOff.Checked = true;
            this.checkBoxQRSTOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSTOff.Location = new System.Drawing.Point(188, 192);
            this.checkBoxQRSTOff.Name = "checkBoxQRSTOff";
            this.checkBoxQRSTOff.Size = new System.Drawing.Size(39, 19);
            this.checkBoxQRSTOff.TabIndex = 42;
            this.checkBoxQRSTOff.Tag = "";
            this.checkBoxQRSTOff.Text = "关";
            this.checkBoxQRSTOff.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot0
            // 
            this.checkBoxOvershoot0.AutoSize = true;
            this.checkBoxOvershoot0.Checked = true;
            this.checkBoxOvershoot0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot0.Location = new System.Drawing.Point(138, 160);
            this.checkBoxOvershoot0.Name = "checkBoxOvershoot0";
            this.checkBoxOvershoot0.Size = new System.Drawing.Size(41, 19);
            this.checkBoxOvershoot0.TabIndex = 41;
            this.checkBoxOvershoot0.Tag = "";
            this.checkBoxOvershoot0.Text = "0.0";
            this.checkBoxOvershoot0.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot20
            // 
            this.checkBoxOvershoot20.AutoSize = true;
            this.checkBoxOvershoot20.Checked = true;
            this.checkBoxOvershoot20.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot20.Location = new System.Drawing.Point(294, 160);
            this.checkBoxOvershoot20.Name = "checkBoxOvershoot20";
            this.checkBoxOvershoot20.Size = new System.Drawing.Size(47, 19);
            this.checkBoxOvershoot20.TabIndex = 40;
            this.checkBoxOvershoot20.Tag = "";
            this.checkBoxOvershoot20.Text = "20.0";
            this.checkBoxOvershoot20.UseVisualStyleBackColor = true;
            // 
            // checkBoxDouble250
            // 
            this.checkBoxDouble250.AutoSize = true;
            this.checkBoxDouble250.Checked = true;
            this.checkBoxDouble250.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDouble250.Location = new System.Drawing.Point(533, 128);
            this.checkBoxDouble250.Name = "checkBoxDouble250";
            this.checkBoxDouble250.Size = new System.Drawing.Size(136, 19);
            this.checkBoxDouble250.TabIndex = 39;
            this.checkBoxDouble250.Tag = "";
            this.checkBoxDouble250.Text = "双脉冲 - 超前250ms";
            this.checkBoxDouble250.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot4
            // 
            this.checkBoxOvershoot4.AutoSize = true;
            this.checkBoxOvershoot4.Checked = true;
            this.checkBoxOvershoot4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot4.Location = new System.Drawing.Point(188, 160);
            this.checkBoxOvershoot4.Name = "checkBoxOvershoot4";
            this.checkBoxOvershoot4.Size = new System.Drawing.Size(41, 19);
            this.checkBoxOvershoot4.TabIndex = 38;
            this.checkBoxOvershoot4.Tag = "";
            this.checkBoxOvershoot4.Text = "4.0";
            this.checkBoxOvershoot4.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot10
            // 
            this.checkBoxOvershoot10.AutoSize = true;
            this.checkBoxOvershoot10.Checked = true;
            this.checkBoxOvershoot10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot10.Location = new System.Drawing.Point(238, 160);
            this.checkBoxOvershoot10.Name = "checkBoxOvershoot10";
            this.checkBoxOvershoot10.Size = new System.Drawing.Size(47, 19);
            this.checkBoxOvershoot10.TabIndex = 37;
            this.checkBoxOvershoot10.Tag = "";
            this.checkBoxOvershoot10.Text = "10.0";
            this.checkBoxOvershoot10.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg500
            // 
            this.checkBoxAmp_neg500.AutoSize = true;
            this.checkBoxAmp_neg500.Checked = true;
            this.checkBoxAmp_neg500.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg500.Location = new System.Drawing.Point(533, 34);
            this.checkBoxAmp_neg500.Name = "checkBoxAmp_neg500";
            this.checkBoxAmp_neg500.Size = new System.Drawing.Size(49, 19);
            this.checkBoxAmp_neg500.TabIndex = 36;
            this.checkBoxAmp_neg500.Tag = "";
            this.checkBoxAmp_neg500.Text = "-500";
            this.checkBoxAmp_neg500.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg700
            // 
            this.checkBoxAmp_neg700.AutoSize = true;
            this.checkBoxAmp_neg700.Checked = true;
            this.checkBoxAmp_neg700.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg700.Location = new System.Drawing.Point(650, 34);
            this.checkBoxAmp_neg700.Name = "checkBoxAmp_neg700";
            this.checkBoxAmp_neg700.Size = new System.Drawing.Size(49, 19);
            this.checkBoxAmp_neg700.TabIndex = 35;
            this.checkBoxAmp_neg700.Tag = "";
            this.checkBoxAmp_neg700.Text = "-700";
            this.checkBoxAmp_neg700.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp700
            // 
            this.checkBoxAmp700.AutoSize = true;
            this.checkBoxAmp700.Checked = true;
            this.checkBoxAmp700.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp700.Location = new System.Drawing.Point(595, 34);
            this.checkBoxAmp700.Name = "checkBoxAmp700";
            this.checkBoxAmp700.Size = new System.Drawing.Size(44, 19);
            this.checkBoxAmp700.TabIndex = 34;
            this.checkBoxAmp700.Tag = "";
            this.checkBoxAmp700.Text = "700";
            this.checkBoxAmp700.UseVisualStyleBackColor = true;
            // 
            // checkBoxDuration0_1
            // 
            this.checkBoxDuration0_1.AutoSize = true;
            this.checkBoxDuration0_1.Checked = true;
            this.checkBoxDuration0_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDuration0_1.Location = new System.Drawing.Point(138, 66);
            this.checkBoxDuration0_1.Name = "checkBoxDuration0_1";
            this.checkBoxDuration0_1.Size = new System.Drawing.Size(41, 19);
            this.checkBoxDuration0_1.TabIndex = 33;
            this.checkBoxDuration0_1.Tag = "";
            this.checkBoxDuration0_1.Text = "0.1";
            this.checkBoxDuration0_1.UseVisualStyleBackColor = true;
            // 
            // checkBoxDuration0_5
            // 
            this.checkBoxDuration0_5.AutoSize = true;
            this.checkBoxDuration0_5.Checked = true;
            this.checkBoxDuration0_5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDuration0_5.Location = new System.Drawing.Point(188, 66);
            this.checkBoxDuration0_5.Name = "checkBoxDuration0_5";
            this.checkBoxDuration0_5.Size = new System.Drawing.Size(41, 19);
            this.checkBoxDuration0_5.TabIndex = 32;
            this.checkBoxDuration0_5.Tag = "";
            this.checkBoxDuration0_5.Text = "0.5";
            this.checkBoxDuration0_5.UseVisualStyleBackColor = true;
            // 
            // checkBoxDuration1_0
            // 
            this.checkBoxDuration1_0.AutoSize = true;
            this.checkBoxDuration1_0.Checked = true;
            this.checkBoxDuration1_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDuration1_0.Location = new System.Drawing.Point(238, 66);
            this.checkBoxDuration1_0.Name = "checkBoxDuration1_0";
            this.checkBoxDuration1_0.Size = new System.Drawing.Size(41, 19);
            this.checkBoxDuration1_0.TabIndex = 31;
            this.checkBoxDuration1_0.Tag = "";
            this.checkBoxDuration1_0.Text = "1.0";
            this.checkBoxDuration1_0.UseVisualStyleBackColor = true;
            // 
            // checkBoxDuration2_0
            // 
            this.checkBoxDuration2_0.AutoSize = true;
            this.checkBoxDuration2_0.Checked = true;
            this.checkBoxDuration2_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDuration2_0.Location = new System.Drawing.Point(294, 66);
            this.checkBoxDuration2_0.Name = "checkBoxDuration2_0";
            this.checkBoxDuration2_0.Size = new System.Drawing.Size(41, 19);
            this.checkBoxDuration2_0.TabIndex = 30;
            this.checkBoxDuration2_0.Tag = "";
            this.checkBoxDuration2_0.Text = "2.0";
            this.checkBoxDuration2_0.UseVisualStyleBackColor = true;
            // 
            // checkBoxSync
            // 
            this.checkBoxSync.AutoSize = true;
            this.checkBoxSync.Checked = true;
            this.checkBoxSync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSync.Location = new System.Drawing.Point(138, 96);
            this.checkBoxSync.Name = "checkBoxSync";
            this.checkBoxSync.Size = new System.Drawing.Size(52, 19);
            this.checkBoxSync.TabIndex = 29;
            this.checkBoxSync.Tag = "";
            this.checkBoxSync.Text = "同步";
            this.checkBoxSync.UseVisualStyleBackColor = true;
            // 
            // checkBoxAsync
            // 
            this.checkBoxAsync.AutoSize = true;
            this.checkBoxAsync.Checked = true;
            this.checkBoxAsync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAsync.Location = new System.Drawing.Point(294, 96);
            this.checkBoxAsync.Name = "checkBoxAsync";
            this.checkBoxAsync.Size = new System.Drawing.Size(141, 19);
            this.checkBoxAsync.TabIndex = 28;
            this.checkBoxAsync.Tag = "";
            this.checkBoxAsync.Text = "不同步，设在80bpm";
            this.checkBoxAsync.UseVisualStyleBackColor = true;
            // 
            // checkBoxSingle
            // 
            this.checkBoxSingle.AutoSize = true;
            this.checkBoxSingle.Checked = true;
            this.checkBoxSingle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSingle.Location = new System.Drawing.Point(138, 128);
            this.checkBoxSingle.Name = "checkBoxSingle";
            this.checkBoxSingle.Size = new System.Drawing.Size(52, 19);
            this.checkBoxSingle.TabIndex = 27;
            this.checkBoxSingle.Tag = "";
            this.checkBoxSingle.Text = "单一";
            this.checkBoxSingle.UseVisualStyleBackColor = true;
            // 
            // checkBoxDouble150
            // 
            this.checkBoxDouble150.AutoSize = true;
            this.checkBoxDouble150.Checked = true;
            this.checkBoxDouble150.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDouble150.Location = new System.Drawing.Point(294, 128);
            this.checkBoxDouble150.Name = "checkBoxDouble150";
            this.checkBoxDouble150.Size = new System.Drawing.Size(136, 19);
            this.checkBoxDouble150.TabIndex = 26;
            this.checkBoxDouble150.Tag = "";
            this.checkBoxDouble150.Text = "双脉冲 - 超前150ms";
            this.checkBoxDouble150.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp100
            // 
            this.checkBoxAmp100.AutoSize = true;
            this.checkBoxAmp100.Checked = true;
            this.checkBoxAmp100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp100.Location = new System.Drawing.Point(238, 34);
            this.checkBoxAmp100.Name = "checkBoxAmp100";
            this.checkBoxAmp100.Size = new System.Drawing.Size(44, 19);
            this.checkBoxAmp100.TabIndex = 25;
            this.checkBoxAmp100.Tag = "";
            this.checkBoxAmp100.Text = "100";
            this.checkBoxAmp100.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg300
            // 
            this.checkBoxAmp_neg300.AutoSize = true;
            this.checkBoxAmp_neg300.Checked = true;
            this.checkBoxAmp_neg300.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg300.Location = new System.Drawing.Point(414, 34);
            this.checkBoxAmp_neg300.Name = "checkBoxAmp_neg300";
            this.checkBoxAmp_neg300.Size = new System.Drawing.Size(49, 19);
            this.checkBoxAmp_neg300.TabIndex = 24;
            this.checkBoxAmp_neg300.Tag = "";
            this.checkBoxAmp_neg300.Text = "-300";
            this.checkBoxAmp_neg300.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg100
            // 
            this.checkBoxAmp_neg100.AutoSize = true;
            this.checkBoxAmp_neg100.Checked = true;
            this.checkBoxAmp_neg100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg100.Location = new System.Drawing.Point(294, 34);
            this.checkBoxAmp_neg100.Name = "checkBoxAmp_neg100";
            this.checkBoxAmp_neg100.Size = new System.Drawing.Size(49, 19);
            this.checkBoxAmp_neg100.TabIndex = 23;
            this.checkBoxAmp_neg100.Tag = "";
            this.checkBoxAmp_neg100.Text = "-100";
            this.checkBoxAmp_neg100.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg2
            // 
            this.checkBoxAmp_neg2.AutoSize = true;
            this.checkBoxAmp_neg2.Checked = true;
            this.checkBoxAmp_neg2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg2.Location = new System.Drawing.Point(188, 34);
            this.checkBoxAmp_neg2.Name = "checkBoxAmp_neg2";
            this.checkBoxAmp_neg2.Size = new System.Drawing.Size(37, 19);
            this.checkBoxAmp_neg2.TabIndex = 22;
            this.checkBoxAmp_neg2.Tag = "";
            this.checkBoxAmp_neg2.Text = "-2";
            this.checkBoxAmp_neg2.UseVisualStyleBackColor = true;
            // 
            // labelQRST
            // 
            this.labelQRST.AutoSize = true;
            this.labelQRST.Location = new System.Drawing.Point(0, 196);
            this.labelQRST.Name = "labelQRST";
            this.labelQRST.Size = new System.Drawing.Size(67, 15);
            this.labelQRST.TabIndex = 21;
            this.labelQRST.Text = "QRS/T信号";
            // 
            // labelOverShootTime
            // 
            this.labelOverShootTime.AutoSize = true;
            this.labelOverShootTime.Location = new System.Drawing.Point(0, 164);
            this.labelOverShootTime.Name = "labelOverShootTime";
            this.labelOverShootTime.Size = new System.Drawing.Size(86, 15);
            this.labelOverShootTime.TabIndex = 20;
            this.labelOverShootTime.Text = "过冲时间 (ms)";
            // 
            // labelPulseNumber
            // 
            this.labelPulseNumber.AutoSize = true;
            this.labelPulseNumber.Location = new System.Drawing.Point(0, 132);
            this.labelPulseNumber.Name = "labelPulseNumber";
            this.labelPulseNumber.Size = new System.Drawing.Size(46, 15);
            this.labelPulseNumber.TabIndex = 19;
            this.labelPulseNumber.Text = "脉冲数";
            // 
            // labelBPMSync
            // 
            this.labelBPMSync.AutoSize = true;
            this.labelBPMSync.Location = new System.Drawing.Point(0, 100);
            this.labelBPMSync.Name = "labelBPMSync";
            this.labelBPMSync.Size = new System.Drawing.Size(98, 15);
            this.labelBPMSync.TabIndex = 18;
            this.labelBPMSync.Text = "心率值与起搏率";
            // 
            // labelPulseDuration
            // 
            this.labelPulseDuration.AutoSize = true;
            this.labelPulseDuration.Location = new System.Drawing.Point(0, 68);
            this.labelPulseDuration.Name = "labelPulseDuration";
            this.labelPulseDuration.Size = new System.Drawing.Size(112, 15);
            this.labelPulseDuration.TabIndex = 17;
            this.labelPulseDuration.Text = "起搏脉冲宽度 (ms)";
            // 
            // labelPulseAmp
            // 
            this.labelPulseAmp.AutoSize = true;
            this.labelPulseAmp.Location = new System.Drawing.Point(0, 36);
            this.labelPulseAmp.Name = "labelPulseAmp";
            this.labelPulseAmp.Size = new System.Drawing.Size(114, 15);
            this.labelPulseAmp.TabIndex = 16;
            this.labelPulseAmp.Text = "起搏脉冲振幅 (mV)";
            // 
            // checkBoxAmp500
            // 
            this.checkBoxAmp500.AutoSize = true;
            this.checkBoxAmp500.Checked = true;
            this.checkBoxAmp500.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp500.Location = new System.Drawing.Point(476, 34);
            this.checkBoxAmp500.Name = "checkBoxAmp500";
            this.checkBoxAmp500.Size = new System.Drawing.Size(44, 19);
            this.checkBoxAmp500.TabIndex = 15;
            this.checkBoxAmp500.Tag = "";
            this.checkBoxAmp500.Text = "500";
            this.checkBoxAmp500.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp300
            // 
            this.checkBoxAmp300.AutoSize = true;
            this.checkBoxAmp300.Checked = true;
            this.checkBoxAmp300.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp300.Location = new System.Drawing.Point(358, 34);
            this.checkBoxAmp300.Name = "checkBoxAmp300";
            this.checkBoxAmp300.Size = new System.Drawing.Size(44, 19);
            this.checkBoxAmp300.TabIndex = 14;
            this.checkBoxAmp300.Tag = "";
            this.checkBoxAmp300.Text = "300";
            this.checkBoxAmp300.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp2
            // 
            this.checkBoxAmp2.AutoSize = true;
            this.checkBoxAmp2.Checked = true;
            this.checkBoxAmp2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp2.Location = new System.Drawing.Point(138, 34);
            this.checkBoxAmp2.Name = "checkBoxAmp2";
            this.checkBoxAmp2.Size = new System.Drawing.Size(32, 19);
            this.checkBoxAmp2.TabIndex = 13;
            this.checkBoxAmp2.Tag = "";
            this.checkBoxAmp2.Text = "2";
            this.checkBoxAmp2.UseVisualStyleBackColor = true;
            // 
            // numIntervalTime
            // 
            this.numIntervalTime.Location = new System.Drawing.Point(140, 220);
            this.numIntervalTime.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numIntervalTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numIntervalTime.Name = "numIntervalTime";
            this.numIntervalTime.Size = new System.Drawing.Size(54, 23);
            this.numIntervalTime.TabIndex = 12;
            this.numIntervalTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numIntervalTime.ValueChanged += new System.EventHandler(this.onIntervalValuehanged);
            // 
            // labelIntervalUnit
            // 
            this.labelIntervalUnit.AutoSize = true;
            this.labelIntervalUnit.Location = new System.Drawing.Point(196, 223);
            this.labelIntervalUnit.Name = "labelIntervalUnit";
            this.labelIntervalUnit.Size = new System.Drawing.Size(12, 15);
            this.labelIntervalUnit.TabIndex = 9;
            this.labelIntervalUnit.Text = "s";
            // 
            // labelWaitTime
            // 
            this.labelWaitTime.AutoSize = true;
            this.labelWaitTime.Location = new System.Drawing.Point(0, 228);
            this.labelWaitTime.Name = "labelWaitTime";
            this.labelWaitTime.Size = new System.Drawing.Size(85, 15);
            this.labelWaitTime.TabIndex = 8;
            this.labelWaitTime.Text = "改变间格时间";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 254);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(948, 255);
            this.dataGridView.TabIndex = 8;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_13";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(961, 509);
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSignal;
        private System.Windows.Forms.Label labelIntervalUnit;
        private System.Windows.Forms.Label labelWaitTime;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.NumericUpDown numIntervalTime;
        private System.Windows.Forms.CheckBox checkBoxOvershoot50;
        private System.Windows.Forms.CheckBox checkBoxOvershoot100;
        private System.Windows.Forms.CheckBox checkBoxQRSTOn;
        private System.Windows.Forms.CheckBox checkBoxQRSTOff;
        private System.Windows.Forms.CheckBox checkBoxOvershoot0;
        private System.Windows.Forms.CheckBox checkBoxOvershoot20;
        private System.Windows.Forms.CheckBox checkBoxDouble250;
        private System.Windows.Forms.CheckBox checkBoxOvershoot4;
        private System.Windows.Forms.CheckBox checkBoxOvershoot10;
        private System.Windows.Forms.CheckBox checkBoxAmp_neg500;
        private System.Windows.Forms.CheckBox checkBoxAmp_neg700;
        private System.Windows.Forms.CheckBox checkBoxAmp700;
        private System.Windows.Forms.CheckBox checkBoxDuration0_1;
        private System.Windows.Forms.CheckBox checkBoxDuration0_5;
        private System.Windows.Forms.CheckBox checkBoxDuration1_0;
        private System.Windows.Forms.CheckBox checkBoxDuration2_0;
        private System.Windows.Forms.CheckBox checkBoxSync;
        private System.Windows.Forms.CheckBox checkBoxAsync;
        private System.Windows.Forms.CheckBox checkBoxSingle;
        private System.Windows.Forms.CheckBox checkBoxDouble150;
        private System.Windows.Forms.CheckBox checkBoxAmp100;
        private System.Windows.Forms.CheckBox checkBoxAmp_neg300;
        private System.Windows.Forms.CheckBox checkBoxAmp_neg100;
        private System.Windows.Forms.CheckBox checkBoxAmp_neg2;
        private System.Windows.Forms.Label labelQRST;
        private System.Windows.Forms.Label labelOverShootTime;
        private System.Windows.Forms.Label labelPulseNumber;
        private System.Windows.Forms.Label labelBPMSync;
        private System.Windows.Forms.Label labelPulseDuration;
        private System.Windows.Forms.Label labelPulseAmp;
        private System.Windows.Forms.CheckBox checkBoxAmp500;
        private System.Windows.Forms.CheckBox checkBoxAmp300;
        private System.Windows.Forms.CheckBox checkBoxAmp2;
        private System.Windows.Forms.Button btnCancelAll;
        private System.Windows.Forms.Button btnSelectAll;
    }
}
