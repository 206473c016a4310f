namespace Dralenix
{
    partial class FormGrStat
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGrStat));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rtbPrint2 = new System.Windows.Forms.RichTextBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.labelAutoDispense = new System.Windows.Forms.Label();
            this.pboxMachine = new System.Windows.Forms.PictureBox();
            this.textBoxProjectFilename = new System.Windows.Forms.TextBox();
            this.labelProgrammName = new System.Windows.Forms.Label();
            this.pboxMachineStat = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnOpenFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRef = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonS1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonS2 = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.labOri0 = new System.Windows.Forms.Label();
            this.btnGrAll = new System.Windows.Forms.Button();
            this.btnGrMcLim = new System.Windows.Forms.Button();
            this.btnGrNew = new System.Windows.Forms.Button();
            this.pboxTool = new System.Windows.Forms.PictureBox();
            this.pboxShapes = new System.Windows.Forms.PictureBox();
            this.pboxOc = new System.Windows.Forms.PictureBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.buttonDispenser = new System.Windows.Forms.Button();
            this.labCoordPumpe = new System.Windows.Forms.Label();
            this.rtbError = new System.Windows.Forms.RichTextBox();
            this.labAx0 = new System.Windows.Forms.Label();
            this.labCoord0 = new System.Windows.Forms.Label();
            this.rtbPrint = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2Slow = new System.Windows.Forms.Timer(this.components);
            this.timerDispense = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxMachine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxMachineStat)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxShapes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxOc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rtbPrint2);
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(836, 398);
            this.splitContainer1.SplitterDistance = 634;
            this.splitContainer1.TabIndex = 25;
            // 
            // rtbPrint2
            // 
            this.rtbPrint2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbPrint2.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbPrint2.ForeColor = System.Drawing.Color.Black;
            this.rtbPrint2.Location = new System.Drawing.Point(0, 344);
            this.rtbPrint2.Margin = new System.Windows.Forms.Padding(2);
            this.rtbPrint2.Name = "rtbPrint2";
            this.rtbPrint2.ReadOnly = true;
            this.rtbPrint2.Size = new System.Drawing.Size(629, 52);
            this.rtbPrint2.TabIndex = 26;
            this.rtbPrint2.TabStop = false;
            this.rtbPrint2.Text = "";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.labelAutoDispense);
            this.splitContainer3.Panel1.Controls.Add(this.pboxMachine);
            this.splitContainer3.Panel1.Controls.Add(this.textBoxProjectFilename);
            this.splitContainer3.Panel1.Controls.Add(this.labelProgrammName);
            this.splitContainer3.Panel1.Controls.Add(this.pboxMachineStat);
            this.splitContainer3.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer3.Panel1.Controls.Add(this.splitter1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.labOri0);
            this.splitContainer3.Panel2.Controls.Add(this.btnGrAll);
            this.splitContainer3.Panel2.Controls.Add(this.btnGrMcLim);
            this.splitContainer3.Panel2.Controls.Add(this.btnGrNew);
            this.splitContainer3.Panel2.Controls.Add(this.pboxTool);
            this.splitContainer3.Panel2.Controls.Add(this.pboxShapes);
            this.splitContainer3.Panel2.Controls.Add(this.pboxOc);
            this.splitContainer3.Size = new System.Drawing.Size(630, 341);
            this.splitContainer3.SplitterDistance = 66;
            this.splitContainer3.TabIndex = 25;
            // 
            // labelAutoDispense
            // 
            this.labelAutoDispense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAutoDispense.AutoSize = true;
            this.labelAutoDispense.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAutoDispense.Location = new System.Drawing.Point(356, 36);
            this.labelAutoDispense.Name = "labelAutoDispense";
            this.labelAutoDispense.Size = new System.Drawing.Size(145, 24);
            this.labelAutoDispense.TabIndex = 7;
            this.labelAutoDispense.Text = "Auto-Dispenser:";
            // 
            // pboxMachine
            // 
            this.pboxMachine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxMachine.BackgroundImage = global::Dralenix.Properties.Resources.Machine;
            this.pboxMachine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pboxMachine.Location = new System.Drawing.Point(586, 7);
            this.pboxMachine.Name = "pboxMachine";
            this.pboxMachine.Size = new System.Drawing.Size(37, 39);
            this.pboxMachine.TabIndex = 3;
            this.pboxMachine.TabStop = false;
            // 
            // textBoxProjectFilename
            // 
            this.textBoxProjectFilename.Enabled = false;
            this.textBoxProjectFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProjectFilename.Location = new System.Drawing.Point(87, 33);
            this.textBoxProjectFilename.Name = "textBoxProjectFilename";
            this.textBoxProjectFilename.ReadOnly = true;
            this.textBoxProjectFilename.Size = new System.Drawing.Size(227, 29);
            this.textBoxProjectFilename.TabIndex = 6;
            // 
            // labelProgrammName
            // 
            this.labelProgrammName.AutoSize = true;
            this.labelProgrammName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelProgrammName.Location = new System.Drawing.Point(16, 38);
            this.labelProgrammName.Name = "labelProgrammName";
            this.labelProgrammName.Size = new System.Drawing.Size(57, 22);
            this.labelProgrammName.TabIndex = 5;
            this.labelProgrammName.Text = "Datei:";
            // 
            // pboxMachineStat
            // 
            this.pboxMachineStat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxMachineStat.BackColor = System.Drawing.Color.Red;
            this.pboxMachineStat.Location = new System.Drawing.Point(582, 3);
            this.pboxMachineStat.Name = "pboxMachineStat";
            this.pboxMachineStat.Size = new System.Drawing.Size(46, 49);
            this.pboxMachineStat.TabIndex = 4;
            this.pboxMachineStat.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowItemReorder = true;
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(30, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOpenFile,
            this.toolStripButtonStart,
            this.toolStripButtonStop,
            this.toolStripButtonRef,
            this.toolStripButtonS1,
            this.toolStripButtonS2});
            this.toolStrip1.Location = new System.Drawing.Point(2, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(564, 29);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnOpenFile
            // 
            this.tsbtnOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOpenFile.Image")));
            this.tsbtnOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOpenFile.Name = "tsbtnOpenFile";
            this.tsbtnOpenFile.Size = new System.Drawing.Size(71, 26);
            this.tsbtnOpenFile.Text = "Öffnen";
            this.tsbtnOpenFile.Click += new System.EventHandler(this.tsbtnOpenFile_Click);
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStart.Image")));
            this.toolStripButtonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new System.Drawing.Size(53, 26);
            this.toolStripButtonStart.Text = "Start";
            this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButtonStart_Click);
            // 
            // toolStripButtonStop
            // 
            this.toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStop.Image")));
            this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Size = new System.Drawing.Size(54, 26);
            this.toolStripButtonStop.Text = "Stop";
            this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);
            // 
            // toolStripButtonRef
            // 
            this.toolStripButtonRef.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonRef.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRef.Image")));
            this.toolStripButtonRef.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRef.Name = "toolStripButtonRef";
            this.toolStripButtonRef.Size = new System.Drawing.Size(122, 26);
            this.toolStripButtonRef.Text = "Referenzieren";
            this.toolStripButtonRef.Click += new System.EventHandler(this.toolStripButtonRef_Click);
            // 
            // toolStripButtonS1
            // 
            this.toolStripButtonS1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonS1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonS1.Name = "toolStripButtonS1";
            this.toolStripButtonS1.Size = new System.Drawing.Size(36, 26);
            this.toolStripButtonS1.Text = "S1";
            this.toolStripButtonS1.Click += new System.EventHandler(this.toolStripButtonS1_Click);
            // 
            // toolStripButtonS2
            // 
            this.toolStripButtonS2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonS2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonS2.Image")));
            this.toolStripButtonS2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonS2.Name = "toolStripButtonS2";
            this.toolStripButtonS2.Size = new System.Drawing.Size(36, 26);
            this.toolStripButtonS2.Text = "S2";
            this.toolStripButtonS2.Click += new System.EventHandler(this.toolStripButtonS2_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(2);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 66);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // labOri0
            // 
            this.labOri0.BackColor = System.Drawing.Color.Transparent;
            this.labOri0.Cursor = System.Windows.Forms.Cursors.Cross;
            this.labOri0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labOri0.ForeColor = System.Drawing.Color.Blue;
            this.labOri0.Location = new System.Drawing.Point(12, 32);
            this.labOri0.Name = "labOri0";
            this.labOri0.Size = new System.Drawing.Size(23, 23);
            this.labOri0.TabIndex = 35;
            this.labOri0.Text = "o";
            this.labOri0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labOri0.Visible = false;
            // 
            // btnGrAll
            // 
            this.btnGrAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrAll.Location = new System.Drawing.Point(65, 2);
            this.btnGrAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnGrAll.Name = "btnGrAll";
            this.btnGrAll.Size = new System.Drawing.Size(26, 27);
            this.btnGrAll.TabIndex = 33;
            this.btnGrAll.Text = "+";
            this.btnGrAll.UseVisualStyleBackColor = true;
            this.btnGrAll.Click += new System.EventHandler(this.btnGrAll_Click);
            // 
            // btnGrMcLim
            // 
            this.btnGrMcLim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrMcLim.Location = new System.Drawing.Point(96, 2);
            this.btnGrMcLim.Margin = new System.Windows.Forms.Padding(2);
            this.btnGrMcLim.Name = "btnGrMcLim";
            this.btnGrMcLim.Size = new System.Drawing.Size(25, 26);
            this.btnGrMcLim.TabIndex = 32;
            this.btnGrMcLim.Text = "-";
            this.btnGrMcLim.UseVisualStyleBackColor = true;
            this.btnGrMcLim.Click += new System.EventHandler(this.btnGrMcLim_Click);
            // 
            // btnGrNew
            // 
            this.btnGrNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrNew.Location = new System.Drawing.Point(2, 2);
            this.btnGrNew.Margin = new System.Windows.Forms.Padding(2);
            this.btnGrNew.Name = "btnGrNew";
            this.btnGrNew.Size = new System.Drawing.Size(59, 28);
            this.btnGrNew.TabIndex = 31;
            this.btnGrNew.Text = "Neu";
            this.btnGrNew.UseVisualStyleBackColor = true;
            this.btnGrNew.Click += new System.EventHandler(this.btnGrNew_Click);
            // 
            // pboxTool
            // 
            this.pboxTool.BackColor = System.Drawing.Color.Transparent;
            this.pboxTool.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxTool.Location = new System.Drawing.Point(181, 48);
            this.pboxTool.Name = "pboxTool";
            this.pboxTool.Size = new System.Drawing.Size(20, 20);
            this.pboxTool.TabIndex = 29;
            this.pboxTool.TabStop = false;
            // 
            // pboxShapes
            // 
            this.pboxShapes.BackColor = System.Drawing.Color.Transparent;
            this.pboxShapes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxShapes.Location = new System.Drawing.Point(105, 58);
            this.pboxShapes.Name = "pboxShapes";
            this.pboxShapes.Size = new System.Drawing.Size(292, 82);
            this.pboxShapes.TabIndex = 30;
            this.pboxShapes.TabStop = false;
            this.pboxShapes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pboxShapes_MouseDown);
            this.pboxShapes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pboxShapes_MouseMove);
            this.pboxShapes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pboxShapes_MouseUp);
            // 
            // pboxOc
            // 
            this.pboxOc.BackColor = System.Drawing.Color.Black;
            this.pboxOc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxOc.Location = new System.Drawing.Point(86, 89);
            this.pboxOc.Name = "pboxOc";
            this.pboxOc.Size = new System.Drawing.Size(244, 109);
            this.pboxOc.TabIndex = 28;
            this.pboxOc.TabStop = false;
            this.pboxOc.Resize += new System.EventHandler(this.pboxOc_SizeChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.buttonDispenser);
            this.splitContainer2.Panel1.Controls.Add(this.labCoordPumpe);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitContainer2.Panel2.Controls.Add(this.rtbError);
            this.splitContainer2.Panel2.Controls.Add(this.labAx0);
            this.splitContainer2.Panel2.Controls.Add(this.labCoord0);
            this.splitContainer2.Panel2.Controls.Add(this.rtbPrint);
            this.splitContainer2.Panel2.Resize += new System.EventHandler(this.splitContainer2_Panel2_Resize);
            this.splitContainer2.Size = new System.Drawing.Size(198, 398);
            this.splitContainer2.SplitterDistance = 81;
            this.splitContainer2.TabIndex = 0;
            // 
            // buttonDispenser
            // 
            this.buttonDispenser.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonDispenser.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonDispenser.Location = new System.Drawing.Point(0, 0);
            this.buttonDispenser.Name = "buttonDispenser";
            this.buttonDispenser.Size = new System.Drawing.Size(198, 40);
            this.buttonDispenser.TabIndex = 31;
            this.buttonDispenser.Text = "Dispenser";
            this.buttonDispenser.UseVisualStyleBackColor = true;
            this.buttonDispenser.Click += new System.EventHandler(this.buttonDispenser_Click);
            // 
            // labCoordPumpe
            // 
            this.labCoordPumpe.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labCoordPumpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labCoordPumpe.Location = new System.Drawing.Point(0, 43);
            this.labCoordPumpe.Name = "labCoordPumpe";
            this.labCoordPumpe.Size = new System.Drawing.Size(198, 38);
            this.labCoordPumpe.TabIndex = 30;
            this.labCoordPumpe.Text = "000.00";
            this.labCoordPumpe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtbError
            // 
            this.rtbError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbError.ForeColor = System.Drawing.Color.Red;
            this.rtbError.Location = new System.Drawing.Point(0, 202);
            this.rtbError.Name = "rtbError";
            this.rtbError.ReadOnly = true;
            this.rtbError.Size = new System.Drawing.Size(198, 54);
            this.rtbError.TabIndex = 33;
            this.rtbError.Text = "";
            // 
            // labAx0
            // 
            this.labAx0.BackColor = System.Drawing.Color.LightGray;
            this.labAx0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labAx0.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labAx0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labAx0.Location = new System.Drawing.Point(1, 0);
            this.labAx0.Name = "labAx0";
            this.labAx0.Size = new System.Drawing.Size(24, 21);
            this.labAx0.TabIndex = 32;
            this.labAx0.Text = "X";
            this.labAx0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labCoord0
            // 
            this.labCoord0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labCoord0.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labCoord0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labCoord0.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labCoord0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCoord0.Location = new System.Drawing.Point(24, 0);
            this.labCoord0.Name = "labCoord0";
            this.labCoord0.Size = new System.Drawing.Size(171, 21);
            this.labCoord0.TabIndex = 31;
            this.labCoord0.Text = "labCoord";
            this.labCoord0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtbPrint
            // 
            this.rtbPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbPrint.Location = new System.Drawing.Point(0, 259);
            this.rtbPrint.Name = "rtbPrint";
            this.rtbPrint.ReadOnly = true;
            this.rtbPrint.Size = new System.Drawing.Size(198, 54);
            this.rtbPrint.TabIndex = 29;
            this.rtbPrint.Text = "";
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2Slow
            // 
            this.timer2Slow.Interval = 300;
            this.timer2Slow.Tick += new System.EventHandler(this.timer2Slow_Tick);
            // 
            // timerDispense
            // 
            this.timerDispense.Interval = 1000;
            this.timerDispense.Tick += new System.EventHandler(this.timerDispense_Tick);
            // 
            // FormGrStat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(836, 398);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "FormGrStat";
            this.Text = "FormGraphic";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGraphic_FormClosing);
            this.Load += new System.EventHandler(this.FormGraphic_Load);
            this.Shown += new System.EventHandler(this.FormGraphic_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormGrStat_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxMachine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxMachineStat)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxShapes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxOc)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.PictureBox pboxMachine;
        private System.Windows.Forms.PictureBox pboxMachineStat;
        public System.Windows.Forms.PictureBox pboxTool;
        public System.Windows.Forms.PictureBox pboxShapes;
        public System.Windows.Forms.PictureBox pboxOc;
        private System.Windows.Forms.RichTextBox rtbPrint;
        private System.Windows.Forms.Label labelProgrammName;
        private System.Windows.Forms.RichTextBox rtbPrint2;
        private System.Windows.Forms.Button btnGrAll;
        private System.Windows.Forms.Button btnGrMcLim;
        private System.Windows.Forms.Button btnGrNew;
        private System.Windows.Forms.TextBox textBoxProjectFilename;
        private System.Windows.Forms.Timer timer2Slow;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnOpenFile;
        private System.Windows.Forms.ToolStripButton toolStripButtonStart;
        private System.Windows.Forms.ToolStripButton toolStripButtonStop;
        private System.Windows.Forms.ToolStripButton toolStripButtonRef;
        private System.Windows.Forms.ToolStripButton toolStripButtonS1;
        private System.Windows.Forms.ToolStripButton toolStripButtonS2;
        private System.Windows.Forms.Label labCoordPumpe;
        private System.Windows.Forms.Label labAx0;
        private System.Windows.Forms.Label labCoord0;
        private System.Windows.Forms.Button buttonDispenser;
        private System.Windows.Forms.Timer timerDispense;
        private System.Windows.Forms.Label labelAutoDispense;
        private System.Windows.Forms.RichTextBox rtbError;
        private System.Windows.Forms.Label labOri0;
    }
}
