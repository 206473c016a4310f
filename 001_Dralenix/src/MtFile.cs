using System;
using System.IO;

using Localization;
using static Obdalia.Mtasc;

namespace Dralenix
{
  /// <summary>
  /// Wraps one machining file (path plus type) and starts draw, extent and NC runs for it through
  /// the Mt scripting engine.
  /// </summary>
  public class MtFile
  {
    //--------------------------------------------------------
    //--- MtFile constants
    //--------------------------------------------------------
    public enum MtFileType
    {
      Undefined = 0,
      Mtasc     = 1,
      GCode     = 2,
      HPGL      = 3,
      NCP       = 4,
      Project   = 5,
      /// <summary>
      /// Used only as an upper bound in the constructor check, so new file types must be added
      /// above it.
      /// </summary>
      MAX       = 6 // (must be last)
    };
    
    //--------------------------------------------------------
    //--- MtFile data
    //--------------------------------------------------------
    private FileInfo finfo;
    private MtFileType ftypeRaw;

    /// <summary>
    /// this is setable!
    /// TRUE : inspect/edit functions will switch back the application mode
    /// FALSE: inspect/edit functions will stick with the current mode
    /// </summary>
    public bool autoSwitchMode = false; 
    
    //--------------------------------------------------------
    //--- Property methods
    //--------------------------------------------------------
    public string fpath
    {
      get { return finfo.FullName; }
    }
    public MtFileType ftype
    {
      get { return ftypeRaw; }
    }
    public string title
    {
      get { return finfo.Name; }
    }
    
    //--------------------------------------------------------
    //--- MtFile constructor
    //--------------------------------------------------------
    public MtFile(string fpath, int ftype)
    {
      // Only the upper bound is checked; a negative type value is not rejected here.
      if (ftype >= (int)MtFileType.MAX)
        throw new Exception("Illegal File Type");
      
      finfo = new System.IO.FileInfo(fpath);
      ftypeRaw = (MtFileType)ftype;
      // Each new MtFile overwrites the shared execpar file and type, so the last constructed file
      // decides what the next run uses.
      Mt.Exec("execpar.file = &(MtApp.path & \"/PrivavioCaller.ts\");");
      Mt.ExecFmt("execpar.fileType = {0};", ftype);
    }
    
    //--------------------------------------------------------
    //--- functions
    //--------------------------------------------------------
    public string GetExecpar()
    {
      // The engine allocates a new parameter slot on every call; each exec method therefore calls
      // this once and reuses the returned name for all its settings.
      int itable = Mt.ReadInt("(NewExecpar execpar).itable");
      return string.Format("mtag[0].p[{0}]", itable);
    }
    
    //--------------------------------------------------------
    //--- dispatcher to MT execution-thread 
    //--- but before, try to do some graphics preparations on main thread
    //--------------------------------------------------------
    public void execGr(G3View g3v)
    {
      // The outer finally releases the Hdc taken for pass 1 on every path, including the early
      // busy-message branch.
      try
      {
        try
        {
          g3v.MtDeleg_Graph(DCallerType.clear1, 1); // clear first draw pass
          g3v.MtDeleg_Graph(DCallerType.Gr, 1); // assign Hdc for first draw pass
        }
        catch
        {
          // If the device context could not be obtained, no run is started.
          return;
        }
        
        // A positive epiGr counter means another run is still drawing, and a second run would
        // share the same drawing target.
        if (Mt.ReadInt("mtag[0].epiGr")>0)  // somebody else already draws vctx !
        {
          Mt.MsgBox(Localize.Texts("PrgIsRunning"));
        }
        else
        {
          string execpar = GetExecpar();
          Mt.Exec(execpar + ".xmode.gr = 1");  // do a Gr run
          Mt.Exec(execpar + ".vcimode = 0"); // not read from VCI
          // The mode flags must be set on the slot before _ExecManager receives it.
          Mt.Exec("_ExecManager " + execpar);
        }
      }
      finally
      {
        g3v.MtDeleg_Graph(DCallerType.clear2, 1); // finished
      }
    }
    
    public void execGetMinMax()
    {
      // MinMax runs are refused under the same counter as drawing runs.
      if (Mt.ReadInt("mtag[0].epiGr")>0)  // somebody else already draws vctx !
      {
        Mt.MsgBox(Localize.Texts("PrgIsRunning"));
      }  
      else
      {
        string execpar = GetExecpar();
        Mt.Exec(execpar + ".xmode.minmax = 1");  // do a MinMax run
        Mt.Exec(execpar + ".vcimode = 0"); // not read from VCI
        Mt.Exec("_ExecManager " + execpar);
      }
    }
    
    public void execNc()
    {
      // NC runs are guarded by their own counter, so an NC run can overlap a draw run.
      if (Mt.ReadInt("mtag[0].epiNc")>0)  // somebody else already runs nc code!
      {
        Mt.MsgBox(Localize.Texts("PrgIsRunning"));
        return;
      }  
      else
      {
        string execpar = GetExecpar();
        Mt.Exec(execpar + ".xmode.nc = 1");  // do a NC run
        // With auto switch, vcimode is left as the engine sets it rather than forced to 0.
        if (autoSwitchMode)
          Mt.Exec(execpar + ".xmode.switch = 1");  // switch back to EDIT/MEASUR mode after process is finished
        else
          Mt.Exec(execpar + ".vcimode = 0"); // not read from VCI
        Mt.Exec("_ExecManager " + execpar);
      }
    }
    
  } // MtFile
} // Dralenix
