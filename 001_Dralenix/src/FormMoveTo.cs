/*
 * Dialog that builds one MoveTo command for the program editor from a parameter set, an axis mask,
 * a coordinate system and one target value per axis. On load it clones the template label and text
 * box once per axis, fills the boxes from cmdData.p0 and, when inputCmd is set, restores the mask
 * and coordinate system from that command text. Each text box keeps its parsed number in Tag, and
 * the Teach, Coords and code-generation paths read that Tag rather than the text. A change of
 * coordinate system is sent to the controller at once, closing always switches it back to Program,
 * and only OK passes the generated text to IO.frmEdit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dralenix
{
    public class FormMoveTo : Form
    {
 
        TextBox[] textBoxDst;
        Label[] labelDst;

        /// <summary>
        /// Existing command text to edit. It must be set before the form loads, because Load parses
        /// it; empty means a new command.
        /// </summary>
        public string inputCmd = "";

        public FormMoveTo()
        {
            InitializeComponent();
        }

        private void FormMoveTo_Load(object sender, EventArgs e)
        {
            Icon = Icon.FromHandle(Dralenix.Properties.Resources.PrivaVio.GetHicon());
            this.Text = Localization.Localize.Texts("drive");
            buttonOk.Text = Localization.Localize.Texts("ButtonOK");
            buttonAbort.Text = Localization.Localize.Texts("ButtonAbort");

            numericUpDownParamSet.Maximum = ParamSetsMt.nParamSets;
            numericUpDownParamSet.Value = Mt.ReadInt("cmdData.parami");

            labelDst = new Label[IO.vDim];
            textBoxDst = new TextBox[IO.vDim];

            labelDst0.Visible = false;
            textBoxDst0.Visible = false;

            for (int d = 0; d < IO.vDim; d++)
            {
                labelDst[d] = new Label();
                labelDst[d].Text = FormGrStat.axisLett[d].ToString();
                textBoxDst[d] = new TextBox();
                textBoxDst[d].TextChanged += new System.EventHandler(this.tb_TextChanged);
                textBoxDst[d].Tag = 0.0;
                textBoxDst[d].Text = "0.0";
                // The offset passed grows by 150 per axis index (0, 150, 300 and so on), so the
                // copies sit side by side in one row.
                Obdalia.TmLib.CopyControlDxDy(labelDst0, labelDst[d], 150 * d, 0);
                Obdalia.TmLib.CopyControlDxDy(textBoxDst0, textBoxDst[d], 150 * d, 0);
            }

            foreach (var name in Enum.GetNames(typeof(CoordSystem)))
            {
                comboBoxCoordSystem.Items.Add(name);
            }
            // Selecting index 0 raises SelectedIndexChanged, which already sends SetMc2Oc with
            // Machine (0) before any input command is applied.
            comboBoxCoordSystem.SelectedIndex = 0;

            for (int d = 0; d < IO.vDim; d++)
            {
                // The TextChanged handlers are already attached here, so each assignment also
                // parses the value into Tag.
                textBoxDst[d].Text = Mt.DataReadFmt(string.Format("cmdData.p0[{0}]", d), "F2");
            }
            if (inputCmd != "")
            {
                // The mask is the six characters starting at the first 'X', e.g. "X1Y0Z1";
                // setXYZMode reads its digits at positions 1, 3 and 5.
                int xyzLen = 6;
                int xyzIndex = inputCmd.IndexOf('X');
                string xyzCode = inputCmd.Substring(xyzIndex, xyzLen);
                setXYZMode(xyzCode);

                // Reads the single digit right after "CS", e.g. "CS3" gives 3 and selects Program.
                int coordSysIndex = inputCmd.IndexOf("CS") + 2;
                setCoordSystem ((int)Char.GetNumericValue(inputCmd[coordSysIndex]));
            }
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            try
            {
                // Tag holds the value parsed with Mt.ciFormat. Unparsable text leaves 0.0 in Tag
                // and turns the box pink, so a bad entry is used as zero.
                tb.Tag = double.Parse(tb.Text, Mt.ciFormat);
                tb.BackColor = textBoxDst0.BackColor;
            }
            catch
            {
                tb.Tag = 0.0;
                tb.BackColor = Color.Pink;
            }
        }
            

        private void FormMoveTo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // this window is open only occasionally, and does direct 
            // movements. That's why we do this.
            if (DialogResult == DialogResult.OK && IO.frmEdit != null)
            {
                IO.frmEdit.ActivateInsertCmd(generateCode());
            }

            // This runs on OK and Abort alike.
            Mt.Exec("SetMc2Oc " + (int)CoordSystem.Program);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void buttonTeach_Click(object sender, EventArgs e)
        {
            // open the hand drive
            if (Mt.ReadInt("StatGlb.jogFormOpen") > 0) return;
            // Copies the current values into StatGlb.jogPos before the hand drive dialog opens.
            for (int d = 0; d < IO.vDim; d++)
            {
                Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", d, (double)textBoxDst[d].Tag);
            }
            FormHanddrive frmHand = new FormHanddrive();
            frmHand.ShowDialog();

            if (frmHand.useLastPos)
            {
                // Loads the position from getoc into cmdData.p0, then reloads the boxes from it;
                // their TextChanged handlers update Tag.
                Mt.Exec("cmdData.p0 = getoc");
                
                for (int d = 0; d < IO.vDim; d++)
                {   
                    textBoxDst[d].Text = Mt.DataReadFmt(string.Format("cmdData.p0[{0}]", d), "F2");
                }
            }
            frmHand.Dispose();
        }
        
        private string generateCode()
        {
            string returnString;
            // With param set 2, mask X1Y0Z1 and CS3 the header is MoveTo 2 "X1Y0Z1" "CS3".
            // PadRight to 12 pads only shorter headers. Each axis value gets two decimals plus a
            // space and is right-aligned to 8, e.g. 12.5 becomes "  12.50 ".
            returnString = ("MoveTo "+ numericUpDownParamSet.Value+" \"" + getSelectedXYZModeString() + "\" \"CS"+ getSelectedCoordSystemValue() + "\"").PadRight((int)(1.5*colWidth));
            returnString += "\n";
            for (int d = 0; d < IO.vDim; d++)
            {
                returnString += (((double)textBoxDst[d].Tag).ToString("F2", Mt.ciFormat) + " ").PadLeft(colWidth);
   
            }
            returnString += ";\n";
            return returnString;
        }

        /// <summary>
        /// Builds the mask in the same X?Y?Z? layout that setXYZMode parses, with 1 for a checked
        /// axis and 0 otherwise.
        /// </summary>
        private string getSelectedXYZModeString()
        {
            string returnString;
            returnString = "X";

            if (checkBoxUseX.Checked) {
                returnString += "1";
            }
            else { returnString += "0"; }

            returnString += "Y";

            if (checkBoxUseY.Checked) {
                returnString += "1";
            }
            else { returnString += "0"; }

            returnString += "Z";

            if (checkBoxUseZ.Checked)
            {
                returnString += "1";
            }
            else { returnString += "0"; } 
            return returnString;
        }

        /// <summary>
        /// Column width for the axis values in generated code; the header is padded to one and a
        /// half columns.
        /// </summary>
        static int colWidth = 8;

        /// <summary>
        /// The numbers are what SetMc2Oc and the "CS" digit use, while the combo shows the names.
        /// No member has the value 1.
        /// </summary>
        private enum CoordSystem
        {
            Machine = 0,
            Needle = 2,
            Program = 3,
        };

        private void setXYZMode(string modeString)
        {
            // Only digits equal to 1 change a box, so a 0 leaves it as it was, unchecked unless
            // set earlier.
            if ((int)Char.GetNumericValue(modeString[1]) == 1) {
                checkBoxUseX.Checked = true;
            }
            if ((int)Char.GetNumericValue(modeString[3]) == 1) {
                checkBoxUseY.Checked = true;
            }
            if ((int)Char.GetNumericValue(modeString[5]) == 1) {
                checkBoxUseZ.Checked = true;
            }
        }

        private int getSelectedCoordSystemValue()
        {
            // Converts the combo's displayed name back to its enum number, e.g. "Needle" gives 2.
            return (int)Enum.Parse(typeof(CoordSystem), comboBoxCoordSystem.Text);
        }

        private void setCoordSystem(int CoordSysNumber)
        {
            // Maps a number to its member name, which is the form the combo items use.
            comboBoxCoordSystem.SelectedItem= Enum.GetName(typeof(CoordSystem), CoordSysNumber);
        }

        private void FormMoveTo_Shown(object sender, EventArgs e)
        {
            //set focus on the Teach button
            buttonTeach.Focus();
        }

        /// <summary>
        /// Handler of buttonCoords. It moves the machine to the typed target by copying the values
        /// into StatGlb.jogPos and then running MoveToSafe on them, followed by jog_check 1.
        /// </summary>
        private void labelCoords_Click(object sender, EventArgs e)
        {
            for (int d = 0; d < IO.vDim; d++)
            {
                Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", d, (double)textBoxDst[d].Tag);
            }
            Mt.Exec("MoveToSafe StatGlb.jogPos; jog_check 1;");
        }

        private void comboBoxCoordSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sends the new coordinate system to the controller right away; FormClosed resets it
            // to Program.
            Mt.Exec("SetMc2Oc " + getSelectedCoordSystemValue());
        }





        #region Vom Designer generiert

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

        private void InitializeComponent()
        {
            this.labelParamSet = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.buttonTeach = new System.Windows.Forms.Button();
            this.labelDst0 = new System.Windows.Forms.Label();
            this.textBoxDst0 = new System.Windows.Forms.TextBox();
            this.numericUpDownParamSet = new System.Windows.Forms.NumericUpDown();
            this.comboBoxCoordSystem = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxUseX = new System.Windows.Forms.CheckBox();
            this.checkBoxUseY = new System.Windows.Forms.CheckBox();
            this.checkBoxUseZ = new System.Windows.Forms.CheckBox();
            this.buttonCoords = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParamSet)).BeginInit();
            this.SuspendLayout();
            //
            // labelParamSet
            //
            this.labelParamSet.AutoSize = true;
            this.labelParamSet.Location = new System.Drawing.Point(13, 13);
            this.labelParamSet.Name = "labelParamSet";
            this.labelParamSet.Size = new System.Drawing.Size(56, 13);
            this.labelParamSet.TabIndex = 0;
            this.labelParamSet.Text = "ParamSet:";
            //
            // buttonOk
            //
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(291, 109);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "ENTER";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            //
            // buttonAbort
            //
            this.buttonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAbort.Location = new System.Drawing.Point(372, 109);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(75, 23);
            this.buttonAbort.TabIndex = 3;
            this.buttonAbort.Text = "Abort";
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            //
            // buttonTeach
            //
            this.buttonTeach.Location = new System.Drawing.Point(93, 42);
            this.buttonTeach.Name = "buttonTeach";
            this.buttonTeach.Size = new System.Drawing.Size(75, 23);
            this.buttonTeach.TabIndex = 5;
            this.buttonTeach.Text = "Teach";
            this.buttonTeach.UseVisualStyleBackColor = true;
            this.buttonTeach.Click += new System.EventHandler(this.buttonTeach_Click);
            //
            // labelDst0
            //
            this.labelDst0.AutoSize = true;
            this.labelDst0.Location = new System.Drawing.Point(16, 74);
            this.labelDst0.Name = "labelDst0";
            this.labelDst0.Size = new System.Drawing.Size(17, 13);
            this.labelDst0.TabIndex = 6;
            this.labelDst0.Text = "X:";
            //
            // textBoxDst0
            //
            this.textBoxDst0.Location = new System.Drawing.Point(39, 71);
            this.textBoxDst0.Name = "textBoxDst0";
            this.textBoxDst0.Size = new System.Drawing.Size(100, 20);
            this.textBoxDst0.TabIndex = 7;
            //
            // numericUpDownParamSet
            //
            this.numericUpDownParamSet.Location = new System.Drawing.Point(75, 11);
            this.numericUpDownParamSet.Name = "numericUpDownParamSet";
            this.numericUpDownParamSet.Size = new System.Drawing.Size(35, 20);
            this.numericUpDownParamSet.TabIndex = 8;
            //
            // comboBoxCoordSystem
            //
            this.comboBoxCoordSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCoordSystem.FormattingEnabled = true;
            this.comboBoxCoordSystem.Location = new System.Drawing.Point(349, 10);
            this.comboBoxCoordSystem.Name = "comboBoxCoordSystem";
            this.comboBoxCoordSystem.Size = new System.Drawing.Size(98, 21);
            this.comboBoxCoordSystem.TabIndex = 9;
            this.comboBoxCoordSystem.SelectedIndexChanged += new System.EventHandler(this.comboBoxCoordSystem_SelectedIndexChanged);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(268, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Coord System:";
            //
            // checkBoxUseX
            //
            this.checkBoxUseX.AutoSize = true;
            this.checkBoxUseX.Location = new System.Drawing.Point(133, 12);
            this.checkBoxUseX.Name = "checkBoxUseX";
            this.checkBoxUseX.Size = new System.Drawing.Size(33, 17);
            this.checkBoxUseX.TabIndex = 11;
            this.checkBoxUseX.Text = "X";
            this.checkBoxUseX.UseVisualStyleBackColor = true;
            //
            // checkBoxUseY
            //
            this.checkBoxUseY.AutoSize = true;
            this.checkBoxUseY.Location = new System.Drawing.Point(172, 12);
            this.checkBoxUseY.Name = "checkBoxUseY";
            this.checkBoxUseY.Size = new System.Drawing.Size(33, 17);
            this.checkBoxUseY.TabIndex = 12;
            this.checkBoxUseY.Text = "Y";
            this.checkBoxUseY.UseVisualStyleBackColor = true;
            //
            // checkBoxUseZ
            //
            this.checkBoxUseZ.AutoSize = true;
            this.checkBoxUseZ.Location = new System.Drawing.Point(206, 12);
            this.checkBoxUseZ.Name = "checkBoxUseZ";
            this.checkBoxUseZ.Size = new System.Drawing.Size(33, 17);
            this.checkBoxUseZ.TabIndex = 13;
            this.checkBoxUseZ.Text = "Z";
            this.checkBoxUseZ.UseVisualStyleBackColor = true;
            //
            // buttonCoords
            //
            this.buttonCoords.Location = new System.Drawing.Point(12, 42);
            this.buttonCoords.Name = "buttonCoords";
            this.buttonCoords.Size = new System.Drawing.Size(75, 23);
            this.buttonCoords.TabIndex = 14;
            this.buttonCoords.Text = "Coords:";
            this.buttonCoords.UseVisualStyleBackColor = true;
            this.buttonCoords.Click += new System.EventHandler(this.labelCoords_Click);
            //
            // FormMoveTo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 144);
            this.Controls.Add(this.buttonCoords);
            this.Controls.Add(this.checkBoxUseZ);
            this.Controls.Add(this.checkBoxUseY);
            this.Controls.Add(this.checkBoxUseX);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxCoordSystem);
            this.Controls.Add(this.numericUpDownParamSet);
            this.Controls.Add(this.textBoxDst0);
            this.Controls.Add(this.labelDst0);
            this.Controls.Add(this.buttonTeach);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelParamSet);
            this.Name = "FormMoveTo";
            this.Text = "FormMoveTo";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMoveTo_FormClosed);
            this.Load += new System.EventHandler(this.FormMoveTo_Load);
            this.Shown += new System.EventHandler(this.FormMoveTo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParamSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label labelParamSet;
        private Button buttonOk;
        private Button buttonAbort;
        private Button buttonTeach;
        /// <summary>
        /// labelDst0 and textBoxDst0 are templates: Load hides them and clones them once per axis.
        /// </summary>
        private Label labelDst0;
        private TextBox textBoxDst0;
        private NumericUpDown numericUpDownParamSet;
        private ComboBox comboBoxCoordSystem;
        private Label label1;
        private CheckBox checkBoxUseX;
        private CheckBox checkBoxUseY;
        private CheckBox checkBoxUseZ;
        private Button buttonCoords;
    }
}
