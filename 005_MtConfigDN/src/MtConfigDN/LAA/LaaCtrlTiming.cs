/*
 * Builds a panel form for three control timing values: PIDFrq, BackgrFrq and BackgrWait. On Load
 * it reads each value through MtascX.SmcDataRead into its text box. saveXml asks for confirmation,
 * parses the three values, checks BackgrFrq against PIDFrq, and then writes each value with an
 * SmcExec command. saveMtasc always throws, so these values can only be saved through the XML
 * path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MtConfigDN.LAA
{
    public class LaaCtrlTiming : TrvPanelForm
    {
        private System.ComponentModel.IContainer components = null;

        private Label label2;
        private Label label1;
        private TextBox txtPidFrq;
        private TextBox txtBackgrFrq;
        private Label label3;
        private TextBox txtBackgrWait;
        private Label label4;

        public LaaCtrlTiming()
        {
            InitializeComponent();
        }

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
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtPidFrq = new TextBox();
            this.txtBackgrFrq = new TextBox();
            this.label3 = new Label();
            this.txtBackgrWait = new TextBox();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.FlatAppearance.BorderColor = Color.White;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(79, 95);
            this.label2.Name = "label2";
            this.label2.Size = new Size(202, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "Position Control Frequency (PIDFrq)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(78, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Control Timing";
            // 
            // txtPidFrq
            // 
            this.txtPidFrq.Location = new Point(320, 94);
            this.txtPidFrq.Name = "txtPidFrq";
            this.txtPidFrq.Size = new Size(103, 20);
            this.txtPidFrq.TabIndex = 4;
            this.txtPidFrq.TextAlign = HorizontalAlignment.Right;
            // 
            // txtBackgrFrq
            // 
            this.txtBackgrFrq.Location = new Point(320, 133);
            this.txtBackgrFrq.Name = "txtBackgrFrq";
            this.txtBackgrFrq.Size = new Size(103, 20);
            this.txtBackgrFrq.TabIndex = 4;
            this.txtBackgrFrq.TextAlign = HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(79, 134);
            this.label3.Name = "label3";
            this.label3.Size = new Size(221, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Fast Processing Frequency (BackgrFrq)";
            // 
            // txtBackgrWait
            // 
            this.txtBackgrWait.Location = new Point(320, 159);
            this.txtBackgrWait.Name = "txtBackgrWait";
            this.txtBackgrWait.Size = new Size(103, 20);
            this.txtBackgrWait.TabIndex = 4;
            this.txtBackgrWait.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(79, 160);
            this.label4.Name = "label4";
            this.label4.Size = new Size(175, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Processing Delay (BackgrWait)";
            // 
            // LaaCtrlTiming
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(496, 616);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBackgrWait);
            this.Controls.Add(this.txtBackgrFrq);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPidFrq);
            this.Name = "LaaCtrlTiming";
            this.Text = "LaaCtrlTiming";
            this.Load += new EventHandler(this.LaaCtrlTiming_Load);
            this.Controls.SetChildIndex(this.buttonClose, 0);
            this.Controls.SetChildIndex(this.txtPidFrq, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtBackgrFrq, 0);
            this.Controls.SetChildIndex(this.txtBackgrWait, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void LaaCtrlTiming_Load(object sender, EventArgs e)
        {
            txtPidFrq.Text = MtascX.SmcDataRead("MtApp.xml.MtDrv.laa.v0.PIDFrq._Xml2Mt").ToString();
            txtBackgrFrq.Text = MtascX.SmcDataRead("MtApp.xml.MtDrv.laa.v0.backgrFrq._Xml2Mt").ToString();
            txtBackgrWait.Text = MtascX.SmcDataRead("MtApp.xml.MtDrv.laa.v0.backgrWait._Xml2Mt").ToString();
        }
        public override void saveMtasc()
        {
            throw new Exception("Saving in MTASC only is not possible");
        }
        public override void saveXml()
        {
            // Answering No returns before any parsing or writing happens.
            DialogResult d = MessageBox.Show(
                string.Format("Saving these values requires restart of {0}\n" + @"Pleasae confirm!", Form1.MainAppName), "Warning", MessageBoxButtons.YesNo);
            if (d == DialogResult.No) return;

            uint pid = 0, backgr = 0, backgrw = 0; // PIDFrq, backgrF... , backgrWait... -> InConfigFile

            try
            {
                // uint.Parse rejects empty, negative or non-numeric text. If any of the three
                // fails, nothing is written.
                pid = uint.Parse(txtPidFrq.Text);
                backgr = uint.Parse(txtBackgrFrq.Text);
                backgrw = uint.Parse(txtBackgrWait.Text);
            }
            catch
            {
                throw new Exception("Format Error");
            }

            // A BackgrFrq of 0 skips both checks. Otherwise it must be at least 2*PIDFrq and at
            // most 200000; for example, PIDFrq 10000 allows 20000 to 200000.
            if (backgr != 0)
            {
                if( backgr > 200000 ) throw new Exception("BackgrFrq must be < 200000");
                if( backgr < 2 * pid ) throw new Exception("BackgrFrq must be 0 or >= 2*PIDFrq");
            }

            try
            {
                // The commands run one after another, so a failure on a later one leaves the
                // earlier values already written.
                MtascX.SmcExec("MtApp.xml.MtDrv.laa.v0.PIDFrq._Mt2Xml " + pid.ToString());
                MtascX.SmcExec("MtApp.xml.MtDrv.laa.v0.BackgrFrq._Mt2Xml " + backgr.ToString());
                MtascX.SmcExec("MtApp.xml.MtDrv.laa.v0.BackgrWait._Mt2Xml " + backgrw.ToString());
            }
            catch
            {
                throw new Exception("Error Saving PidFrq, BackgrFrq, BackgrWait");
            }
        }
    }
}
