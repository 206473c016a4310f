using System;
using System.IO;
using System.Windows.Forms;
using Localization;
using MtConfigDN;

namespace Dralenix
{
    /// <summary>
    /// Program editor: the loaded .t file as text, and the dialogs that write its statements. A
    /// dialog asks DeactivateReadCmdLinkedMain for the statement at the caret and hands its code
    /// back through ActivateInsertCmd.
    /// </summary>
    public class FormEdit : Form
    {
        private FormGrStat frm;
        private int mtagI;
        private Commands commands;

        /// <summary>
        /// 0 new statement before the one at the caret, 1 edit it, 2 new statement after it.
        /// </summary>
        private int editMode = 2;

        /// <summary>
        /// The file the shown text was loaded from; the main window may load another meanwhile.
        /// </summary>
        private string filePath;

        public bool modified = false;

        private System.ComponentModel.IContainer components = null;
        private TextBox textBoxCode;
        private Button buttonSave;
        private Button buttonArc;
        private Button buttonMoveTo;
        private Button buttonCoordSys;
        private Button buttonEdit;
        private Button buttonMoveToSettings;
        private Button buttonDeviceIo;
        private Button buttonAbout;
        private RadioButton rbNewBefore;
        private RadioButton rbEditCmd;
        private RadioButton rbNewAfter;

        public FormEdit(FormGrStat frm, int mtagI)
        {
            InitializeComponent();
            this.frm = frm;
            this.mtagI = mtagI;
            IO.frmEdit = this;
        }

        private void FormEdit_Load(object sender, EventArgs e)
        {
            Icon = System.Drawing.Icon.FromHandle(Dralenix.Properties.Resources.PrivaVio.GetHicon());
            Text = Localize.Texts("editor");
            buttonSave.Text = Localize.Texts("save");
            buttonArc.Text = Localize.Texts("arc");
            buttonMoveTo.Text = Localize.Texts("drive");
            buttonCoordSys.Text = Localize.Texts("RefOffsetTitle");
            buttonEdit.Text = Localize.Texts("edit");
            buttonMoveToSettings.Text = Localize.Texts("moveToSettings");
            buttonDeviceIo.Text = Localize.Texts("DeviceIo");
            buttonAbout.Text = Localize.Texts("about");
            rbNewBefore.Text = Localize.Texts("newBefore");
            rbEditCmd.Text = Localize.Texts("editCmd");
            rbNewAfter.Text = Localize.Texts("newAfter");

            filePath = IO.loadedPath;
            if (IO.loadedPath != null && File.Exists(IO.loadedPath))
            {
                textBoxCode.Text = File.ReadAllText(IO.loadedPath);
                Text += " - " + Path.GetFileName(IO.loadedPath);
            }
            modified = false;
        }

        /// <summary>
        /// Disables the editor, selects the statement at the caret for the chosen mode and hands it
        /// to the engine as cmdData; returns the mode.
        /// </summary>
        public int DeactivateReadCmdLinkedMain()
        {
            textBoxCode.Enabled = false;
            // Commands may append a line end; that alone is no unsaved change.
            bool wasModified = modified;
            commands = new Commands(textBoxCode);
            modified = wasModified;
            commands.SelectCommandByTextSelection(textBoxCode, editMode);
            Mt.Exec("cmdData.read \"" + MtascX.InsBsqDupBs(commands.GetCmdLinked(editMode).Trim()) + "\"");
            return editMode;
        }

        /// <summary>
        /// Puts the code at the selection of DeactivateReadCmdLinkedMain (empty code changes
        /// nothing) and enables the editor again.
        /// </summary>
        public void ActivateInsertCmd(string code)
        {
            if (code != "")
            {
                // The span comes from Commands, not from the TextBox, whose selection Mono does not
                // keep reliably after a multi-line insert.
                int start = commands.selectedStart;
                code = code.Replace("\n", Environment.NewLine);
                textBoxCode.Text = textBoxCode.Text.Remove(start, commands.selectedLength).Insert(start, code);
                textBoxCode.Select(start + code.Length, 0);
                textBoxCode.ScrollToCaret();
            }
            textBoxCode.Enabled = true;
            textBoxCode.Focus();
        }

        public void SaveFile()
        {
            if (filePath == null)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Disoft Files (*.t)|*.t";
                dlg.InitialDirectory = Program.PROJECT_BASE_PATH;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                File.WriteAllText(dlg.FileName, textBoxCode.Text);
                IO.LoadDisoftFile(dlg.FileName);
                filePath = dlg.FileName;
            }
            else
            {
                File.WriteAllText(filePath, textBoxCode.Text);
            }
            modified = false;
            Mt.Exec("CtrlGlb.redraw = 1");
        }

        /// <summary>
        /// Asks whether to save the changes; Yes saves.
        /// </summary>
        public DialogResult AskSave()
        {
            DialogResult d = MessageBox.Show(Localize.Texts("SaveChanges"), Text, MessageBoxButtons.YesNoCancel);
            if (d == DialogResult.Yes)
                SaveFile();
            return d;
        }

        private void textBoxCode_TextChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        private void rbMode_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNewBefore.Checked) editMode = 0;
            else if (rbEditCmd.Checked) editMode = 1;
            else editMode = 2;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void buttonArc_Click(object sender, EventArgs e)
        {
            using (FormArc f = new FormArc())
                f.ShowDialog();
        }

        private void buttonMoveTo_Click(object sender, EventArgs e)
        {
            // FormMoveTo reads cmdData but leaves reading the statement to the editor, and hands
            // its code back only on OK.
            using (FormMoveTo f = new FormMoveTo())
            {
                if (DeactivateReadCmdLinkedMain() == 1 && commands.GetCmdLinked(1).Trim().StartsWith("MoveTo"))
                    f.inputCmd = commands.GetCmdLinked(1).Trim();
                if (f.ShowDialog() != DialogResult.OK)
                    ActivateInsertCmd("");
            }
        }

        private void buttonCoordSys_Click(object sender, EventArgs e)
        {
            using (FormRefOffset f = new FormRefOffset())
                f.ShowDialog();
        }

        /// <summary>
        /// Edits the statement at the caret in the dialog that its first word names.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            rbEditCmd.Checked = true;
            bool wasModified = modified;
            Commands cmds = new Commands(textBoxCode);
            modified = wasModified;
            cmds.SelectCommandByTextSelection(textBoxCode, 1);
            string word = cmds.GetCmdLinked(1).Trim().Split(' ', '\t', '\r', '\n')[0];
            if (word == "Arc")
                buttonArc_Click(sender, e);
            else if (word == "MoveTo")
                buttonMoveTo_Click(sender, e);
            else if (word == "SetCoordSys")
                buttonCoordSys_Click(sender, e);
        }

        private void buttonMoveToSettings_Click(object sender, EventArgs e)
        {
            using (FormMoveToSettings f = new FormMoveToSettings())
                f.ShowDialog();
        }

        private void buttonDeviceIo_Click(object sender, EventArgs e)
        {
            (new FormDeviceIo()).Show();
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            using (FormAbout f = new FormAbout())
                f.ShowDialog();
        }

        private void FormEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (modified && AskSave() == DialogResult.Cancel)
                e.Cancel = true;
        }

        private void FormEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            IO.frmEdit = null;
        }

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
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonArc = new System.Windows.Forms.Button();
            this.buttonMoveTo = new System.Windows.Forms.Button();
            this.buttonCoordSys = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonMoveToSettings = new System.Windows.Forms.Button();
            this.buttonDeviceIo = new System.Windows.Forms.Button();
            this.buttonAbout = new System.Windows.Forms.Button();
            this.rbNewBefore = new System.Windows.Forms.RadioButton();
            this.rbEditCmd = new System.Windows.Forms.RadioButton();
            this.rbNewAfter = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // textBoxCode
            // 
            this.textBoxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCode.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCode.HideSelection = false;
            this.textBoxCode.Location = new System.Drawing.Point(0, 66);
            this.textBoxCode.Multiline = true;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxCode.Size = new System.Drawing.Size(684, 395);
            this.textBoxCode.TabIndex = 0;
            this.textBoxCode.WordWrap = false;
            this.textBoxCode.TextChanged += new System.EventHandler(this.textBoxCode_TextChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(4, 6);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonArc
            // 
            this.buttonArc.Location = new System.Drawing.Point(88, 6);
            this.buttonArc.Name = "buttonArc";
            this.buttonArc.Size = new System.Drawing.Size(80, 23);
            this.buttonArc.TabIndex = 2;
            this.buttonArc.Text = "Arc";
            this.buttonArc.Click += new System.EventHandler(this.buttonArc_Click);
            // 
            // buttonMoveTo
            // 
            this.buttonMoveTo.Location = new System.Drawing.Point(172, 6);
            this.buttonMoveTo.Name = "buttonMoveTo";
            this.buttonMoveTo.Size = new System.Drawing.Size(80, 23);
            this.buttonMoveTo.TabIndex = 3;
            this.buttonMoveTo.Text = "MoveTo";
            this.buttonMoveTo.Click += new System.EventHandler(this.buttonMoveTo_Click);
            // 
            // buttonCoordSys
            // 
            this.buttonCoordSys.Location = new System.Drawing.Point(256, 6);
            this.buttonCoordSys.Name = "buttonCoordSys";
            this.buttonCoordSys.Size = new System.Drawing.Size(120, 23);
            this.buttonCoordSys.TabIndex = 4;
            this.buttonCoordSys.Text = "Coordinate system";
            this.buttonCoordSys.Click += new System.EventHandler(this.buttonCoordSys_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(380, 6);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(80, 23);
            this.buttonEdit.TabIndex = 5;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonMoveToSettings
            // 
            this.buttonMoveToSettings.Location = new System.Drawing.Point(464, 6);
            this.buttonMoveToSettings.Name = "buttonMoveToSettings";
            this.buttonMoveToSettings.Size = new System.Drawing.Size(100, 23);
            this.buttonMoveToSettings.TabIndex = 6;
            this.buttonMoveToSettings.Text = "MoveTo settings";
            this.buttonMoveToSettings.Click += new System.EventHandler(this.buttonMoveToSettings_Click);
            // 
            // buttonDeviceIo
            // 
            this.buttonDeviceIo.Location = new System.Drawing.Point(568, 6);
            this.buttonDeviceIo.Name = "buttonDeviceIo";
            this.buttonDeviceIo.Size = new System.Drawing.Size(56, 23);
            this.buttonDeviceIo.TabIndex = 7;
            this.buttonDeviceIo.Text = "IO";
            this.buttonDeviceIo.Click += new System.EventHandler(this.buttonDeviceIo_Click);
            // 
            // buttonAbout
            // 
            this.buttonAbout.Location = new System.Drawing.Point(628, 6);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(52, 23);
            this.buttonAbout.TabIndex = 8;
            this.buttonAbout.Text = "About";
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // rbNewBefore
            // 
            this.rbNewBefore.AutoSize = true;
            this.rbNewBefore.Location = new System.Drawing.Point(6, 38);
            this.rbNewBefore.Name = "rbNewBefore";
            this.rbNewBefore.Size = new System.Drawing.Size(80, 17);
            this.rbNewBefore.TabIndex = 9;
            this.rbNewBefore.Text = "New before";
            this.rbNewBefore.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
            // 
            // rbEditCmd
            // 
            this.rbEditCmd.AutoSize = true;
            this.rbEditCmd.Location = new System.Drawing.Point(160, 38);
            this.rbEditCmd.Name = "rbEditCmd";
            this.rbEditCmd.Size = new System.Drawing.Size(80, 17);
            this.rbEditCmd.TabIndex = 10;
            this.rbEditCmd.Text = "Edit";
            this.rbEditCmd.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
            // 
            // rbNewAfter
            // 
            this.rbNewAfter.AutoSize = true;
            this.rbNewAfter.Checked = true;
            this.rbNewAfter.Location = new System.Drawing.Point(314, 38);
            this.rbNewAfter.Name = "rbNewAfter";
            this.rbNewAfter.Size = new System.Drawing.Size(80, 17);
            this.rbNewAfter.TabIndex = 11;
            this.rbNewAfter.TabStop = true;
            this.rbNewAfter.Text = "New after";
            this.rbNewAfter.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
            // 
            // FormEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.rbNewAfter);
            this.Controls.Add(this.rbEditCmd);
            this.Controls.Add(this.rbNewBefore);
            this.Controls.Add(this.buttonAbout);
            this.Controls.Add(this.buttonDeviceIo);
            this.Controls.Add(this.buttonMoveToSettings);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonCoordSys);
            this.Controls.Add(this.buttonMoveTo);
            this.Controls.Add(this.buttonArc);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxCode);
            this.Name = "FormEdit";
            this.Text = "FormEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEdit_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEdit_FormClosed);
            this.Load += new System.EventHandler(this.FormEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
