using System;
using System.Globalization;
using System.Windows.Forms;
using Obdalia;

namespace Dralenix
{
  /// <summary>
  /// The program's access to the MTASC engine. Numbers go to the engine with '.' as decimal
  /// separator, whatever the user's culture.
  /// </summary>
  public static class Mt
  {
    public static CultureInfo ciFormat = CultureInfo.InvariantCulture;

    /// <summary>
    /// Expression that reads the current position; set by FormGrStat for its mtag.
    /// </summary>
    public static string cmdGetoc;

    public static bool Init()
    {
      CMtAppProp props = new CMtAppProp();
      props.useDelegates = 1;
      return Mtasc.Init(Application.StartupPath, "Dralenix", props);
    }

    public static void Close()
    {
      Mtasc.Close();
    }

    public static void Exec(string cmd)
    {
      Mtasc.Exec(cmd);
    }

    public static void ExecFmt(string fmt, params object[] args)
    {
      Exec(string.Format(ciFormat, fmt, args));
    }

    public static MtObject ReadObject(string cmd)
    {
      return Mtasc.ReadObject(cmd);
    }

    public static MtObject ReadObjectFmt(string fmt, params object[] args)
    {
      return ReadObject(string.Format(ciFormat, fmt, args));
    }

    public static int ReadInt(string cmd)
    {
      return Convert.ToInt32(ReadObject(cmd).obj);
    }

    public static double ReadDouble(string cmd)
    {
      return Convert.ToDouble(ReadObject(cmd).obj);
    }

    public static string GetString(string cmd)
    {
      return Convert.ToString(ReadObject(cmd).obj, ciFormat);
    }

    /// <summary>
    /// Example: expr holding 1.5 with fmt "F2" gives "1.50".
    /// </summary>
    public static string DataReadFmt(string expr, string fmt)
    {
      return string.Format(ciFormat, "{0:" + fmt + "}", ReadObject(expr).obj);
    }

    public static void MsgBox(string text)
    {
      MessageBox.Show(text);
    }
  }
}
