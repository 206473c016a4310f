using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Obdalia;

namespace Dralenix
{
	/// <summary>
	/// Summary description for FormDeviceIo.
	/// </summary>
	public class FormDeviceIo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;




	

		public FormDeviceIo()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
		}



		private void FormDeviceIo_Load(object sender, System.EventArgs e)
		{
			// The title comes from localization and replaces the designer text.
			Text = Localization.Localize.Texts("DeviceIo");

			// Uses the same resource icon as the other dialogs.
			Icon = System.Drawing.Icon.FromHandle(Dralenix.Properties.Resources.PrivaVio.GetHicon());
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
			this.SuspendLayout();

			// 
			// FormDeviceIo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(455, 273);
			this.Name = "FormDeviceIo";
			this.Text = "FormDeviceIo";
			this.Load += new System.EventHandler(this.FormDeviceIo_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
