/*
 * A dialog edits one reference offset per axis plus a set of option flags and turns them into a
 * "SetCoordSys" command text that is handed to the program editor when the form closes. Loading
 * switches with "SetMc2Oc 2" and fills the fields either from the command being edited or from the
 * current offset, and closing switches back with "SetMc2Oc 3". Each text box keeps its parsed
 * number in Tag, and OK, Teach and Move-to read that Tag rather than the text.
 */
using System;
using System.Windows.Forms;
using Dralenix.Properties;

namespace Dralenix
{
    using System.ComponentModel;
    using System.Drawing;

    public class FormRefOffset : Form
    {
        private bool okay;
        /// <summary>
        /// Result of DeactivateReadCmdLinkedMain; 1 loads offsets from cmdData.p0, any other value
        /// loads them from Mc2Oc[3].ofs.
        /// </summary>
        private int editMode;
        private TextBox[] textBoxOfs;
        private Label[] labelOfs;
        private IContainer components;
        private Label label1;
        private Button buttonTeachOfs;
        private TextBox textBoxOfs0;
        private Label labelOfs0;
        private Button buttonOk;
        private Button buttonCancel;
        private RadioButton rbOnce;
        private RadioButton rbAlways;
        private CheckBox checkBoxZ;
        private GroupBox groupBox1;
        private Label label3;
        private CheckBox checkBoxXY;
        private CheckBox checkBoxManCorr;
        private CheckBox checkBoxRefNeedle;
        private Button buttonMoveTo;

        /// <summary>
        /// Filled by OK; emptied on close unless okay is set, so Cancel or closing the window
        /// inserts an empty string.
        /// </summary>
        private string code = "";

        public FormRefOffset()
        {
            InitializeComponent();
        }

        private void FormRefOffset_Load(object sender, EventArgs e)
        {
            this.Icon = System.Drawing.Icon.FromHandle(global::Dralenix.Properties.Resources.PrivaVio.GetHicon());

            this.editMode = IO.frmEdit.DeactivateReadCmdLinkedMain();
            Mt.Exec("SetMc2Oc 2");
            // The low byte holds flags: 0x1 XY, 0x2 Z, 0x4 once, 0x8 always, 0x10 needle
            // measurement.
            int funcType = Mt.ReadInt("cmdData.type") & 0xFF;

            labelOfs = new Label[IO.vDim];
            textBoxOfs = new TextBox[IO.vDim];
            for (int ii = 0; ii < IO.vDim; ii++) {
                labelOfs[ii] = new Label();
                // Each axis clone sits 80 px right of the template, e.g. axis 2 at template X +
                // 160.
                Obdalia.TmLib.CopyControlDxDy(labelOfs0, labelOfs[ii], 80 * ii, 0);
                labelOfs[ii].Text = FormGrStat.axisLett[ii].ToString();

                textBoxOfs[ii] = new TextBox();
                Obdalia.TmLib.CopyControlDxDy(textBoxOfs0, textBoxOfs[ii], 80 * ii, 0);
                textBoxOfs[ii].TextChanged += new EventHandler(this.textBoxOfs_TextChanged);
                // The handler is attached before Text is set, so the Text assignment below fires
                // it and replaces this 0.0 with the parsed value.
                textBoxOfs[ii].Tag = 0.0; //wert
                if (this.editMode == 1)
                    textBoxOfs[ii].Text = Mt.DataReadFmt(String.Format("cmdData.p0[{0}]", ii), "F2");
                else
                    textBoxOfs[ii].Text = Mt.DataReadFmt(String.Format("Mc2Oc[3].ofs[{0}]", ii), "F2");
            }
            if ((funcType & 0x1) != 0) checkBoxXY.Checked = true;
            if ((funcType & 0x2) != 0) checkBoxZ.Checked = true;
            // If both 0x4 and 0x8 are set, rbAlways wins, because it is checked last and the two
            // radio buttons share groupBox1.
            if ((funcType & 0xC) != 0) {
                checkBoxManCorr.Checked = true;
                if ((funcType & 0x04) != 0) rbOnce.Checked = true;
                if ((funcType & 0x08) != 0) rbAlways.Checked = true;
            }
            if ((funcType & 0x10) != 0) checkBoxRefNeedle.Checked = true;

            // Only the per-axis clones are shown; the templates serve as position and style
            // sources.
            labelOfs0.Visible = false;
            textBoxOfs0.Visible = false;

            this.Text = Localization.Localize.Texts("RefOffsetTitle");
            label1.Text = Localization.Localize.Texts("RefOffsetTitle");
            buttonMoveTo.Text = Localization.Localize.Texts("OffsetNeedleHome");
            label3.Text = Localization.Localize.Texts("ApplyIn");
            checkBoxManCorr.Text = Localization.Localize.Texts("MoveToAndManualCorrection");
            rbOnce.Text = Localization.Localize.Texts("once");
            rbAlways.Text = Localization.Localize.Texts("always");
            checkBoxRefNeedle.Text = Localization.Localize.Texts("measureNeedle");

            // Hiding the box keeps the Checked state set from flag 0x10, so OK still emits "N" in
            // that case.
            if (Mt.ReadInt("PGlb.needleSensorUsed") == 0)
                checkBoxRefNeedle.Visible = false;
        }

        private void textBoxOfs_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            try
            {
                // On a parse failure Tag becomes 0.0 and the box turns pink, so OK, Teach and
                // Move-to use 0.0 for that axis.
                textBox.Tag = Double.Parse(textBox.Text, Mt.ciFormat);
                textBox.BackColor = this.textBoxOfs0.BackColor;
            }
            catch
            {
                textBox.Tag = 0.0;
                textBox.BackColor = Color.Pink;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.code = "SetCoordSys ";
            string funcTypeFmt;
            // First token, e.g. XY checked and Z unchecked gives "X1Y1Z0".
            if (checkBoxXY.Checked) funcTypeFmt = "X1Y1"; else funcTypeFmt = "X0Y0";
            if (checkBoxZ.Checked) funcTypeFmt += "Z1"; else funcTypeFmt += "Z0";
            this.code += "\"" + funcTypeFmt + "\" ";

            // Second token: C0 without manual correction, C1 once, C2 always, then N or x; e.g.
            // once with needle gives "C1N".
            if (checkBoxManCorr.Checked)
            {
                if (rbOnce.Checked) funcTypeFmt = "C1";
                else funcTypeFmt = "C2";
            }
            else funcTypeFmt = "C0";
            if (checkBoxRefNeedle.Checked) funcTypeFmt += "N"; else funcTypeFmt += "x";
            this.code += "\"" + funcTypeFmt + "\"\n";

            // Indent of 12 spaces (1.5 * 8); each value is right-aligned in 8 columns, e.g. 12.5
            // becomes "  12.50 ".
            this.code += " ".PadRight((int)(1.5 * colWidth));
            for (int ii = 0; ii < IO.vDim; ii++)
                this.code += (((double)textBoxOfs[ii].Tag).ToString("F2", Mt.ciFormat) + " ").PadLeft(colWidth);
            this.code += ";\n";

            this.okay = true;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.okay = false;
            this.Close();
        }

        private void FormRefOffset_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Counterpart of "SetMc2Oc 2" in Load; runs on every close path.
            Mt.Exec("SetMc2Oc 3");

            if (!this.okay) this.code = "";

            // Called even after Cancel, with an empty string.
            if(IO.frmEdit!=null)
                IO.frmEdit.ActivateInsertCmd(this.code);
            if (this.okay) Mt.Exec("CtrlGlb.redraw = 1");
        }

        private void buttonTeachOfs_Click(object sender, EventArgs e)
        {
            if (Mt.ReadInt("StatGlb.jogFormOpen") > 0)       // Teach Nadel gerade nicht möglich
                return;

            // Mode 2 is held only while the hand drive dialog is open and restored to 3 at the
            // end.
            Mt.Exec("SetMc2Oc 2");
            for (int ii = 0; ii < IO.vDim; ii++)             // Startposition manFix ist der eingetippte Wert oder dasz was im TextFeld steht
                Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", ii, (double)textBoxOfs[ii].Tag);
            FormHanddrive frmHanddrive = new FormHanddrive();
            frmHanddrive.ShowDialog();
            // "getoc" is copied into cmdData.p0 and written back to the boxes; setting Text fires
            // TextChanged, which updates Tag.
            if (frmHanddrive.useLastPos)
            {
                Mt.Exec("cmdData.p0 = getoc");
                for (int ii = 0; ii < IO.vDim; ii++)
                    textBoxOfs[ii].Text = Mt.DataReadFmt(String.Format("cmdData.p0[{0}]", ii), "F2");
            }
            frmHanddrive.Dispose();
            Mt.Exec("SetMc2Oc 3");
        }

        private void buttonMoveTo_Click(object sender, EventArgs e)
        {
            for (int ii = 0; ii < IO.vDim; ii++)             // Startposition manFix ist der eingetippte Wert oder dasz was im TextFeld steht
                Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", ii, (double)textBoxOfs[ii].Tag);
            // Moves to the entered values via MoveToSafe, then runs jog_check.
            Mt.Exec("MoveToSafe StatGlb.jogPos; jog_check 1;");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.buttonTeachOfs = new System.Windows.Forms.Button();
            this.textBoxOfs0 = new System.Windows.Forms.TextBox();
            this.labelOfs0 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.rbOnce = new System.Windows.Forms.RadioButton();
            this.rbAlways = new System.Windows.Forms.RadioButton();
            this.checkBoxZ = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxXY = new System.Windows.Forms.CheckBox();
            this.checkBoxManCorr = new System.Windows.Forms.CheckBox();
            this.checkBoxRefNeedle = new System.Windows.Forms.CheckBox();
            this.buttonMoveTo = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(37, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Koordinatensystem festlegen";
            // 
            // buttonTeachOfs
            // 
            this.buttonTeachOfs.Location = new System.Drawing.Point(242, 40);
            this.buttonTeachOfs.Margin = new System.Windows.Forms.Padding(2);
            this.buttonTeachOfs.Name = "buttonTeachOfs";
            this.buttonTeachOfs.Size = new System.Drawing.Size(66, 21);
            this.buttonTeachOfs.TabIndex = 21;
            this.buttonTeachOfs.Text = "Teach";
            this.buttonTeachOfs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonTeachOfs.UseVisualStyleBackColor = true;
            this.buttonTeachOfs.Click += new System.EventHandler(this.buttonTeachOfs_Click);
            // 
            // textBoxOfs0
            // 
            this.textBoxOfs0.Location = new System.Drawing.Point(53, 62);
            this.textBoxOfs0.Name = "textBoxOfs0";
            this.textBoxOfs0.Size = new System.Drawing.Size(58, 20);
            this.textBoxOfs0.TabIndex = 20;
            this.textBoxOfs0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelOfs0
            // 
            this.labelOfs0.AutoSize = true;
            this.labelOfs0.Location = new System.Drawing.Point(41, 65);
            this.labelOfs0.Name = "labelOfs0";
            this.labelOfs0.Size = new System.Drawing.Size(14, 13);
            this.labelOfs0.TabIndex = 19;
            this.labelOfs0.Text = "X";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(117, 184);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 23;
            this.buttonOk.Text = "ENTER";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(198, 184);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 22;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // rbOnce
            // 
            this.rbOnce.AutoSize = true;
            this.rbOnce.Checked = true;
            this.rbOnce.Location = new System.Drawing.Point(12, 8);
            this.rbOnce.Name = "rbOnce";
            this.rbOnce.Size = new System.Drawing.Size(73, 17);
            this.rbOnce.TabIndex = 25;
            this.rbOnce.TabStop = true;
            this.rbOnce.Text = "nur einmal";
            this.rbOnce.UseVisualStyleBackColor = true;
            // 
            // rbAlways
            // 
            this.rbAlways.AutoSize = true;
            this.rbAlways.Location = new System.Drawing.Point(121, 8);
            this.rbAlways.Name = "rbAlways";
            this.rbAlways.Size = new System.Drawing.Size(52, 17);
            this.rbAlways.TabIndex = 25;
            this.rbAlways.Text = "immer";
            this.rbAlways.UseVisualStyleBackColor = true;
            // 
            // checkBoxZ
            // 
            this.checkBoxZ.AutoSize = true;
            this.checkBoxZ.Location = new System.Drawing.Point(219, 86);
            this.checkBoxZ.Name = "checkBoxZ";
            this.checkBoxZ.Size = new System.Drawing.Size(33, 17);
            this.checkBoxZ.TabIndex = 24;
            this.checkBoxZ.Text = "Z";
            this.checkBoxZ.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbAlways);
            this.groupBox1.Controls.Add(this.rbOnce);
            this.groupBox1.Location = new System.Drawing.Point(53, 123);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 31);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "übernehmen in";
            // 
            // checkBoxXY
            // 
            this.checkBoxXY.AutoSize = true;
            this.checkBoxXY.Location = new System.Drawing.Point(127, 86);
            this.checkBoxXY.Name = "checkBoxXY";
            this.checkBoxXY.Size = new System.Drawing.Size(40, 17);
            this.checkBoxXY.TabIndex = 24;
            this.checkBoxXY.Text = "XY";
            this.checkBoxXY.UseVisualStyleBackColor = true;
            // 
            // checkBoxManCorr
            // 
            this.checkBoxManCorr.AutoSize = true;
            this.checkBoxManCorr.Location = new System.Drawing.Point(44, 109);
            this.checkBoxManCorr.Name = "checkBoxManCorr";
            this.checkBoxManCorr.Size = new System.Drawing.Size(220, 17);
            this.checkBoxManCorr.TabIndex = 24;
            this.checkBoxManCorr.Text = "Position anfahren und manuell korrigieren";
            this.checkBoxManCorr.UseVisualStyleBackColor = true;
            // 
            // checkBoxRefNeedle
            // 
            this.checkBoxRefNeedle.AutoSize = true;
            this.checkBoxRefNeedle.Location = new System.Drawing.Point(44, 160);
            this.checkBoxRefNeedle.Name = "checkBoxRefNeedle";
            this.checkBoxRefNeedle.Size = new System.Drawing.Size(144, 17);
            this.checkBoxRefNeedle.TabIndex = 24;
            this.checkBoxRefNeedle.Text = "Nadelposition vermessen";
            this.checkBoxRefNeedle.UseVisualStyleBackColor = true;
            // 
            // buttonMoveTo
            // 
            this.buttonMoveTo.Location = new System.Drawing.Point(36, 39);
            this.buttonMoveTo.Name = "buttonMoveTo";
            this.buttonMoveTo.Size = new System.Drawing.Size(201, 23);
            this.buttonMoveTo.TabIndex = 28;
            this.buttonMoveTo.Text = "Offset zur Nadel-Homeposition";
            this.buttonMoveTo.UseVisualStyleBackColor = true;
            this.buttonMoveTo.Click += new System.EventHandler(this.buttonMoveTo_Click);
            // 
            // FormRefOffset
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(415, 237);
            this.Controls.Add(this.buttonMoveTo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxRefNeedle);
            this.Controls.Add(this.checkBoxManCorr);
            this.Controls.Add(this.checkBoxXY);
            this.Controls.Add(this.checkBoxZ);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonTeachOfs);
            this.Controls.Add(this.textBoxOfs0);
            this.Controls.Add(this.labelOfs0);
            this.Controls.Add(this.label1);
            this.Name = "FormRefOffset";
            this.Text = "RefOffset";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormRefOffset_FormClosed);
            this.Load += new System.EventHandler(this.FormRefOffset_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Column width for the offset values written by buttonOk_Click.
        /// </summary>
        private static int colWidth = 8;

    }
}
