namespace Dralenix
{
    partial class FormDispensierPumpe
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDispensierPumpe));
            this.buttonPumpUp = new System.Windows.Forms.Button();
            this.buttonPumpDown = new System.Windows.Forms.Button();
            this.labelBestBefore = new System.Windows.Forms.Label();
            this.labelTyp = new System.Windows.Forms.Label();
            this.textBoxBestBefore = new System.Windows.Forms.TextBox();
            this.buttonPumpUpLim = new System.Windows.Forms.Button();
            this.labelChangeCartr = new System.Windows.Forms.Label();
            this.comboBoxCartridge = new System.Windows.Forms.ComboBox();
            this.timerWorker = new System.Windows.Forms.Timer(this.components);
            this.labelMinFill = new System.Windows.Forms.Label();
            this.textBoxMinFill = new System.Windows.Forms.TextBox();
            this.rbSpeedFast = new System.Windows.Forms.RadioButton();
            this.rbSpeedSlow = new System.Windows.Forms.RadioButton();
            this.textBoxSpeedFast = new System.Windows.Forms.TextBox();
            this.textBoxSpeedSlow = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelMaxFill = new System.Windows.Forms.Label();
            this.textBoxMaxFill = new System.Windows.Forms.TextBox();
            this.textBoxActFill = new System.Windows.Forms.TextBox();
            this.labelActFill = new System.Windows.Forms.Label();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonPumpUp
            // 
            this.buttonPumpUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonPumpUp.Image")));
            this.buttonPumpUp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonPumpUp.Location = new System.Drawing.Point(44, 73);
            this.buttonPumpUp.Name = "buttonPumpUp";
            this.buttonPumpUp.Size = new System.Drawing.Size(40, 27);
            this.buttonPumpUp.TabIndex = 4;
            this.buttonPumpUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonPumpUp.UseVisualStyleBackColor = true;
            this.buttonPumpUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPumpUp_MouseDown);
            this.buttonPumpUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPumpUp_MouseUp);
            // 
            // buttonPumpDown
            // 
            this.buttonPumpDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonPumpDown.Image")));
            this.buttonPumpDown.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonPumpDown.Location = new System.Drawing.Point(44, 99);
            this.buttonPumpDown.Name = "buttonPumpDown";
            this.buttonPumpDown.Size = new System.Drawing.Size(40, 25);
            this.buttonPumpDown.TabIndex = 5;
            this.buttonPumpDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonPumpDown.UseVisualStyleBackColor = true;
            this.buttonPumpDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPumpDown_MouseDown);
            this.buttonPumpDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPumpDown_MouseUp);
            // 
            // labelBestBefore
            // 
            this.labelBestBefore.AutoSize = true;
            this.labelBestBefore.Location = new System.Drawing.Point(18, 219);
            this.labelBestBefore.Name = "labelBestBefore";
            this.labelBestBefore.Size = new System.Drawing.Size(97, 13);
            this.labelBestBefore.TabIndex = 6;
            this.labelBestBefore.Text = "Haltbarkeits-Datum";
            // 
            // labelTyp
            // 
            this.labelTyp.AutoSize = true;
            this.labelTyp.Location = new System.Drawing.Point(18, 140);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(75, 13);
            this.labelTyp.TabIndex = 6;
            this.labelTyp.Text = "Kartuschentyp";
            // 
            // textBoxBestBefore
            // 
            this.textBoxBestBefore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBestBefore.Location = new System.Drawing.Point(121, 216);
            this.textBoxBestBefore.Name = "textBoxBestBefore";
            this.textBoxBestBefore.Size = new System.Drawing.Size(188, 20);
            this.textBoxBestBefore.TabIndex = 7;
            // 
            // buttonPumpUpLim
            // 
            this.buttonPumpUpLim.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.buttonPumpUpLim.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.buttonPumpUpLim.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonPumpUpLim.Location = new System.Drawing.Point(44, 19);
            this.buttonPumpUpLim.Name = "buttonPumpUpLim";
            this.buttonPumpUpLim.Size = new System.Drawing.Size(40, 27);
            this.buttonPumpUpLim.TabIndex = 4;
            this.buttonPumpUpLim.Text = "áá";
            this.buttonPumpUpLim.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonPumpUpLim.UseVisualStyleBackColor = false;
            this.buttonPumpUpLim.Click += new System.EventHandler(this.buttonPumpUpLim_Click);
            // 
            // labelChangeCartr
            // 
            this.labelChangeCartr.AutoSize = true;
            this.labelChangeCartr.Location = new System.Drawing.Point(90, 28);
            this.labelChangeCartr.Name = "labelChangeCartr";
            this.labelChangeCartr.Size = new System.Drawing.Size(103, 13);
            this.labelChangeCartr.TabIndex = 6;
            this.labelChangeCartr.Text = "Kartusche wechseln";
            // 
            // comboBoxCartridge
            // 
            this.comboBoxCartridge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCartridge.DisplayMember = "200";
            this.comboBoxCartridge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCartridge.FormattingEnabled = true;
            this.comboBoxCartridge.Items.AddRange(new object[] {
            "50",
            "200",
            "400"});
            this.comboBoxCartridge.Location = new System.Drawing.Point(121, 137);
            this.comboBoxCartridge.Name = "comboBoxCartridge";
            this.comboBoxCartridge.Size = new System.Drawing.Size(188, 21);
            this.comboBoxCartridge.TabIndex = 11;
            this.comboBoxCartridge.SelectedIndexChanged += new System.EventHandler(this.comboBoxCartridge_SelectedIndexChanged);
            // 
            // timerWorker
            // 
            this.timerWorker.Tick += new System.EventHandler(this.timerWorker_Tick);
            // 
            // labelMinFill
            // 
            this.labelMinFill.AutoSize = true;
            this.labelMinFill.Location = new System.Drawing.Point(18, 193);
            this.labelMinFill.Name = "labelMinFill";
            this.labelMinFill.Size = new System.Drawing.Size(76, 13);
            this.labelMinFill.TabIndex = 6;
            this.labelMinFill.Text = "Mindestmenge";
            // 
            // textBoxMinFill
            // 
            this.textBoxMinFill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMinFill.Location = new System.Drawing.Point(121, 190);
            this.textBoxMinFill.Name = "textBoxMinFill";
            this.textBoxMinFill.Size = new System.Drawing.Size(188, 20);
            this.textBoxMinFill.TabIndex = 7;
            // 
            // rbSpeedFast
            // 
            this.rbSpeedFast.AutoSize = true;
            this.rbSpeedFast.Checked = true;
            this.rbSpeedFast.Location = new System.Drawing.Point(137, 76);
            this.rbSpeedFast.Name = "rbSpeedFast";
            this.rbSpeedFast.Size = new System.Drawing.Size(60, 17);
            this.rbSpeedFast.TabIndex = 12;
            this.rbSpeedFast.TabStop = true;
            this.rbSpeedFast.Text = "Schnell";
            this.rbSpeedFast.UseVisualStyleBackColor = true;
            this.rbSpeedFast.CheckedChanged += new System.EventHandler(this.rbSpeedFast_CheckedChanged);
            // 
            // rbSpeedSlow
            // 
            this.rbSpeedSlow.AutoSize = true;
            this.rbSpeedSlow.Location = new System.Drawing.Point(137, 99);
            this.rbSpeedSlow.Name = "rbSpeedSlow";
            this.rbSpeedSlow.Size = new System.Drawing.Size(68, 17);
            this.rbSpeedSlow.TabIndex = 12;
            this.rbSpeedSlow.Text = "Langsam";
            this.rbSpeedSlow.UseVisualStyleBackColor = true;
            // 
            // textBoxSpeedFast
            // 
            this.textBoxSpeedFast.Location = new System.Drawing.Point(217, 75);
            this.textBoxSpeedFast.Name = "textBoxSpeedFast";
            this.textBoxSpeedFast.Size = new System.Drawing.Size(40, 20);
            this.textBoxSpeedFast.TabIndex = 7;
            // 
            // textBoxSpeedSlow
            // 
            this.textBoxSpeedSlow.Location = new System.Drawing.Point(217, 98);
            this.textBoxSpeedSlow.Name = "textBoxSpeedSlow";
            this.textBoxSpeedSlow.Size = new System.Drawing.Size(40, 20);
            this.textBoxSpeedSlow.TabIndex = 7;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(189, 275);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 23);
            this.buttonClose.TabIndex = 13;
            this.buttonClose.Text = "Schließen";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(137, 47);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(120, 23);
            this.buttonStop.TabIndex = 13;
            this.buttonStop.Text = "STOPP";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // labelMaxFill
            // 
            this.labelMaxFill.AutoSize = true;
            this.labelMaxFill.Location = new System.Drawing.Point(18, 167);
            this.labelMaxFill.Name = "labelMaxFill";
            this.labelMaxFill.Size = new System.Drawing.Size(78, 13);
            this.labelMaxFill.TabIndex = 14;
            this.labelMaxFill.Text = "MaximalMenge";
            // 
            // textBoxMaxFill
            // 
            this.textBoxMaxFill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMaxFill.Location = new System.Drawing.Point(121, 164);
            this.textBoxMaxFill.Name = "textBoxMaxFill";
            this.textBoxMaxFill.Size = new System.Drawing.Size(188, 20);
            this.textBoxMaxFill.TabIndex = 15;
            // 
            // textBoxActFill
            // 
            this.textBoxActFill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxActFill.Location = new System.Drawing.Point(121, 243);
            this.textBoxActFill.Name = "textBoxActFill";
            this.textBoxActFill.Size = new System.Drawing.Size(188, 20);
            this.textBoxActFill.TabIndex = 16;
            // 
            // labelActFill
            // 
            this.labelActFill.AutoSize = true;
            this.labelActFill.Location = new System.Drawing.Point(18, 246);
            this.labelActFill.Name = "labelActFill";
            this.labelActFill.Size = new System.Drawing.Size(49, 13);
            this.labelActFill.TabIndex = 17;
            this.labelActFill.Text = "Füllstand";
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(12, 275);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 18;
            this.buttonEdit.Text = "Editieren";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // FormDispensierPumpe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(321, 310);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.labelActFill);
            this.Controls.Add(this.textBoxActFill);
            this.Controls.Add(this.textBoxMaxFill);
            this.Controls.Add(this.labelMaxFill);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.rbSpeedSlow);
            this.Controls.Add(this.rbSpeedFast);
            this.Controls.Add(this.comboBoxCartridge);
            this.Controls.Add(this.textBoxBestBefore);
            this.Controls.Add(this.textBoxSpeedSlow);
            this.Controls.Add(this.textBoxSpeedFast);
            this.Controls.Add(this.textBoxMinFill);
            this.Controls.Add(this.labelChangeCartr);
            this.Controls.Add(this.labelMinFill);
            this.Controls.Add(this.labelTyp);
            this.Controls.Add(this.labelBestBefore);
            this.Controls.Add(this.buttonPumpUpLim);
            this.Controls.Add(this.buttonPumpUp);
            this.Controls.Add(this.buttonPumpDown);
            this.Name = "FormDispensierPumpe";
            this.Text = "Dispenser";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDispensierPumpe_FormClosed);
            this.Load += new System.EventHandler(this.FormDispensierPumpe_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonPumpUp;
        private System.Windows.Forms.Button buttonPumpDown;
        private System.Windows.Forms.Label labelBestBefore;
        private System.Windows.Forms.Label labelTyp;
        private System.Windows.Forms.TextBox textBoxBestBefore;
        private System.Windows.Forms.Button buttonPumpUpLim;
        private System.Windows.Forms.Label labelChangeCartr;
        private System.Windows.Forms.ComboBox comboBoxCartridge;
        private System.Windows.Forms.Timer timerWorker;
        private System.Windows.Forms.Label labelMinFill;
        private System.Windows.Forms.TextBox textBoxMinFill;
        private System.Windows.Forms.RadioButton rbSpeedFast;
        private System.Windows.Forms.RadioButton rbSpeedSlow;
        private System.Windows.Forms.TextBox textBoxSpeedFast;
        private System.Windows.Forms.TextBox textBoxSpeedSlow;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label labelMaxFill;
        private System.Windows.Forms.TextBox textBoxMaxFill;
        private System.Windows.Forms.TextBox textBoxActFill;
        private System.Windows.Forms.Label labelActFill;
        private System.Windows.Forms.Button buttonEdit;
    }
}
