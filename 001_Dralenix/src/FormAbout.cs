/*
 * Fills a read-only About box on load with the localized title, the running assembly's version and
 * a localized about text, and sets the window icon from the shared resource bitmap.
 */
using System;
using System.Windows.Forms;
using System.Reflection;



namespace Dralenix
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            textBoxAbout.Text = Localization.Localize.Texts("Title") + " Version: " +
                Assembly.GetExecutingAssembly().GetName().Version.ToString() + Environment.NewLine +
                Localization.Localize.Texts("aboutString");

            this.Icon = System.Drawing.Icon.FromHandle(Dralenix.Properties.Resources.PrivaVio.GetHicon());

        }
    }
    
}
