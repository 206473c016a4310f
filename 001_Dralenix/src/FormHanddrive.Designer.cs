namespace Dralenix {
    partial class FormHanddrive {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHanddrive));
            this.buttonEsc = new System.Windows.Forms.Button();
            this.buttonYUp = new System.Windows.Forms.Button();
            this.buttonYDown = new System.Windows.Forms.Button();
            this.buttonXLeft = new System.Windows.Forms.Button();
            this.buttonXRight = new System.Windows.Forms.Button();
            this.buttonZUp = new System.Windows.Forms.Button();
            this.buttonZDown = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.timerWorker = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.buttonGotoOldPos = new System.Windows.Forms.Button();
            this.labOldPos = new System.Windows.Forms.Label();
            this.buttonUseLastPos = new System.Windows.Forms.Button();
            this.grpBoxGui = new System.Windows.Forms.GroupBox();
            this.labJogWheel = new System.Windows.Forms.Label();
            this.grpBoxGui.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonEsc
            // 
            this.buttonEsc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonEsc.Location = new System.Drawing.Point(92, 276);
            this.buttonEsc.Name = "buttonEsc";
            this.buttonEsc.Size = new System.Drawing.Size(75, 23);
            this.buttonEsc.TabIndex = 0;
            this.buttonEsc.Text = "Abbrechen";
            this.buttonEsc.UseVisualStyleBackColor = true;
            this.buttonEsc.Click += new System.EventHandler(this.buttonEsc_Click);
            // 
            // buttonYUp
            // 
            this.buttonYUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonYUp.Image")));
            this.buttonYUp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonYUp.Location = new System.Drawing.Point(56, 23);
            this.buttonYUp.Name = "buttonYUp";
            this.buttonYUp.Size = new System.Drawing.Size(40, 40);
            this.buttonYUp.TabIndex = 2;
            this.buttonYUp.Text = "Y";
            this.buttonYUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonYUp.UseVisualStyleBackColor = true;
            this.buttonYUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonYUp_MouseDown);
            this.buttonYUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonYUp_MouseUp);
            // 
            // buttonYDown
            // 
            this.buttonYDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonYDown.Image")));
            this.buttonYDown.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonYDown.Location = new System.Drawing.Point(56, 88);
            this.buttonYDown.Name = "buttonYDown";
            this.buttonYDown.Size = new System.Drawing.Size(40, 40);
            this.buttonYDown.TabIndex = 3;
            this.buttonYDown.Text = "Y";
            this.buttonYDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonYDown.UseVisualStyleBackColor = true;
            this.buttonYDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonYDown_MouseDown);
            this.buttonYDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonYDown_MouseUp);
            // 
            // buttonXLeft
            // 
            this.buttonXLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonXLeft.Image")));
            this.buttonXLeft.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonXLeft.Location = new System.Drawing.Point(10, 56);
            this.buttonXLeft.Name = "buttonXLeft";
            this.buttonXLeft.Size = new System.Drawing.Size(40, 40);
            this.buttonXLeft.TabIndex = 4;
            this.buttonXLeft.Text = "X";
            this.buttonXLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonXLeft.UseVisualStyleBackColor = true;
            this.buttonXLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXLeft_MouseDown);
            this.buttonXLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonXLeft_MouseUp);
            // 
            // buttonXRight
            // 
            this.buttonXRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonXRight.Image")));
            this.buttonXRight.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonXRight.Location = new System.Drawing.Point(102, 56);
            this.buttonXRight.Name = "buttonXRight";
            this.buttonXRight.Size = new System.Drawing.Size(40, 40);
            this.buttonXRight.TabIndex = 5;
            this.buttonXRight.Text = "X";
            this.buttonXRight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonXRight.UseVisualStyleBackColor = true;
            this.buttonXRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXRight_MouseDown);
            this.buttonXRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonXRight_MouseUp);
            // 
            // buttonZUp
            // 
            this.buttonZUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonZUp.Image")));
            this.buttonZUp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonZUp.Location = new System.Drawing.Point(201, 36);
            this.buttonZUp.Name = "buttonZUp";
            this.buttonZUp.Size = new System.Drawing.Size(40, 40);
            this.buttonZUp.TabIndex = 6;
            this.buttonZUp.Text = "Z";
            this.buttonZUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonZUp.UseVisualStyleBackColor = true;
            this.buttonZUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZUp_MouseDown);
            this.buttonZUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonZUp_MouseUp);
            // 
            // buttonZDown
            // 
            this.buttonZDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonZDown.Image")));
            this.buttonZDown.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonZDown.Location = new System.Drawing.Point(201, 82);
            this.buttonZDown.Name = "buttonZDown";
            this.buttonZDown.Size = new System.Drawing.Size(40, 40);
            this.buttonZDown.TabIndex = 7;
            this.buttonZDown.Text = "Z";
            this.buttonZDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonZDown.UseVisualStyleBackColor = true;
            this.buttonZDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZDown_MouseDown);
            this.buttonZDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonZDown_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Schnell: Taste Strg";
            // 
            // timerWorker
            // 
            this.timerWorker.Interval = 1000;
            this.timerWorker.Tick += new System.EventHandler(this.timerWorker_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(107, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Kontinuierlich: lang Klicken";
            // 
            // buttonGotoOldPos
            // 
            this.buttonGotoOldPos.Location = new System.Drawing.Point(16, 192);
            this.buttonGotoOldPos.Margin = new System.Windows.Forms.Padding(2);
            this.buttonGotoOldPos.Name = "buttonGotoOldPos";
            this.buttonGotoOldPos.Size = new System.Drawing.Size(231, 24);
            this.buttonGotoOldPos.TabIndex = 10;
            this.buttonGotoOldPos.Text = "Position anfahren:";
            this.buttonGotoOldPos.UseVisualStyleBackColor = true;
            this.buttonGotoOldPos.Visible = false;
            this.buttonGotoOldPos.Click += new System.EventHandler(this.buttonGotoOldPos_Click);
            // 
            // labOldPos
            // 
            this.labOldPos.Location = new System.Drawing.Point(18, 218);
            this.labOldPos.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labOldPos.Name = "labOldPos";
            this.labOldPos.Size = new System.Drawing.Size(229, 15);
            this.labOldPos.TabIndex = 11;
            this.labOldPos.Text = "0.0  0.0  0.0";
            this.labOldPos.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labOldPos.Visible = false;
            // 
            // buttonUseLastPos
            // 
            this.buttonUseLastPos.Location = new System.Drawing.Point(16, 246);
            this.buttonUseLastPos.Margin = new System.Windows.Forms.Padding(2);
            this.buttonUseLastPos.Name = "buttonUseLastPos";
            this.buttonUseLastPos.Size = new System.Drawing.Size(231, 24);
            this.buttonUseLastPos.TabIndex = 10;
            this.buttonUseLastPos.Text = "ENTER (Pos. übernehmen)";
            this.buttonUseLastPos.UseVisualStyleBackColor = true;
            this.buttonUseLastPos.Click += new System.EventHandler(this.buttonUseLastPos_Click);
            // 
            // grpBoxGui
            // 
            this.grpBoxGui.Controls.Add(this.buttonZDown);
            this.grpBoxGui.Controls.Add(this.buttonYUp);
            this.grpBoxGui.Controls.Add(this.buttonYDown);
            this.grpBoxGui.Controls.Add(this.buttonXLeft);
            this.grpBoxGui.Controls.Add(this.label2);
            this.grpBoxGui.Controls.Add(this.buttonXRight);
            this.grpBoxGui.Controls.Add(this.label1);
            this.grpBoxGui.Controls.Add(this.buttonZUp);
            this.grpBoxGui.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBoxGui.Location = new System.Drawing.Point(0, 0);
            this.grpBoxGui.Name = "grpBoxGui";
            this.grpBoxGui.Size = new System.Drawing.Size(261, 152);
            this.grpBoxGui.TabIndex = 12;
            this.grpBoxGui.TabStop = false;
            // 
            // labJogWheel
            // 
            this.labJogWheel.Dock = System.Windows.Forms.DockStyle.Top;
            this.labJogWheel.Enabled = false;
            this.labJogWheel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labJogWheel.Location = new System.Drawing.Point(0, 152);
            this.labJogWheel.Name = "labJogWheel";
            this.labJogWheel.Size = new System.Drawing.Size(261, 35);
            this.labJogWheel.TabIndex = 13;
            this.labJogWheel.Text = "Handrad     X     Faktor: 0";
            this.labJogWheel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormHanddrive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.buttonEsc;
            this.ClientSize = new System.Drawing.Size(261, 314);
            this.Controls.Add(this.labJogWheel);
            this.Controls.Add(this.grpBoxGui);
            this.Controls.Add(this.labOldPos);
            this.Controls.Add(this.buttonUseLastPos);
            this.Controls.Add(this.buttonGotoOldPos);
            this.Controls.Add(this.buttonEsc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FormHanddrive";
            this.Text = "Handdrive";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormHanddrive_FormClosed);
            this.Load += new System.EventHandler(this.FormHanddrive_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormHanddrive_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormHanddrive_KeyUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FormHanddrive_PreviewKeyDown);
            this.grpBoxGui.ResumeLayout(false);
            this.grpBoxGui.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
