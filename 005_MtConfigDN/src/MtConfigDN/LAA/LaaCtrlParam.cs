using System;
using System.Drawing;
using System.Windows.Forms;

namespace MtConfigDN.LAA
{
    /// <summary>
    /// Shows the ControlOsci trace of axis 0, refreshed by a timer.
    /// </summary>
    public class LaaCtrlParam : TrvPanelForm
    {
        private System.ComponentModel.IContainer components = null;
        private ControlOsci osci;

        private Label label1;
        private PictureBox pboxTrace;
        private Timer tmrTrace;

        public LaaCtrlParam()
        {
            InitializeComponent();
            osci = new ControlOsci(pboxTrace);
            osci.SetAxis(0);
            tmrTrace.Enabled = true;
        }

        private void tmrTrace_Tick(object sender, EventArgs e)
        {
            osci.handler(0);
        }

        private void pboxTrace_Paint(object sender, PaintEventArgs e)
        {
            osci.paint(e.Graphics);
        }

        private void LaaCtrlParam_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmrTrace.Enabled = false;
            osci.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.pboxTrace = new PictureBox();
            this.tmrTrace = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pboxTrace)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(78, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Control Param";
            // 
            // pboxTrace
            // 
            this.pboxTrace.BackColor = Color.White;
            this.pboxTrace.Location = new Point(20, 80);
            this.pboxTrace.Name = "pboxTrace";
            this.pboxTrace.Size = new Size(456, 200);
            this.pboxTrace.TabIndex = 4;
            this.pboxTrace.TabStop = false;
            this.pboxTrace.Paint += new PaintEventHandler(this.pboxTrace_Paint);
            // 
            // tmrTrace
            // 
            this.tmrTrace.Interval = 50;
            this.tmrTrace.Tick += new EventHandler(this.tmrTrace_Tick);
            // 
            // LaaCtrlParam
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(496, 616);
            this.Controls.Add(this.pboxTrace);
            this.Controls.Add(this.label1);
            this.Name = "LaaCtrlParam";
            this.Text = "LaaCtrlParam";
            this.FormClosed += new FormClosedEventHandler(this.LaaCtrlParam_FormClosed);
            this.Controls.SetChildIndex(this.buttonClose, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pboxTrace, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pboxTrace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
