using System;
using System.Drawing;
using System.Windows.Forms;

namespace MtConfigDN
{
    /// <summary>
    /// Main window: the tree of configuration pages, the panel that shows the chosen page, the
    /// leave options handed to every page and the controller message box.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>Name of the main program, which reads this configuration at its start.</summary>
        public static string MainAppName = "Dralenix";

        private System.ComponentModel.IContainer components = null;
        private TrvPanelForm page = null;

        private TreeView treeView1;
        private Panel panel1;
        private Panel panelBottom;
        private RadioButton rbDiscard;
        private RadioButton rbSaveMtasc;
        private RadioButton rbSaveXml;
        private TextBox txtMessage;

        public Form1()
        {
            InitializeComponent();
            treeView1.ExpandAll();
            MtascX.txtMessage = txtMessage;
        }

        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (page == null || page.IsDisposed)
                return;
            page.Close();
            // A page whose FormClosing refuses stays open, and so does its node.
            if (!page.IsDisposed)
                e.Cancel = true;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            page = TrvPanelForm.NewTrvPanelForm(e.Node, panel1, new RadioButton[] { rbDiscard, rbSaveMtasc, rbSaveXml });
            TrvPanelForm.lastNode = page != null ? e.Node : null;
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
            TreeNode treeNode1 = new TreeNode("Machine Limits");
            TreeNode treeNode2 = new TreeNode("Setup");
            TreeNode treeNode3 = new TreeNode("Vmax");
            TreeNode treeNode4 = new TreeNode("FAG", new TreeNode[] { treeNode1, treeNode2, treeNode3 });
            TreeNode treeNode5 = new TreeNode("Axes");
            TreeNode treeNode6 = new TreeNode("Control Timing");
            TreeNode treeNode7 = new TreeNode("Control Param");
            TreeNode treeNode8 = new TreeNode("LAA", new TreeNode[] { treeNode5, treeNode6, treeNode7 });
            TreeNode treeNode9 = new TreeNode("Inputs");
            TreeNode treeNode10 = new TreeNode("Hardware", new TreeNode[] { treeNode9 });
            this.treeView1 = new TreeView();
            this.panel1 = new Panel();
            this.panelBottom = new Panel();
            this.rbDiscard = new RadioButton();
            this.rbSaveMtasc = new RadioButton();
            this.rbSaveXml = new RadioButton();
            this.txtMessage = new TextBox();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "AxDef_LaaMap_McLim";
            treeNode2.Name = "FagSetup";
            treeNode3.Name = "VMax";
            treeNode4.Name = "Fag";
            treeNode5.Name = "LaaAxes";
            treeNode6.Name = "LaaCtrlTiming";
            treeNode7.Name = "LaaCtrlParam";
            treeNode8.Name = "Laa";
            treeNode9.Name = "Hw_Inputs";
            treeNode10.Name = "Hw";
            this.treeView1.Nodes.AddRange(new TreeNode[] { treeNode4, treeNode8, treeNode10 });
            this.treeView1.Size = new Size(200, 616);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeSelect += new TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(520, 616);
            this.panel1.TabIndex = 1;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.txtMessage);
            this.panelBottom.Controls.Add(this.rbSaveXml);
            this.panelBottom.Controls.Add(this.rbSaveMtasc);
            this.panelBottom.Controls.Add(this.rbDiscard);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 616);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(720, 110);
            this.panelBottom.TabIndex = 2;
            // 
            // rbDiscard
            // 
            this.rbDiscard.AutoSize = true;
            this.rbDiscard.Location = new Point(8, 8);
            this.rbDiscard.Name = "rbDiscard";
            this.rbDiscard.Size = new Size(130, 17);
            this.rbDiscard.TabIndex = 0;
            this.rbDiscard.Text = "Discard changes";
            // 
            // rbSaveMtasc
            // 
            this.rbSaveMtasc.AutoSize = true;
            this.rbSaveMtasc.Location = new Point(8, 31);
            this.rbSaveMtasc.Name = "rbSaveMtasc";
            this.rbSaveMtasc.Size = new Size(130, 17);
            this.rbSaveMtasc.TabIndex = 1;
            this.rbSaveMtasc.Text = "Save to controller";
            // 
            // rbSaveXml
            // 
            this.rbSaveXml.AutoSize = true;
            this.rbSaveXml.Location = new Point(8, 54);
            this.rbSaveXml.Name = "rbSaveXml";
            this.rbSaveXml.Size = new Size(130, 17);
            this.rbSaveXml.TabIndex = 2;
            this.rbSaveXml.Text = "Save to file";
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtMessage.Location = new Point(200, 4);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = ScrollBars.Vertical;
            this.txtMessage.Size = new Size(496, 102);
            this.txtMessage.TabIndex = 3;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(720, 726);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.panelBottom);
            this.Name = "Form1";
            this.Text = "MtConfigDN";
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
