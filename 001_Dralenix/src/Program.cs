using System;
using System.Windows.Forms;

namespace Dralenix
{
  static class Program
  {
    /// <summary>
    /// First folder of the open dialog.
    /// </summary>
    public static string PROJECT_BASE_PATH = Application.StartupPath;

    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      // The main window reads the engine in its constructor, so the engine starts first.
      Mt.Init();
      IO.frmMain = new FormGrStat();
      Application.Run(IO.frmMain);
      Mt.Close();
    }
  }
}
