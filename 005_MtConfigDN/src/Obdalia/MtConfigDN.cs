/*
 * Provides Windows Forms helpers and a base class for editor panels whose values come from an
 * MTASC controller. TmLib clones the layout of one control onto another, resizes fonts, and keeps
 * control bounds in an XML file beside the program. MtascX sends smc commands between smc.lock and
 * smc.unlock, reads typed results, and reports errors to a shared text box or a message box.
 * TrvPanelForm picks a panel subclass by tree node name and embeds it in a host panel. It fills
 * the panel through readMtasc, marks it dirty on text edits, and when the panel closes saves
 * according to radio buttons shared by all panels.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.Resources;
using System.IO;
using System.Xml;
using Obdalia;

namespace Obdalia
{
	class TmLib
	{
		public static void CopyControlDy(Control cPrv, Control cNew, int dy)
		{
			CopyControlDxDy(cPrv, cNew, 0, dy);
		}

		/// <summary>
		/// The new control takes the old one's position shifted by dx and dy, plus its size, parent
		/// and look. For example, (10,40) with dy 25 gives (10,65). The type checks match exact
		/// types only, and they cast cPrv to the same type as cNew, so cPrv must be of that type.
		/// </summary>
		public static void CopyControlDxDy(Control cPrv, Control cNew, int dx, int dy)
		{
			cNew.Location = new Point(cPrv.Location.X + dx, cPrv.Location.Y + dy);
			cNew.Size = cPrv.Size;
			cNew.Parent = cPrv.Parent;
			cNew.BackColor = cPrv.BackColor;
			cNew.Dock = cPrv.Dock;
			if (cNew.GetType() == typeof(TextBox))
			{
				((TextBox)cNew).TextAlign = ((TextBox)cPrv).TextAlign;
				((TextBox)cNew).Font = ((TextBox)cPrv).Font;
			}
			if (cNew.GetType() == typeof(Label))
			{
				((Label)cNew).TextAlign = ((Label)cPrv).TextAlign;
				((Label)cNew).Font = ((Label)cPrv).Font;
				((Label)cNew).BorderStyle = ((Label)cPrv).BorderStyle;
			}
			if (cNew.GetType() == typeof(CheckBox))
			{
				((CheckBox)cNew).Appearance = ((CheckBox)cPrv).Appearance;
				((CheckBox)cNew).FlatStyle = ((CheckBox)cPrv).FlatStyle;
				((CheckBox)cNew).FlatAppearance.CheckedBackColor = ((CheckBox)cPrv).FlatAppearance.CheckedBackColor;
				((CheckBox)cNew).Font = ((CheckBox)cPrv).Font;
			}
		}

		/// <summary>
		/// Returns the same instance when font is null or already has the requested size, so 8.25
		/// to 10 creates a new Font and 10 to 10 does not.
		/// </summary>
		public static System.Drawing.Font ChangeFontSize(Font font, float fontSize)
		{
			if (font != null)
			{
				if (font.Size != fontSize)
				{
					font = new Font(font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
				}
			}
			return font;
		}

		/// <summary>
		/// Position and size, and the splitter of a SplitContainer, are kept per control name and
		/// index in ControlPositions.xml in the program folder.
		/// </summary>
		static XmlElement XmlControlPosition(XmlDocument doc, Control c, int index, bool create)
		{
			string file = Path.Combine(Application.StartupPath, "ControlPositions.xml");
			if (File.Exists(file))
				doc.Load(file);
			else
				doc.AppendChild(doc.CreateElement("ControlPositions"));
			XmlElement e = (XmlElement)doc.DocumentElement.SelectSingleNode(string.Format("Control[@name='{0}' and @index='{1}']", c.Name, index));
			if (e == null && create)
			{
				e = doc.CreateElement("Control");
				e.SetAttribute("name", c.Name);
				e.SetAttribute("index", index.ToString());
				doc.DocumentElement.AppendChild(e);
			}
			return e;
		}

		/// <summary>
		/// With no saved entry the control stays as it is.
		/// </summary>
		public static void XmlReadControlPosition(Control c, int index)
		{
			XmlElement e = XmlControlPosition(new XmlDocument(), c, index, false);
			if (e == null)
				return;
			// A saved entry must carry all four numeric attributes, or int.Parse throws.
			c.Bounds = new Rectangle(int.Parse(e.GetAttribute("x")), int.Parse(e.GetAttribute("y")), int.Parse(e.GetAttribute("width")), int.Parse(e.GetAttribute("height")));
			if (c is SplitContainer && e.HasAttribute("splitter"))
				((SplitContainer)c).SplitterDistance = int.Parse(e.GetAttribute("splitter"));
		}

		/// <summary>
		/// A maximized or minimized form saves the bounds it has when restored.
		/// </summary>
		public static void XmlSaveControlPosition(Control c, int index)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement e = XmlControlPosition(doc, c, index, true);
			Rectangle b = (c is Form && ((Form)c).WindowState != FormWindowState.Normal) ? ((Form)c).RestoreBounds : c.Bounds;
			e.SetAttribute("x", b.X.ToString());
			e.SetAttribute("y", b.Y.ToString());
			e.SetAttribute("width", b.Width.ToString());
			e.SetAttribute("height", b.Height.ToString());
			if (c is SplitContainer)
				e.SetAttribute("splitter", ((SplitContainer)c).SplitterDistance.ToString());
			// The whole document is written back, so entries for other controls loaded above are
			// kept.
			doc.Save(Path.Combine(Application.StartupPath, "ControlPositions.xml"));
		}
	}
}

namespace MtConfigDN
{
	class MtascX
	{
		public enum DevTypes
		{
			UNDEF,
			CC,
			USB1_0,
			P4C1,
			P4C2,
			TRC1
		}

		/// <summary>
		/// Shared sink for smc error texts. While it is null, SmcDataRead shows a message box and
		/// throws instead of returning null.
		/// </summary>
		public static TextBox txtMessage = null;

		/// <summary>
		/// Counts open smc calls. SmcExec refuses to start while it is above zero.
		/// </summary>
		static int pSmcCount = 0;

		internal static string InsBsqDupBs(string Txt)
		{
			// Backslashes are doubled before quotes are escaped, so a"b\c becomes a\"b\\c. In the
			// other order, the backslash added for each quote would be doubled too.
			return Txt.Replace("\\", "\\\\").Replace("\"", "\\\"");
		}

		static MtObject ReadObject(string Cmd)
		{
			try
			{
				return Mtasc.ReadObject(Cmd);
			}
			catch (MtascException e)
			{
				MtObject ret = new MtObject();
				if (e.excType == MtascException.MtExceptionType.MTASCError)
				{
					MessageBox.Show("Undefined class: " + e.Message);
				}
				else
				{
					MessageBox.Show(e.Message);
				}
				ret.type = MtObject.MtType.Integer;
				ret.name = e.Message;
				return ret;
			}
		}

		internal static int ReadInt(string Cmd, int Dft, bool silent)
		{
			MtObject obj = ReadObject(Cmd);
			if (obj.type == MtObject.MtType.Long)
			{
				return (int)obj.obj;
			}
			if (obj.type == MtObject.MtType.Int)
			{
				return (short)obj.obj;
			}
			if (obj.type == MtObject.MtType.Short)
			{
				return (short)obj.obj;
			}
			return Dft;
		}

		internal static void SmcExec(string Cmd)
		{
			// Thrown before the try, so the counter and the lock are left untouched by a refused
			// nested call.
			if (pSmcCount > 0 )
			{
				throw new Exception("Internal Error 1 in SmcExec");
			}
			pSmcCount += 1;
			try
			{
				Mtasc.Exec("smc.lock; smc.get \"" + InsBsqDupBs(Cmd) + "\";");
				// A default of 0 means a failed read of ObjType is treated like an smc error.
				int ret = ReadInt("smc.ObjType", 0, false);
				if (ret == 0)
				{
					string ErrObj = (string)Mtasc.ReadObject("smc.Obj").obj;
					string msg = string.Format("\r\nMTASC-Fehler im Smc-Aufruf '{0}': {1}", Cmd, ErrObj);
					if (txtMessage != null)
						txtMessage.AppendText(msg);
					throw new Exception(msg);
				}
			}
			finally
			{
				// The controller is unlocked and the counter restored on every way out, also when
				// the controller throws, so the next call is not blocked.
				Mtasc.Exec("smc.unlock;");
				pSmcCount -= 1;
			}
		}

		internal static object SmcDataRead(string mtdata)
		{
			// Unlike SmcExec, there is no nesting check here.
			pSmcCount += 1;
			try
			{
				Mtasc.Exec("smc.lock; smc.get \"" + InsBsqDupBs(mtdata) + "\";");
				int ret = ReadInt("smc.ObjType", 0, false);
				if (ret == 0)
				{
					string ErrObj = (string)Mtasc.ReadObject("smc.Obj").obj;
					string msg = string.Format("\r\nMTASC-Fehler im Smc-Aufruf '{0}': {1}", mtdata, ErrObj);
					if (txtMessage != null)
					{
						txtMessage.AppendText(msg);
						// With a message box present, the error is only logged and the caller gets
						// null.
						return null;
					}
					MessageBox.Show(msg);
					throw new Exception(msg);
				}
				return ReadObject("smc.obj").obj;
			}
			finally
			{
				// As in SmcExec, also when the controller throws.
				Mtasc.Exec("smc.unlock;");
				pSmcCount -= 1;
			}
		}

		internal static string SmcDataReadFmt(string mtdata, string fp, CultureInfo ci)
		{
			// Builds a composite format such as {0:F3}, so 1.5 with the invariant culture gives
			// "1.500". A null result from SmcDataRead formats as an empty string.
			return string.Format(ci, "{0:" + fp + "}", SmcDataRead(mtdata));
		}

	}

	public class TrvPanelForm : Form
	{
		/// <summary>
		/// Decimal formats with 3, 6 and 16 digits after the point, always in the invariant
		/// culture.
		/// </summary>
		protected static CultureInfo ciFormat = CultureInfo.InvariantCulture;
		protected static string fmtDblLow = "F3";
		protected static string fmtDblHigh = "F6";
		protected static string fmtDblHighX = "F16";
		public static TreeNode lastNode = null;
		/// <summary>
		/// Static and shared by every panel. NewTrvPanelForm sets it and trNode for each panel it
		/// creates, so the last panel created wins.
		/// </summary>
		protected static RadioButton[] leaveOpt ;
		protected static TreeNode trNode;
		protected static int mtagI, vdim;
		protected static string axisLett;
		public bool dirty;
		public System.Windows.Forms.Timer tmrSetFocusErr;
		public Button buttonClose;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		public TextBox txtError = null;
		private System.ComponentModel.IContainer components = null;

		public TrvPanelForm()
		{
			InitializeComponent();
		}

		public static TrvPanelForm NewTrvPanelForm(TreeNode tn, Panel p, RadioButton[] lvOpt)
		{
			// Unknown node names return null and leave the shared statics unchanged.
			TrvPanelForm psf = null;
			if (tn.Name == "AxDef_LaaMap_McLim")
			{
				psf = new FAG.McLimMinMax();
			}
			else if (tn.Name == "FagSetup")
			{
				psf = new FAG.Setup();
			}
			else if (tn.Name == "VMax")
			{
				psf = new FAG.Vmax();
			}
			else if (tn.Name == "LaaAxes")
			{
				psf = new LAA.LaaAxes();
			}
			else if (tn.Name == "LaaCtrlTiming")
			{
				psf = new LAA.LaaCtrlTiming();
			}
			else if (tn.Name == "LaaCtrlParam")
			{
				psf = new LAA.LaaCtrlParam();
			}
			else if (tn.Name == "Hw_Inputs")
			{
				psf = new HW.Inputs();
			}
			if (psf != null)
			{
				leaveOpt = lvOpt;
				trNode = tn;
				psf.TopLevel = false;
				psf.Dock = DockStyle.Fill;
				psf.Parent = p;
				psf.Show();
				// Values are loaded before the TextChanged handlers are attached, and dirty is
				// cleared afterwards, so loading does not count as an edit. Only TextBoxes that
				// are direct children of the panel, of exact type TextBox, mark it dirty.
				psf.readMtasc();
				foreach (Control c in psf.Controls)
				{
					if (c.GetType() == typeof(TextBox))
						c.TextChanged += psf.txt_TextChanged;
				}
				psf.dirty = false;
			}
			return psf;
		}

		public static void CopyControlDy(Control cPrv, Control cNew, int dy)
		{
			CopyControlDxDy(cPrv, cNew, 0, dy);
		}

		/// <summary>
		/// A lighter copy than TmLib's: back color, dock and fonts are not copied.
		/// </summary>
		public static void CopyControlDxDy(Control cPrv, Control cNew, int dx, int dy)
		{
			cNew.Location = new Point(cPrv.Location.X + dx, cPrv.Location.Y + dy);
			cNew.Size = cPrv.Size;
			cNew.Parent = cPrv.Parent;
			if (cNew.GetType() == typeof(TextBox))
				((TextBox)cNew).TextAlign = ((TextBox)cPrv).TextAlign;
			if (cNew.GetType() == typeof(Label))
				((Label)cNew).TextAlign = ((Label)cPrv).TextAlign;
			if (cNew.GetType() == typeof(CheckBox))
			{
				((CheckBox)cNew).Appearance = ((CheckBox)cPrv).Appearance;
				((CheckBox)cNew).FlatStyle = ((CheckBox)cPrv).FlatStyle;
				((CheckBox)cNew).FlatAppearance.CheckedBackColor = ((CheckBox)cPrv).FlatAppearance.CheckedBackColor;
			}
		}

		public void txt_TextChanged(object sender, EventArgs e)
		{
			dirty = true;
		}

		public virtual void readMtasc()
		{}
		public virtual void saveMtasc()
		{
			// Panels that do not override this cannot be saved to MTASC. Choosing that option
			// while dirty shows this message, and the close is cancelled.
			throw new Exception("Saving in MTASC not possible");
		}
		public virtual void saveXml()
		{}

		private void TrvPanelForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!dirty)
				return;
			try
			{
				// Option 0 discards edits, 1 saves to MTASC, and 2 saves to XML. With none
				// checked, the panel stays open.
				if (leaveOpt[0].Checked)
					e.Cancel = false;
				else if (leaveOpt[1].Checked)
				{
					saveMtasc();
					e.Cancel = false;
				}
				else if (leaveOpt[2].Checked)
				{
					saveXml();
					e.Cancel = false;
				}
				else
				{
					MessageBox.Show("Please select Option for Saving first!");
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				e.Cancel = true;
				// The timer moves focus to txtError once the message box has returned. A subclass
				// can set txtError to the field that failed.
				tmrSetFocusErr.Start();
			}
		}
		private void tmrSetFocusErr_Tick(object sender, EventArgs e)
		{
			if (txtError != null)
			{
				txtError.Focus();
				// Cleared so that a later tick without a new error does not refocus the old field.
				txtError = null;
			}
			tmrSetFocusErr.Stop();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void TrvPanelForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			lastNode = null;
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
			this.tmrSetFocusErr = new System.Windows.Forms.Timer(this.components);
			this.buttonClose = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.SuspendLayout();
			// 
			// tmrSetFocusErr
			// 
			this.tmrSetFocusErr.Tick += new EventHandler(this.tmrSetFocusErr_Tick);
			// 
			// buttonClose
			// 
			this.buttonClose.FlatAppearance.BorderColor = Color.White;
			this.buttonClose.Location = new Point(368, -3);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(128, 21);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Data Editor   Close X";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(57, 1);
			this.label1.Name = "label1";
			this.label1.Size = new Size(9, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "|";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(-1, 53);
			this.label2.Name = "label2";
			this.label2.Size = new Size(10, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "-";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(-1, 118);
			this.label3.Name = "label3";
			this.label3.Size = new Size(10, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "-";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(214, 1);
			this.label4.Name = "label4";
			this.label4.Size = new Size(9, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "|";
			// 
			// TrvPanelForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ControlLight;
			this.ClientSize = new Size(495, 601);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "TrvPanelForm";
			this.Text = "TrvSetPanel";
			this.FormClosed += new FormClosedEventHandler(this.TrvPanelForm_FormClosed);
			this.FormClosing += new FormClosingEventHandler(this.TrvPanelForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	
	}

}
