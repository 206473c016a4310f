using System;
using System.Windows.Forms;
using Obdalia;

namespace MtConfigDN
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            CMtAppProp prop = new CMtAppProp();
            Mtasc.Init(Application.StartupPath, "MtConfigDN", prop);

            Application.EnableVisualStyles();
            Application.Run(new Form1());

            Mtasc.Close();
        }
    }
}
