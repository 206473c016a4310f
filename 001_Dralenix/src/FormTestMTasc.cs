/*
 * Small command window. A line-feed key in the text box takes the selected text, or the whole
 * current line when nothing is selected, and hands it to Mt.Exec from a timer tick rather than
 * from the key handler. At most two commands can be pending, one per timer, and labelCallLevel
 * shows how many are outstanding. The form implements iPreLoad and iShutdown by forwarding to
 * Mt.Init and Mt.Close.
 */
namespace Dralenix {
    using System;
    using Obdalia;
    using System.Windows.Forms;
    using Localization;

    public class FormTestMTasc : Form, iPreLoad, iShutdown {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxScripting;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelCallLevel;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        /// <summary>
        /// Number of pending commands, from 0 to 2. It rises on input and falls after a timer has
        /// run its command.
        /// </summary>
        private int runCnt=0;
        private string cmdText;

        public FormTestMTasc() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.textBoxScripting = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelCallLevel = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // textBoxScripting
            // 
            this.textBoxScripting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxScripting.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxScripting.Location = new System.Drawing.Point(0, 0);
            this.textBoxScripting.Multiline = true;
            this.textBoxScripting.Name = "textBoxScripting";
            this.textBoxScripting.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxScripting.Size = new System.Drawing.Size(484, 302);
            this.textBoxScripting.TabIndex = 0;
            this.textBoxScripting.WordWrap = false;
            this.textBoxScripting.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxScripting_KeyPress);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelCallLevel
            // 
            this.labelCallLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCallLevel.AutoSize = true;
            this.labelCallLevel.Location = new System.Drawing.Point(-3, 305);
            this.labelCallLevel.Name = "labelCallLevel";
            this.labelCallLevel.Size = new System.Drawing.Size(13, 13);
            this.labelCallLevel.TabIndex = 1;
            this.labelCallLevel.Text = "0";
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // FormTestMTasc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 318);
            this.Controls.Add(this.labelCallLevel);
            this.Controls.Add(this.textBoxScripting);
            this.KeyPreview = true;
            this.Name = "FormTestMTasc";
            this.Text = "MTasc Test";
            this.Load += new System.EventHandler(this.FormTestMTasc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion

        private void textBoxScripting_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Only the line-feed character (Ctrl+Enter) starts a command. Plain Enter just breaks
            // the line.
            if (e.KeyChar=='\n') {                
                if (((TextBox)sender).SelectionLength > 0) {
                    cmdText = ((TextBox)sender).SelectedText;
                } else {
                    int charIndex = ((TextBox)sender).GetFirstCharIndexOfCurrentLine();
                    int lineNumber = ((TextBox)sender).GetLineFromCharIndex(charIndex);
                    // The line index comes from the caret's line start, so the whole line is sent
                    // whatever column the caret is in.
                    cmdText = ((TextBox)sender).Lines[lineNumber];
                }
                // A third command while two are pending is dropped. e.Handled is still set, so the
                // character never reaches the text.
                if (runCnt < 2) {
                    runCnt++;
                    labelCallLevel.Text = runCnt.ToString();
                    if (runCnt == 1) {
                        // The command text travels in the timer's Tag, and the timer's default 100
                        // ms interval delays execution past the key event.
                        timer1.Tag = cmdText;
                        timer1.Enabled = true;
                    } else if (runCnt == 2) {
                        timer2.Tag = cmdText;
                        timer2.Enabled = true;
                    }
                }
                e.Handled = true;
            }
        }

        public bool Init() {
            return Mt.Init();
        }

        public void Shutdown() {
            Mt.Close();
        }

        private void timer1_Tick(object sender, System.EventArgs e) {
            timer1.Enabled = false;
            // The timer disabled itself just before this call, so each queued command runs only
            // once.
            Mt.Exec((string)timer1.Tag);
            runCnt--;
            labelCallLevel.Text = runCnt.ToString();
        }

        private void timer2_Tick(object sender, System.EventArgs e) {
            timer2.Enabled = false;
            Mt.Exec((string)timer2.Tag);
            runCnt--;
            labelCallLevel.Text = runCnt.ToString();
        }

        private void timer3_Tick(object sender, System.EventArgs e) {
            timer3.Enabled = false;
        }

        private void FormTestMTasc_Load(object sender, System.EventArgs e) {
            Text = Localize.Texts("singlecommands");
        }
    }
}
