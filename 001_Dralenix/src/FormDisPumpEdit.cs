using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace Dralenix
{
    /// <summary>
    /// Edits one cartridge of the pump dialog. OK writes it to CartrList in the engine and saves
    /// the list; Cancel writes nothing.
    /// </summary>
    public class FormDisPumpEdit : Form
    {
        /// <summary>
        /// Set before the form loads; OK updates it with the new values.
        /// </summary>
        public Cartridge Cartridge;

        private System.ComponentModel.IContainer components = null;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelMinFill;
        private TextBox textBoxMinFill;
        private Label labelMaxFill;
        private TextBox textBoxMaxFill;
        private Label labelBestBefore;
        private TextBox textBoxBestBefore;
        private Button buttonOk;
        private Button buttonCancel;

        public FormDisPumpEdit()
        {
            InitializeComponent();
        }

        private void FormDisPumpEdit_Load(object sender, EventArgs e)
        {
            Icon = Icon.FromHandle(Dralenix.Properties.Resources.PrivaVio.GetHicon());
            Text = Localize.Texts("edit");
            labelName.Text = Localize.Texts("CartridgeType");
            labelMinFill.Text = Localize.Texts("MinVol");
            labelMaxFill.Text = Localize.Texts("MaxVol");
            labelBestBefore.Text = Localize.Texts("BestBefore");
            buttonOk.Text = Localize.Texts("ButtonOK");
            buttonCancel.Text = Localize.Texts("ButtonAbort");

            textBoxName.Text = Cartridge.Name;
            textBoxBestBefore.Text = Cartridge.BestBefore;
            // Handlers first, so setting the fills also parses them into Tag.
            textBoxMinFill.TextChanged += new EventHandler(tb_TextChanged);
            textBoxMaxFill.TextChanged += new EventHandler(tb_TextChanged);
            textBoxMinFill.Text = Cartridge.MinFill;
            textBoxMaxFill.Text = Cartridge.MaxFill;
        }

        /// <summary>
        /// Text that does not parse counts as 0.0 and turns the box pink.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            try
            {
                tb.Tag = double.Parse(tb.Text, Mt.ciFormat);
                tb.BackColor = SystemColors.Window;
            }
            catch
            {
                tb.Tag = 0.0;
                tb.BackColor = Color.Pink;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Quotes are removed so the text cannot end the quoted string early.
            string name = textBoxName.Text.Replace("\"", "");
            string bestBefore = textBoxBestBefore.Text.Replace("\"", "");
            Mt.ExecFmt("CartrList[{0}].name = &(\"{1}\")", Cartridge.index, name);
            Mt.ExecFmt("CartrList[{0}].minFill = {1}", Cartridge.index, (double)textBoxMinFill.Tag);
            Mt.ExecFmt("CartrList[{0}].maxFill = {1}", Cartridge.index, (double)textBoxMaxFill.Tag);
            Mt.ExecFmt("CartrList[{0}].bestBefore = &(\"{1}\")", Cartridge.index, bestBefore);
            Mt.Exec("MtApp.xml.Privavio.CartrList._Mt2Xml CartrList;");
            Mt.Exec("MtApp.xml._Save");

            Cartridge.Name = name;
            Cartridge.MinFill = ((double)textBoxMinFill.Tag).ToString("F1", Mt.ciFormat);
            Cartridge.MaxFill = ((double)textBoxMaxFill.Tag).ToString("F1", Mt.ciFormat);
            Cartridge.BestBefore = bestBefore;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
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
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelMinFill = new System.Windows.Forms.Label();
            this.textBoxMinFill = new System.Windows.Forms.TextBox();
            this.labelMaxFill = new System.Windows.Forms.Label();
            this.textBoxMaxFill = new System.Windows.Forms.TextBox();
            this.labelBestBefore = new System.Windows.Forms.Label();
            this.textBoxBestBefore = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(120, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(160, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // labelMinFill
            // 
            this.labelMinFill.AutoSize = true;
            this.labelMinFill.Location = new System.Drawing.Point(12, 41);
            this.labelMinFill.Name = "labelMinFill";
            this.labelMinFill.Size = new System.Drawing.Size(40, 13);
            this.labelMinFill.TabIndex = 2;
            this.labelMinFill.Text = "Min fill";
            // 
            // textBoxMinFill
            // 
            this.textBoxMinFill.Location = new System.Drawing.Point(120, 38);
            this.textBoxMinFill.Name = "textBoxMinFill";
            this.textBoxMinFill.Size = new System.Drawing.Size(160, 20);
            this.textBoxMinFill.TabIndex = 3;
            this.textBoxMinFill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelMaxFill
            // 
            this.labelMaxFill.AutoSize = true;
            this.labelMaxFill.Location = new System.Drawing.Point(12, 67);
            this.labelMaxFill.Name = "labelMaxFill";
            this.labelMaxFill.Size = new System.Drawing.Size(43, 13);
            this.labelMaxFill.TabIndex = 4;
            this.labelMaxFill.Text = "Max fill";
            // 
            // textBoxMaxFill
            // 
            this.textBoxMaxFill.Location = new System.Drawing.Point(120, 64);
            this.textBoxMaxFill.Name = "textBoxMaxFill";
            this.textBoxMaxFill.Size = new System.Drawing.Size(160, 20);
            this.textBoxMaxFill.TabIndex = 5;
            this.textBoxMaxFill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelBestBefore
            // 
            this.labelBestBefore.AutoSize = true;
            this.labelBestBefore.Location = new System.Drawing.Point(12, 93);
            this.labelBestBefore.Name = "labelBestBefore";
            this.labelBestBefore.Size = new System.Drawing.Size(62, 13);
            this.labelBestBefore.TabIndex = 6;
            this.labelBestBefore.Text = "Best before";
            // 
            // textBoxBestBefore
            // 
            this.textBoxBestBefore.Location = new System.Drawing.Point(120, 90);
            this.textBoxBestBefore.Name = "textBoxBestBefore";
            this.textBoxBestBefore.Size = new System.Drawing.Size(160, 20);
            this.textBoxBestBefore.TabIndex = 7;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(124, 124);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 8;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(205, 124);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormDisPumpEdit
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(292, 159);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxBestBefore);
            this.Controls.Add(this.labelBestBefore);
            this.Controls.Add(this.textBoxMaxFill);
            this.Controls.Add(this.labelMaxFill);
            this.Controls.Add(this.textBoxMinFill);
            this.Controls.Add(this.labelMinFill);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDisPumpEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormDisPumpEdit";
            this.Load += new System.EventHandler(this.FormDisPumpEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
