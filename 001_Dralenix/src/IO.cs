using System.Windows.Forms;

namespace Dralenix
{
  /// <summary>
  /// What the windows share: the main window with its loaded file, the open editor and jog
  /// dialog, and the number of axes.
  /// </summary>
  public static class IO
  {
    public static uint vDim;
    public static FormGrStat frmMain;
    public static FormEdit frmEdit;
    public static FormHanddrive frmHanddrive;
    public static string loadedPath;

    public static void LoadDisoftFile(string path)
    {
      loadedPath = path;
      frmMain.LoadFile(path);
    }

    public static void RunNc()
    {
      frmMain.RunNc();
    }

    /// <summary>
    /// True when the editor holds no unsaved change; otherwise Yes saves and gives true, No and
    /// Cancel give false.
    /// </summary>
    public static bool CheckIfSaved()
    {
      if (frmEdit == null || !frmEdit.modified)
        return true;
      return frmEdit.AskSave() == DialogResult.Yes;
    }
  }
}
