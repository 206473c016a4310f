using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;
using Obdalia;

namespace Dralenix
{
	/// <summary>
	/// Summary description for FormArc.
	/// </summary>
	public class FormArc : System.Windows.Forms.Form
	{
		/// <summary>
		/// Width of one coordinate column in the generated command; the first column of each row is
		/// colWidth*3/2 = 12 characters wide.
		/// </summary>
		private static int colWidth = 8;

		private enum ReadMode { Start, End, Middle, StartFromEnd, EndFromStart, All }



		private bool okay = false;
		
		private string code = "";
		
		
		
		private int editMode;	// 0 ... new, 1 ... edit, 2 ... edit end

		private   TextBox[] textBoxStart;
		private   Label[]   labelStart;

		private TextBox[] textBoxMiddle;
		private   Label[]   labelMiddle;

		private TextBox[] textBoxEnd;
		private   Label[]   labelEnd;

		private System.Windows.Forms.Label labelParamSet;
		private System.Windows.Forms.TextBox textBoxStart0;
		private System.Windows.Forms.Label labelStart0;
		private System.Windows.Forms.TextBox textBoxEnd0;
		private System.Windows.Forms.Label labelEnd0;
		private System.Windows.Forms.TextBox textBoxMiddle0;
		private System.Windows.Forms.Label labelMiddle0;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Index of the teach button the jog wheel has selected: 0 start, 1 middle, 2 end.
		/// </summary>
		private int iButtonTeach;
		/// <summary>
		/// Wheel step counts from the previous and the current tick; only their difference is used.
		/// </summary>
		private int stepPos0, stepPos1;
		private Button buttonTeachStart;
		private Button buttonTeachMiddle;
		private Button buttonTeachEnd;

		/// <summary>
		/// Blocks re-entry into timer1_Tick, because a teach click opens a modal dialog inside the
		/// tick and timer ticks keep arriving while it is open.
		/// </summary>
		private bool timerLocked = false;

		private NumericUpDown upDownParamSet;
		private Timer timer1;
		private Button labelStartCoords;
		private Button labelMiddleCoords;
		private Button labelEndCoords;
	 


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		

		public FormArc()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}




		private void FormArc_Load(object sender, System.EventArgs e)
		{
			Icon = System.Drawing.Icon.FromHandle(Dralenix.Properties.Resources.PrivaVio.GetHicon());

			// The editor reports whether this is a new arc, an edit, or an edit of the end;
			// FormClosed hands control back through ActivateInsertCmd.
			editMode = IO.frmEdit.DeactivateReadCmdLinkedMain();

			// Set Maximum before Value: the designer limit of 20 would otherwise reject a higher
			// stored parameter set with an exception.
			upDownParamSet.Maximum = ParamSetsMt.nParamSets;
			upDownParamSet.Value = Mt.ReadInt("cmdData.parami");

			//
			// Start
			//

			textBoxStart = new TextBox[IO.vDim];
			labelStart   = new  Label[IO.vDim];

			for (int d=0; d<IO.vDim; d++)
			{
				labelStart[d] = new Label();

				// Each axis gets a copy of the template control, shifted 150 pixels right per
				// axis.
				TmLib.CopyControlDxDy(labelStart0, labelStart[d], 150*d, 0);

				labelStart[d].Text = FormGrStat.axisLett[d].ToString();

				textBoxStart[d] = new TextBox();

				TmLib.CopyControlDxDy(textBoxStart0, textBoxStart[d], 150*d, 0);

				textBoxStart[d].TextChanged    += new EventHandler(this.FormLine_TextChanged);
		
				// Tag holds the parsed value that the command and the moves use; it stays 0.0
				// until the text parses.
				textBoxStart[d].Tag = 0.0;
			}

			textBoxStart0.Visible = false;

			//
			// End
			//

			textBoxEnd = new TextBox[IO.vDim];
			labelEnd   = new Label[IO.vDim];

			for (int d=0; d<IO.vDim; d++)
			{
				labelEnd[d] = new Label();

				TmLib.CopyControlDxDy(labelEnd0, labelEnd[d], 150*d, 0);

				labelEnd[d].Text = FormGrStat.axisLett[d].ToString();

				textBoxEnd[d] = new TextBox();

				TmLib.CopyControlDxDy(textBoxEnd0, textBoxEnd[d], 150*d, 0);

				textBoxEnd[d].TextChanged    += new EventHandler(this.FormLine_TextChanged);
		
				textBoxEnd[d].Tag = 0.0;
			}

			textBoxEnd0.Visible = false;

			//
			// Middle
			//

			textBoxMiddle = new TextBox[IO.vDim];
			labelMiddle   = new Label[IO.vDim];

			for (int d=0; d<IO.vDim; d++)
			{
				labelMiddle[d] = new Label();

				TmLib.CopyControlDxDy(labelMiddle0, labelMiddle[d], 150*d, 0);

				labelMiddle[d].Text = FormGrStat.axisLett[d].ToString();

				textBoxMiddle[d] = new TextBox();

				TmLib.CopyControlDxDy(textBoxMiddle0, textBoxMiddle[d], 150*d, 0);

				textBoxMiddle[d].TextChanged += new EventHandler(this.FormLine_TextChanged);
		
				textBoxMiddle[d].Tag = 0.0;
			}

			textBoxMiddle0.Visible = false;

			//
			// Misc.
			//

			stepPos0 = stepPos1 = Mt.ReadInt("(*StatGlb.jogWhl).stepPos");

			buttonTeachStart.Focus();


			Text = Localization.Localize.Texts("arc");
		}



		private void FormArc_Shown(object sender, System.EventArgs e)
		{		
			// New

			if (editMode==0)
			{
				// Read end from start
				ReadP(ReadMode.EndFromStart);

				buttonTeachStart.Focus();

				iButtonTeach = 0;
			}

			// Edit

			if (editMode==1)
			{
				// Editing shows all three stored points unchanged.
				ReadP(ReadMode.All);

				buttonTeachStart.Focus();
				iButtonTeach = 0;
			}

			// Edit end

			if (editMode==2)
			{
				// Read start from end
				ReadP(ReadMode.StartFromEnd);

				buttonTeachMiddle.Focus();
				iButtonTeach = 1;
			}

			buttonTeachStart.Focus();
		}



		/// <summary>
		/// Builds three rows: start, middle and end point, ending in ";". With set 1 and X = 12.5
		/// the first row starts with "Arc 1" padded to 12 characters, then "  12.50 ". Values wider
		/// than a column are not cut, so the columns shift.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			//
			// Code
			//

			// First row
			code = ("Arc "+upDownParamSet.Value).PadRight(colWidth*3/2);

			for (int d=0; d<IO.vDim; d++)
				code += (((double)(textBoxStart[d].Tag)).ToString("F2", Mt.ciFormat) + " ").PadLeft(colWidth);

			code += "\n";

			// Second row
			code += " ".PadRight(colWidth*3/2);

			for (int d=0; d<IO.vDim; d++)
				code += (((double)(textBoxMiddle[d].Tag)).ToString("F2", Mt.ciFormat) + " ").PadLeft(colWidth);

			code += "\n";

			// Third row
			code += " ".PadRight(colWidth*3/2);

			for (int d=0; d<IO.vDim; d++)
				code += (((double)(textBoxEnd[d].Tag)).ToString("F2", Mt.ciFormat) + " ").PadLeft(colWidth);

			code += ";\n";

			//
			// Okay
			//

			okay = true;

			// Closing runs FormArc_FormClosed, which passes the code to the editor.
			Close();
		}



		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.okay = false;

			Close();
		}



		/// <summary>
		/// Shared by all coordinate boxes. Text that does not parse, including empty text, turns
		/// the box pink and counts as 0.0.
		/// </summary>
		private void FormLine_TextChanged(object sender, System.EventArgs e)
		{
			TextBox t = (TextBox)sender;

			try
			{
				t.Tag = Double.Parse(t.Text, Mt.ciFormat);
				t.BackColor = textBoxStart0.BackColor;
			}
			catch
			{
				t.Tag = 0.0;
				t.BackColor = Color.Pink;
			}
		}



		/// <summary>
		/// The "From" modes copy the opposite stored point, so a new arc begins with its end at its
		/// start.
		/// </summary>
		private void ReadP(ReadMode rm)
		{
			if (rm==ReadMode.Start)
				for (int d=0; d<IO.vDim; d++)
					textBoxStart[d].Text = Mt.DataReadFmt("cmdData.p0["+d+"]", "F2");

			if (rm==ReadMode.Middle)
				for (int d=0; d<IO.vDim; d++)
					textBoxMiddle[d].Text = Mt.DataReadFmt("cmdData.pm["+d+"]", "F2");

			if (rm==ReadMode.End)
				for (int d=0; d<IO.vDim; d++)
					textBoxEnd[d].Text = Mt.DataReadFmt("cmdData.p1["+d+"]", "F2");

			if (rm==ReadMode.StartFromEnd)
				for (int d=0; d<IO.vDim; d++)
					textBoxStart[d].Text = Mt.DataReadFmt("cmdData.p1["+d+"]", "F2");

			if (rm==ReadMode.EndFromStart)
				for (int d=0; d<IO.vDim; d++)
					textBoxEnd[d].Text = Mt.DataReadFmt("cmdData.p0["+d+"]", "F2");
		
			if (rm==ReadMode.All)
				for (int d=0; d<IO.vDim; d++)
				{
					textBoxStart[d].Text =
					Mt.DataReadFmt("cmdData.p0["+d+"]", "F2");

					textBoxMiddle[d].Text =
					Mt.DataReadFmt("cmdData.pm["+d+"]", "F2");

					textBoxEnd[d].Text =
					Mt.DataReadFmt("cmdData.p1["+d+"]", "F2");
				}
		}


		private void FormArc_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// A cancel, or any close other than OK, sends an empty command, but the editor is
			// always reactivated.
			if (!okay)
				code = "";

			IO.frmEdit.ActivateInsertCmd(code);
		}



		private void buttonTeachStart_Click(object sender, System.EventArgs e)
		{		
			// Does nothing while a jog window is already open.
			if (Mt.ReadInt("StatGlb.jogFormOpen") > 0) return;

			// Seed the jog position with the current values so jogging starts there.
			for (int d=0; d<IO.vDim; d++)
				Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", d, (double)(textBoxStart[d].Tag));

			FormHanddrive f = new FormHanddrive();

			f.ShowDialog();
			
			// Only an accepted jog session stores the current position in p0 and reloads it into
			// the boxes.
			if (f.useLastPos == true)
			{
				Mt.Exec("cmdData.p0 = getoc");
				ReadP(ReadMode.Start);
			}

			f.Dispose();
		}



		private void buttonTeachMiddle_Click(object sender, System.EventArgs e)
		{		
			if (Mt.ReadInt("StatGlb.jogFormOpen") > 0) return;

			for (int d=0; d<IO.vDim; d++)
				Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", d, (double)(textBoxMiddle[d].Tag));

			FormHanddrive f = new FormHanddrive();

			f.ShowDialog();
			
			if (f.useLastPos == true)
			{
				Mt.Exec("cmdData.pm = getoc");
				ReadP(ReadMode.Middle);
			}

			f.Dispose();
		}



		private void buttonTeachEnd_Click(object sender, System.EventArgs e)
		{		
			if (Mt.ReadInt("StatGlb.jogFormOpen") > 0) return;

			for (int d=0; d<IO.vDim; d++)
				Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", d, (double)(textBoxEnd[d].Tag));

			FormHanddrive f = new FormHanddrive();

			f.ShowDialog();
			
			if (f.useLastPos == true)
			{
				Mt.Exec("cmdData.p1 = getoc");
				ReadP(ReadMode.End);
			}

			f.Dispose();
		}



		//
		// Timer
		//

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (timerLocked) return;
			timerLocked = true;

			// Read keys

			string key = (string)Mt.ReadObject("jog_check; *StatGlb.jogKey").obj;

			if (key == "ENTER")
				buttonOk_Click(null, null);

			// read wheel moves

			stepPos0 = stepPos1;

			stepPos1 = Mt.ReadInt("(*StatGlb.jogWhl).stepPos");

			// Any wheel movement steps the selection by exactly one button, however many steps
			// were turned.
			if (stepPos1 > stepPos0)
				iButtonTeach++;

			if (stepPos1 < stepPos0)
				iButtonTeach--;
			
			if (stepPos0 != stepPos1)
			{
				// Selection wraps around: past the end goes back to start, before start goes to
				// end.
				if      (iButtonTeach > 2)
					iButtonTeach = 0;

				else if (iButtonTeach < 0)
					iButtonTeach = 2;

				if      (iButtonTeach == 0)
					buttonTeachStart.Focus();

				else if (iButtonTeach == 1)
					buttonTeachMiddle.Focus();

				else
					buttonTeachEnd.Focus();
			}

			// hand teach

			if (key == "TEACH")
			{
				// Clear the key before opening the teach dialog, so the next tick does not see
				// TEACH again.
				Mt.Exec("StatGlb.jogKey = &(\"\")");

				if      (iButtonTeach == 0)
					buttonTeachStart_Click(null, null);

				else if (iButtonTeach == 1)
					buttonTeachMiddle_Click(null, null);

				else
					buttonTeachEnd_Click(null, null);
			}

			timerLocked = false;
		}

		/// <summary>
		/// Moves the machine to the start point as shown in the boxes; text that does not parse
		/// moves that axis to 0.
		/// </summary>
		private void labelStartCoords_Click(object sender, EventArgs e)
		{
			for (int d=0; d<IO.vDim; d++)
				Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", d, (double)(textBoxStart[d].Tag));
			
			Mt.Exec("MoveToSafe StatGlb.jogPos; jog_check 1;");
		}

		private void labelMiddleCoords_Click(object sender, EventArgs e)
		{
			for (int d=0; d<IO.vDim; d++)
				Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", d, (double)(textBoxMiddle[d].Tag));
			
			Mt.Exec("MoveToSafe StatGlb.jogPos; jog_check 1;");
		}

		private void labelEndCoords_Click(object sender, EventArgs e)
		{
			for (int d=0; d<IO.vDim; d++)
				Mt.ExecFmt("StatGlb.jogPos[{0}] = {1:F2}", d, (double)(textBoxEnd[d].Tag));
			
			Mt.Exec("MoveToSafe StatGlb.jogPos; jog_check 1;");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelParamSet = new System.Windows.Forms.Label();
			this.textBoxStart0 = new System.Windows.Forms.TextBox();
			this.labelStart0 = new System.Windows.Forms.Label();
			this.textBoxEnd0 = new System.Windows.Forms.TextBox();
			this.labelEnd0 = new System.Windows.Forms.Label();
			this.textBoxMiddle0 = new System.Windows.Forms.TextBox();
			this.labelMiddle0 = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonTeachStart = new System.Windows.Forms.Button();
			this.buttonTeachMiddle = new System.Windows.Forms.Button();
			this.buttonTeachEnd = new System.Windows.Forms.Button();
			this.upDownParamSet = new System.Windows.Forms.NumericUpDown();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.labelStartCoords = new System.Windows.Forms.Button();
			this.labelMiddleCoords = new System.Windows.Forms.Button();
			this.labelEndCoords = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.upDownParamSet)).BeginInit();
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
			// textBoxStart0
			// 
			this.textBoxStart0.Location = new System.Drawing.Point(75, 61);
			this.textBoxStart0.Name = "textBoxStart0";
			this.textBoxStart0.Size = new System.Drawing.Size(100, 20);
			this.textBoxStart0.TabIndex = 15;
			// 
			// labelStart0
			// 
			this.labelStart0.AutoSize = true;
			this.labelStart0.Location = new System.Drawing.Point(48, 64);
			this.labelStart0.Name = "labelStart0";
			this.labelStart0.Size = new System.Drawing.Size(14, 13);
			this.labelStart0.TabIndex = 12;
			this.labelStart0.Text = "X";
			// 
			// textBoxEnd0
			// 
			this.textBoxEnd0.Location = new System.Drawing.Point(74, 156);
			this.textBoxEnd0.Name = "textBoxEnd0";
			this.textBoxEnd0.Size = new System.Drawing.Size(100, 20);
			this.textBoxEnd0.TabIndex = 27;
			// 
			// labelEnd0
			// 
			this.labelEnd0.AutoSize = true;
			this.labelEnd0.Location = new System.Drawing.Point(47, 159);
			this.labelEnd0.Name = "labelEnd0";
			this.labelEnd0.Size = new System.Drawing.Size(14, 13);
			this.labelEnd0.TabIndex = 26;
			this.labelEnd0.Text = "X";
			// 
			// textBoxMiddle0
			// 
			this.textBoxMiddle0.Location = new System.Drawing.Point(75, 109);
			this.textBoxMiddle0.Name = "textBoxMiddle0";
			this.textBoxMiddle0.Size = new System.Drawing.Size(100, 20);
			this.textBoxMiddle0.TabIndex = 22;
			// 
			// labelMiddle0
			// 
			this.labelMiddle0.AutoSize = true;
			this.labelMiddle0.Location = new System.Drawing.Point(48, 112);
			this.labelMiddle0.Name = "labelMiddle0";
			this.labelMiddle0.Size = new System.Drawing.Size(14, 13);
			this.labelMiddle0.TabIndex = 19;
			this.labelMiddle0.Text = "X";
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.Location = new System.Drawing.Point(325, 189);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 33;
			this.buttonOk.Text = "ENTER";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(406, 189);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 32;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonTeachStart
			// 
			this.buttonTeachStart.Location = new System.Drawing.Point(111, 38);
			this.buttonTeachStart.Margin = new System.Windows.Forms.Padding(2);
			this.buttonTeachStart.Name = "buttonTeachStart";
			this.buttonTeachStart.Size = new System.Drawing.Size(64, 21);
			this.buttonTeachStart.TabIndex = 34;
			this.buttonTeachStart.Text = "Teach";
			this.buttonTeachStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonTeachStart.UseVisualStyleBackColor = true;
			this.buttonTeachStart.Click += new System.EventHandler(this.buttonTeachStart_Click);
			// 
			// buttonTeachMiddle
			// 
			this.buttonTeachMiddle.Location = new System.Drawing.Point(111, 86);
			this.buttonTeachMiddle.Margin = new System.Windows.Forms.Padding(2);
			this.buttonTeachMiddle.Name = "buttonTeachMiddle";
			this.buttonTeachMiddle.Size = new System.Drawing.Size(64, 21);
			this.buttonTeachMiddle.TabIndex = 34;
			this.buttonTeachMiddle.Text = "Teach";
			this.buttonTeachMiddle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonTeachMiddle.UseVisualStyleBackColor = true;
			this.buttonTeachMiddle.Click += new System.EventHandler(this.buttonTeachMiddle_Click);
			// 
			// buttonTeachEnd
			// 
			this.buttonTeachEnd.Location = new System.Drawing.Point(111, 132);
			this.buttonTeachEnd.Margin = new System.Windows.Forms.Padding(2);
			this.buttonTeachEnd.Name = "buttonTeachEnd";
			this.buttonTeachEnd.Size = new System.Drawing.Size(64, 21);
			this.buttonTeachEnd.TabIndex = 34;
			this.buttonTeachEnd.Text = "Teach";
			this.buttonTeachEnd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonTeachEnd.UseVisualStyleBackColor = true;
			this.buttonTeachEnd.Click += new System.EventHandler(this.buttonTeachEnd_Click);
			// 
			// upDownParamSet
			// 
			this.upDownParamSet.Location = new System.Drawing.Point(75, 11);
			this.upDownParamSet.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.upDownParamSet.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upDownParamSet.Name = "upDownParamSet";
			this.upDownParamSet.Size = new System.Drawing.Size(37, 20);
			this.upDownParamSet.TabIndex = 35;
			this.upDownParamSet.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// labelStartCoords
			// 
			this.labelStartCoords.Location = new System.Drawing.Point(13, 37);
			this.labelStartCoords.Name = "labelStartCoords";
			this.labelStartCoords.Size = new System.Drawing.Size(93, 23);
			this.labelStartCoords.TabIndex = 36;
			this.labelStartCoords.Text = "Start Coords:";
			this.labelStartCoords.UseVisualStyleBackColor = true;
			this.labelStartCoords.Click += new System.EventHandler(this.labelStartCoords_Click);
			// 
			// labelMiddleCoords
			// 
			this.labelMiddleCoords.Location = new System.Drawing.Point(13, 85);
			this.labelMiddleCoords.Name = "labelMiddleCoords";
			this.labelMiddleCoords.Size = new System.Drawing.Size(93, 23);
			this.labelMiddleCoords.TabIndex = 37;
			this.labelMiddleCoords.Text = "Middle Coords:";
			this.labelMiddleCoords.UseVisualStyleBackColor = true;
			this.labelMiddleCoords.Click += new System.EventHandler(this.labelMiddleCoords_Click);
			// 
			// labelEndCoords
			// 
			this.labelEndCoords.Location = new System.Drawing.Point(13, 131);
			this.labelEndCoords.Name = "labelEndCoords";
			this.labelEndCoords.Size = new System.Drawing.Size(93, 23);
			this.labelEndCoords.TabIndex = 38;
			this.labelEndCoords.Text = "End Coords:";
			this.labelEndCoords.UseVisualStyleBackColor = true;
			this.labelEndCoords.Click += new System.EventHandler(this.labelEndCoords_Click);
			// 
			// FormArc
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(493, 224);
			this.Controls.Add(this.labelEndCoords);
			this.Controls.Add(this.labelMiddleCoords);
			this.Controls.Add(this.labelStartCoords);
			this.Controls.Add(this.upDownParamSet);
			this.Controls.Add(this.buttonTeachEnd);
			this.Controls.Add(this.buttonTeachMiddle);
			this.Controls.Add(this.buttonTeachStart);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.textBoxEnd0);
			this.Controls.Add(this.labelEnd0);
			this.Controls.Add(this.textBoxMiddle0);
			this.Controls.Add(this.labelMiddle0);
			this.Controls.Add(this.textBoxStart0);
			this.Controls.Add(this.labelStart0);
			this.Controls.Add(this.labelParamSet);
			this.Name = "FormArc";
			this.Text = "Arc";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormArc_FormClosed);
			this.Load += new System.EventHandler(this.FormArc_Load);
			this.Shown += new System.EventHandler(this.FormArc_Shown);
			((System.ComponentModel.ISupportInitialize)(this.upDownParamSet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
