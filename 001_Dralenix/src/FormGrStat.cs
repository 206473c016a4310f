/*
 * Runs the main machine window: it shows live axis coordinates and pump position, hosts the
 * program graphic, and offers buttons to open, start, stop and reference programs and to run two
 * scripted special functions. The constructor reads the axis count and axis letters from the Mt
 * runtime and registers MtDelegateCaller, so running scripts can print into the text boxes or draw
 * through G3View. Load builds one coordinate label and one axis label per axis, and Shown nests
 * the picture boxes and creates G3View. After that, timer1 polls positions, status flags and the
 * auto-dispense countdown, and timer2Slow serves request flags set by scripts, alarm text and
 * language changes. timerDispense clicks the S2 button at the configured interval, and timer1
 * pauses or restarts it around dialogs and running programs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Obdalia;

namespace Dralenix
{
    /****************************************************************/
    public partial class FormGrStat : Form
    {
        /// <summary>
        /// Default letters, replaced in the constructor by the agent's axis string; Load indexes it
        /// once per axis, so it needs at least vdim characters.
        /// </summary>
        public static String axisLett = "XYZA";

        /// <summary>
        /// Agent index used in runtime command strings, as the key for saved window positions, and
        /// passed to FormEdit.
        /// </summary>
        internal int mtagI = 0;

        /// <summary>
        /// Axis count read in the constructor; it sizes labCoord and labAx and bounds every
        /// per-axis loop.
        /// </summary>
        uint vdim;

        /// <summary>
        /// Re-entrancy guards for timer1 and timer2Slow: a tick that begins while the same timer's
        /// previous tick is still running returns at once.
        /// </summary>
        bool locked1 = false;
        bool locked2 = false;

        /// <summary>
        /// Prefix of the agent's runtime name, used in the constructor to read the axis letters.
        /// </summary>
        string mtcAgi;

        /// <summary>
        /// Counts timer1 ticks; its bit 1 drives the blinking of the stop status.
        /// </summary>
        int timerCnt = 0;
        /// <summary>
        /// Set by RunRef only for the duration of the reference macro; the status colour and RunRef
        /// itself read it.
        /// </summary>
        bool NcBusy = false;
        /// <summary>
        /// The next three flags are refreshed from the runtime on every timer1 tick and read by
        /// RunNc, RunRef and the status display.
        /// </summary>
        bool NcRunning = false;
        bool NcStopped = false;
        bool GrRunning = false;

        #region Variables
        /// <summary>OC: object used to store data from the actual oc</summary>
        MtObject oc, ocPrv;
        /// <summary>OCPUMP: Position of the pump</summary>
        double ocPump, ocPumpPrv;

        /// <summary>
        /// Per-axis labels copied from the labCoord0 and labAx0 templates in Load and laid out by
        /// splitContainer2_Panel2_Resize.
        /// </summary>
        Label[] labCoord, labAx;
        /// <summary>
        /// Language active at the last UpdateLocalization; timer2Slow compares it with the current
        /// language to detect a switch.
        /// </summary>
        string actLang;

        /// <summary>
        /// Three-decimal format used for axis coordinates and the pump value, always applied with
        /// Mt.ciFormat.
        /// </summary>
        String ocFmt = "{0:F3}";

        /// <summary>
        /// Holds the pump dialog opened by buttonDispenser_Click; timer1 checks whether it is
        /// visible to pause the auto-dispense countdown.
        /// </summary>
        FormDispensierPumpe formDispense = null;
        /// <summary>
        /// Current program file; stays null until LoadFile runs, and RunNc and the graphic buttons
        /// do nothing while it is null.
        /// </summary>
        MtFile fileLoaded;

        /// <summary>formCam mit CamiCube = Kamera-Schnittstelle</summary>
        CamiCube FormCam;

        /// <summary>Hier wird der Auto-Dispenser verarbeitet</summary>
        Stopwatch stopwatchDispense = new Stopwatch();

        /// <summary>Class für den Fehler-Display</summary>
        AlarmDisplay alarmDsp = new AlarmDisplay();

        string currDir = Application.StartupPath;

        #endregion Variables

        #region Events
        /// <summary>
        /// Created in FormGraphic_Shown, so it is null before the form is first shown; the
        /// mouse-move and resize handlers check for that.
        /// </summary>
        internal G3View g3view;

        /// <summary>öffet eine .t Datei</summary>
        /// <param name="file">der Pfad zum File</param>
        public void LoadFile(String file)
        {
            // The file is opened as an Mtasc-type MtFile, its title goes into the read-only file
            // box, and execGetMinMax runs right away, before any zoom or drawing uses the file.
            fileLoaded = new MtFile(file, (int)MtFile.MtFileType.Mtasc);
            textBoxProjectFilename.Text = fileLoaded.title; //MIT Punkt t
            fileLoaded.execGetMinMax();
        }

        public FormGrStat()
        {
            // Runtime values are read before InitializeComponent, so vdim and axisLett are ready
            // when Load builds the per-axis labels.
            mtagI = 0; //we work on the first mtag
            mtcAgi = "mtIAg" + mtagI;
            // The axis count is also published to IO.vDim.
            vdim = (uint)Mt.ReadInt(String.Format("mtag[{0}].vdim", mtagI));
            IO.vDim = vdim;
            axisLett = (String)Mt.ReadObject(mtcAgi + ".axisLett").obj;

            // Command string that Load and timer1 pass to Mt.ReadObject to get the current
            // coordinate object of this agent.
            Mt.cmdGetoc = String.Format("(drv.fag {0}).ocRead", mtagI);

            //SPRACHE INITIALISIEREN
            System.Threading.Thread.CurrentThread.CurrentUICulture = Mt.ciFormat;

            //Set the function to call when the MTaSC needs us to do something
            Mtasc.CAppDelegates_Func = new Mtasc.CAppDelegates_FuncType(MtDelegateCaller);

            // Controls are created last, after the runtime delegate has been registered.
            InitializeComponent();
        }

        /// <summary>
        /// ist das File geladen?
        /// </summary>
        /// <returns>true, wenn das File geladen ist</returns>
        public bool FileIsLoaded()
        {
            // True only when a file object exists and it carries a path.
            return fileLoaded != null && fileLoaded.fpath != null;
        }
        #endregion Events

        /// <summary>Reaktion auf Mtasc-Aktionen</summary>
        /// <param name="agI">index of agent issuing the event</param>
        /// <param name="fType">function type</param>
        /// <param name="fIndex">function index</param>
        /// <param name="mo">Mtasc object passed with event (one object + optional array)</param>
        /// <param name="ptDc">buffer to copy Dc coordinates (only if fType is DCallerType.movePtrDi)</param>
        /// <returns>0 wenn verarbeitet, sonst -1</returns>
        public int MtDelegateCaller(
            int agI,
            Mtasc.DCallerType fType,
            int fIndex,
            MtObject mo,
            int[] ptDc)
        {
            // Negative indices throw instead of returning -1, so the caller sees the failure as an
            // exception.
            if (agI < 0 || fIndex < 0)
            {
                throw new Exception("MtDelegateCaller(): undefined index agI or fIndex");
            }

            // Returns 0 for handled event types; any type not listed falls to default and returns
            // -1.
            switch (fType)
            {
                default:
                    return (-1);

                case Mtasc.DCallerType.print:
                    {
                        // For print events the function index is reused as the RGB background
                        // colour of rtbPrint2.
                        print(mo, (uint)fIndex);
                        return (0);
                    }

                case Mtasc.DCallerType.point:
                case Mtasc.DCallerType.line:
                case Mtasc.DCallerType.lineArray:
                case Mtasc.DCallerType.scan:
                case Mtasc.DCallerType.grPattern:
                    {
                        // Drawing primitives pass only type and index; no object data from mo is
                        // forwarded.
                        g3view.MtDeleg_Graph(
                                fType,
                                fIndex);
                        return (0);
                    }

                case Mtasc.DCallerType.send:
                    {
                        // The payload shape follows the array size: size 0 sends the scalar as one
                        // int, size 2 sends only element 0 plus a 0, size 5 sends all five
                        // elements; any other size draws nothing but still returns 0.
                        if (mo.arySize == 0)
                        {
                            g3view.MtDeleg_Graph(
                                    fType,
                                    fIndex,
                                    (int)mo.obj);

                        }
                        else if (mo.arySize == 2)
                        {
                            g3view.MtDeleg_Graph(
                                    fType,
                                    fIndex,
                                    (int)mo.mo(0),
                                    0);
                        }
                        else if (mo.arySize == 5)
                        {
                            g3view.MtDeleg_Graph(
                                    fType,
                                    fIndex,
                                    (int)mo.mo(0),
                                    (int)mo.mo(1),
                                    (int)mo.mo(2),
                                    (int)mo.mo(3),
                                    (int)mo.mo(4));
                        }
                        return (0);
                    }

                case Mtasc.DCallerType.movePtrCi:
                case Mtasc.DCallerType.movePtrDi:
                    {
                        // Function index 4 opens the jog dialog instead of moving the pointer;
                        // every other index forwards the first four entries of ptDc, so ptDc must
                        // hold at least four values.
                        if (fIndex != 4)
                        {
                            g3view.MtDeleg_Graph(
                                    fType,
                                    fIndex,
                                    ptDc[0],
                                    ptDc[1],
                                    ptDc[2],
                                    ptDc[3]);
                        }
                        else
                        {
                            // ShowDialog blocks this callback until the jog dialog closes, and a
                            // form shown modally has to be disposed explicitly.
                            FormHanddrive formHanddrive = new FormHanddrive();
                            formHanddrive.ShowDialog();
                            formHanddrive.Dispose();
                        }
                        return (0);
                    }
            }
        }

        /// <summary>
        /// konvertiert ein Objekt oder einen String zu String und gibt ihn in Rich TextBox aus
        /// </summary>
        /// <param name="obj">konvertiertes Object</param>
        /// <param name="color">Hintergrundfarbe als RGB-Wert</param>
        public void print(Object obj, UInt64 color)
        {
            // Stays empty when obj is neither an MtObject nor a String, so an empty line is
            // printed.
            String s = "";

            if (obj is MtObject)
            {
                MtObject mObj = (MtObject)obj;
                int sizei = mObj.arySize;
                if (sizei == 0)
                {
                    // Integer scalars show their low byte as an ASCII character in quotes,
                    // followed by the value in parentheses.
                    if (mObj.type == MtObject.MtType.INTEGER)
                    {
                        byte[] ba = new byte[1];
                        ba[0] = unchecked((byte)(sbyte)mObj.obj);
                        s = "'" + System.Text.Encoding.ASCII.GetString(ba) + "'(" + mObj.obj + ")";
                    }
                    else if (mObj.type == MtObject.MtType.FIXED)
                    {
                        // Fixed-point scalars get three decimals in the runtime culture.
                        s = ((double)mObj.obj).ToString("F3", Mt.ciFormat);
                    }
                    else
                    {
                        s = mObj.obj + "";
                    }
                }
                else
                {
                    // Array elements are joined with a space after each element, including the
                    // last one.
                    for (int i = 0; i < sizei; i++)
                    {
                        s += mObj.mo(i) + " ";
                    }
                }
            }
            else if (obj is String)
            {
                s = (string)obj;
            }

            // rtbPrint keeps a scrolling history, while rtbPrint2 shows only the latest text; any
            // exception here is swallowed, so printing never fails the caller.
            try
            {
                rtbPrint.ScrollToCaret();
                rtbPrint.AppendText(s + Environment.NewLine);
                // The colour is split into bytes: bits 16-23 give red, 8-15 green, 0-7 blue, so
                // 0xFF8000 yields R=255, G=128, B=0.
                rtbPrint2.BackColor = Color.FromArgb((int)((color >> 16) & 255),
                                                     (int)((color >> 8) & 255),
                                                     (int)(color & 255)
                                                    );
                rtbPrint2.Text = s;

            }
            catch
            {
            }
        }

        /// <summary>Wird aufgerufen, wenn das Fenster geladen wird</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void FormGraphic_Load(object sender, EventArgs e)
        {
            //NEUES ICON
            Icon = System.Drawing.Icon.FromHandle(Dralenix.Properties.Resources.DiSoft.GetHicon());

            //Labels für Koordinaten einrichten
            labCoord = new Label[vdim];
            // The designer labels serve only as templates and stay hidden; the per-axis copies are
            // what the user sees.
            labCoord0.Visible = false;

            //Labels für Achsen einrichten
            labAx = new Label[vdim];
            labAx0.Visible = false;

            //erste Werte initialisieren
            oc = Mt.ReadObject(Mt.cmdGetoc); // drv.fag 0.ocRead
            ocPump = 1 + (double)Mt.ReadObject("DisPump.getPosml").obj; //causes that the values are not equal at the beginning

            //Labels initialisieren
            for (int i = 0; i < vdim; i++)
            {
                labCoord[i] = new Label();
                // Each copy is built from the template with an offset of i*10;
                // splitContainer2_Panel2_Resize later sets the final height and position.
                TmLib.CopyControlDy(labCoord0, labCoord[i], i * 10);
                labCoord[i].Text = string.Format(Mt.ciFormat, ocFmt, oc.mo(i));

                labAx[i] = new Label();
                TmLib.CopyControlDy(labAx0, labAx[i], i * 10);
                // One letter per axis, taken by index from axisLett.
                labAx[i].Text = axisLett[i] + "";
            }

            //start timers
            timer1.Enabled = true;
            // Enabling timer1 also marks the form as loaded for splitContainer2_Panel2_Resize,
            // which does nothing until then.
            timer2Slow.Enabled = true;

            //toolstrip-Button-text fürNeedleSensor ändern
            if (Mt.ReadInt("PGlb.needleSensorUsed") == 1) //needleSensorUsed
            {
                // The S1 button appears only when the needle-sensor flag equals 1, and its text
                // comes from the XML settings.
                toolStripButtonS1.Visible = true;
                toolStripButtonS1.Text = (String)Mt.ReadObject("MtApp.xml.Disoft.SpecialFunc.v0.!A!Text").obj;
            }
            else
            {
                toolStripButtonS1.Visible = false;
            }

            // DisPurgingHow_NEW
            toolStripButtonS2.Text = (String)Mt.ReadObject("MtApp.xml.Disoft.SpecialFunc.v1.!A!Text").obj;

            //has the Machine a Camera?
            if (Mt.ReadInt("PGlb.camUsed") == 3)
            {
                // Only camUsed values 3 and 0 send a cam-mode command; any other value leaves the
                // cam mode as it is.
                Mt.Exec("StatGlb.setCamMode 2 0;");
            }
            else if (Mt.ReadInt("PGlb.camUsed") == 0)
            {
                Mt.Exec("StatGlb.setCamMode 0 2;");
            }

            //localize texts
            UpdateLocalization();

            // start timer
            UpdateTimerDispense();

            // selected Cartidge Button
            updateSelectedCartridge();

            //always maximized
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Sets every user-visible text from the localization tables and records the language, so
        /// timer2Slow calls it again only after the language changes.
        /// </summary>
        public void UpdateLocalization()
        {
            // localize GUI Texts
            Text = Localization.Localize.Texts("Title");
            labelAutoDispense.Text = Localization.Localize.Texts("labelAutoDispense");
            tsbtnOpenFile.Text = Localization.Localize.Texts("open");
            toolStripButtonStart.Text = Localization.Localize.Texts("start");
            toolStripButtonStop.Text = Localization.Localize.Texts("stop");
            toolStripButtonRef.Text = Localization.Localize.Texts("referencing");
            // Runs after Load has set the S1 and S2 texts from XML, so for visible buttons the
            // localized text replaces the XML text.
            if (toolStripButtonS2.Visible)
                toolStripButtonS2.Text = Localization.Localize.Texts("Purge");
            if (toolStripButtonS1.Visible)
                toolStripButtonS1.Text = Localization.Localize.Texts("NeedleSensor");
            labelProgrammName.Text = Localization.Localize.Texts("file") + ":";
            btnGrNew.Text = Localization.Localize.Texts("new");
            actLang = Localization.Localize.actual_lang;
        }

        /// <summary>
        /// Restarts the auto-dispense countdown from a full interval, and the stopwatch restarts
        /// with it so timer1 can show the remaining time.
        /// </summary>
        public void UpdateTimerDispense()
        {

            // A running countdown is stopped first, so the start below begins a fresh interval
            // instead of continuing an old one.
            if (timerDispense.Enabled == true)
            {
                timerDispense.Stop();
                stopwatchDispense.Reset();
            }

            // The setting is in minutes and Int32.Parse throws if the text is not an integer.
            int AutoInterval = Int32.Parse(Mt.ReadObject("MtApp.xml.Disoft.GlobalSettings.v0.!A!Interval").obj.ToString()); // in minuten
            if (AutoInterval > 0)
            {
                // For example, a setting of 15 gives 15*60*1000 = 900000 ms.
                timerDispense.Interval = AutoInterval * 60 * 1000; // minutes * 60 seconds * 1000 ms
                timerDispense.Start();
                stopwatchDispense.Reset();
                stopwatchDispense.Start();
            }
            else
            {
                // With an interval of zero or less the timer stays stopped and the countdown label
                // is hidden.
                labelAutoDispense.Visible = false;
            }
        }

        //second part part of loading
        private void FormGraphic_Shown(object sender, EventArgs e)
        {
            //puting the TOOL in the drawarea
            pboxOc.Dock = DockStyle.Fill;
            // Both picture boxes fill their parent once nested, so the shape layer covers the
            // whole coordinate area.
            pboxShapes.Dock = DockStyle.Fill;
            // pboxTool becomes a child of pboxShapes, so the tool marker position that timer1 sets
            // is relative to the drawing area.
            pboxOc.Controls.Add(pboxShapes);
            pboxShapes.Controls.Add(pboxTool);
            // G3View is created only after the picture boxes are nested, so it receives the final
            // control hierarchy.
            g3view = new G3View(this);

            //calculation of the labels
            splitContainer2_Panel2_Resize(null, null);

            //read position and size of window and labels from XML
            TmLib.XmlReadControlPosition(this, mtagI);
            // Restoring the saved sizes can resize Panel2 again, which re-runs the label layout
            // with the restored dimensions.
            TmLib.XmlReadControlPosition(splitContainer1, mtagI);

            //Zoom to Machinelimits
            g3view.zoomAllMcLim();
        }


        /// <summary>
        /// When a stop or emergency is active, the run request becomes a stop command and nothing
        /// is started.
        /// </summary>
        public void RunNc()
        {
            if (NcStopped)
            {
                Mt.Exec("mstop '0'");
                return;
            }
            try
            {
                if (fileLoaded != null)
                {
                    // With autoRefMode 1 the reference run happens only while StatGlb.CallCnt is
                    // 0; with autoRefMode 2 it happens before every run; with 0 it never happens.
                    if (Mt.ReadInt("PGlb.autoRefMode") >= 1 && Mt.ReadInt("(StatGlb.CallCnt == 0) or (PGlb.autoRefMode == 2)") >= 1)
                        RunRef();
                    // Auto-dispense is halted while the program starts; timer1 restarts it once
                    // the runtime reports no running program.
                    fileLoaded.execNc();
                    timerDispense.Stop();
                    stopwatchDispense.Stop();
                }
            }
            catch (Exception ex)
            {
                // Any failure while referencing or starting is shown in a message box instead of
                // being passed on.
                Mt.MsgBox(ex.Message);
            }
        }

        public void RunRef()
        {
            // Refused while a program runs or another reference is in progress; the message is
            // printed with colour 0, a black background.
            if (NcRunning || NcBusy)
            {
                print("Not allowed while a Program is running", 0);
                return;
            }
            // NcBusy stays true only while the reference macro call runs, so the status shows
            // yellow if a tick falls into that time.
            NcBusy = true;
            Mt.Exec("fcallP (MtApp.path & \"/Macros/Refsrch.ts\") -1;");
            NcBusy = false;
        }

        /// <summary>fortlaufende Aktion mit Ausgabe der Koordinaten</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (locked1)
            {
                return;
            }
            locked1 = true;

            // UPDATE POSITION LABELS
            ocPrv = oc;
            // The previous object is kept so that only labels whose value changed get new text,
            // which avoids redrawing every label on every tick.
            oc = Mt.ReadObject(Mt.cmdGetoc);

            for (int i = 0; i < vdim; i++)
            {
                if (!oc.mo(i).Equals(ocPrv.mo(i)))
                {
                    labCoord[i].Text = string.Format(Mt.ciFormat, ocFmt, oc.mo(i));
                }
            }

            ocPumpPrv = ocPump;
            // The pump label changes only when the pump position differs from the last tick;
            // Load's +1 offset ensures the first tick writes it.
            ocPump = (double)Mt.ReadObject("DisPump.getPosml").obj;
            if (ocPump != ocPumpPrv)
            {
                labCoordPumpe.Text = string.Format(Mt.ciFormat, ocFmt, ocPump);
            }

            //Reload Tool-Position
            MtObject ocDc = Mt.ReadObject("(vtrans.trMc2Dc.transVct (drv.fag 0).mcRead)._");
            // The tool's machine position is read in display coordinates and the marker is centred
            // on it: x=100 with a width of 20 gives Left=90.
            int x = (int)(double)ocDc.mo(0);
            int y = (int)(double)ocDc.mo(1);
            pboxTool.Left = x - pboxTool.Width / 2;
            pboxTool.Top = y - pboxTool.Height / 2;


            //More common tasks as errorchecking and so on
            Mt.Exec("plc.timer1");
            // Bit 1 of this count drives the blink below: counts 2, 3, 6, 7 and so on pass
            // (timerCnt & 2) != 0, so at 200 ms per tick a stopped machine shows red for 400 ms
            // and then yellow or green for 400 ms.
            timerCnt++;

            // These flags are refreshed on every tick, and RunNc and RunRef depend on their
            // current values.
            NcRunning = Mt.ReadInt("StatGlb.ncRunning") > 0;
            NcStopped = Mt.ReadInt("(StatGlb.mstop[0] > 0) or (plc.emergency > 1)") > 0;
            GrRunning = Mt.ReadInt("mtag[0].epiGr") > 0;

            // update Status
            if (NcStopped && (timerCnt & 2) != 0)
            {
                // The stop state wins only during the red phase of the blink; otherwise busy shows
                // yellow and idle shows green.
                pboxMachineStat.BackColor = Color.Red;
            }
            else if (NcRunning || NcBusy)
            {
                pboxMachineStat.BackColor = Color.Yellow;
            }
            else
            {
                pboxMachineStat.BackColor = Color.LightGreen;
            }


            //copy from MDL.lib
            Mt.Exec("StatGlb.mstop[0] = mtIAg0.fag.mstop; StatGlb.mstop[1] = mtIAg1.fag.mstop;");

            //is done at end of timer to let the system do anything it wants
            locked1 = false;


            // ====== AUTO-DISPENSE WATCHER ======
            // stop and show
            if (timerDispense.Enabled == true)
            {
                // While the editor or the pump dialog is visible, the countdown pauses: timer and
                // stopwatch stop and the label is hidden.
                if ((IO.frmEdit != null && IO.frmEdit.Visible == true) || (formDispense != null && formDispense.Visible == true))
                {
                    timerDispense.Stop();
                    stopwatchDispense.Stop();
                    labelAutoDispense.Visible = false;
                }
                else
                {
                    // Shows the remaining time as interval minus elapsed; for example 900000 -
                    // 125000 ms = 775000 ms is shown as 00:12:55.
                    labelAutoDispense.Text = Localization.Localize.Texts("labelAutoDispense") + " " + TimeSpan.FromMilliseconds(timerDispense.Interval - stopwatchDispense.ElapsedMilliseconds).ToString(@"hh\:mm\:ss");
                    labelAutoDispense.Visible = true;
                }

                // start again
            }
            else if (timerDispense.Enabled == false && timerDispense.Interval > 0 && Mt.ReadInt("StatGlb.ncRunning") == 0)
            {
                // The countdown restarts only when no program runs and neither dialog is visible;
                // UpdateTimerDispense starts a full interval, so a paused countdown begins again
                // instead of resuming.
                if ((IO.frmEdit == null || IO.frmEdit.Visible == false) && (formDispense == null || formDispense.Visible == false))
                    UpdateTimerDispense();
            }
            else
            {
                // Reached when the countdown is off and a program is running.
                labelAutoDispense.Visible = false;
            }
        }

        /// <summary>fortlaufende Aktion mit Update von Position der Nadel und der Kamera</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void timer2Slow_Tick(object sender, EventArgs e)
        {
            //Diese Schleife verhindert das kumulative Melden von Events, wenn die Erledigung länger dauert als die Taktzeit des Timers.
            if (locked2)
            {
                return;
            }
            locked2 = true;

            //umzeichnen bei Änderungen
            if (Mt.ReadInt("CtrlGlb.redraw") > 0)
            {
                // The redraw flag is cleared before redrawing, so a request raised during the
                // redraw triggers another one on a later tick.
                Mt.Exec("CtrlGlb.redraw = 0");
                btnGrNew_Click(null, null);
            }

            //pumpe
            if (Mt.ReadInt("StatGlb.mstop[1]") != 0)
            {
                // While the pump's stop flag is set, the pump label toggles between pink and the
                // control colour on every 300 ms tick.
                if (labCoordPumpe.BackColor == SystemColors.Control)
                {
                    labCoordPumpe.BackColor = Color.Pink;
                }
                else
                {
                    labCoordPumpe.BackColor = SystemColors.Control;
                }
            }
            else if (labCoordPumpe.BackColor != SystemColors.Control)
            {
                // Once the stop clears, the normal colour is restored.
                labCoordPumpe.BackColor = SystemColors.Control;
            }

            //JoggingDialog
            if (Mt.ReadInt("CtrlGlb.jogFormRq") != 0)
            {
                // A jog request opens a modeless jog dialog only when the runtime reports none
                // open; the request is cleared in either case.
                if (Mt.ReadInt("StatGlb.jogFormOpen") == 0)
                {
                    (new FormHanddrive()).Show();
                }
                Mt.Exec("CtrlGlb.jogFormRq = 0");
            }

            //StartButton
            if (Mt.ReadInt("CtrlGlb.prgStart") != 0)
            {
                // A start request raised by a script runs RunNc, and the flag is cleared after the
                // call returns.
                RunNc();
                Mt.Exec("CtrlGlb.prgStart = 0");
            }

            //alarmbits
            alarmDsp.update((ulong)Mt.ReadInt("StatGlb.alarmBits"), rtbError);

            //Bei Unlock kommt hier evtl. keine Aktion.
            locked2 = false;

            // NeedleSensorBTN_TEXT
            if (Mt.ReadInt("PGlb.needleSensorUsed") == 1) //needleSensorUsed
            {
                // Visibility is checked on every slow tick, so a change of the needle-sensor
                // setting takes effect without a restart.
                toolStripButtonS1.Visible = true;
                toolStripButtonS1.Text = (String)Mt.ReadObject("MtApp.xml.Disoft.SpecialFunc.v0.!A!Text").obj;
            }
            else { toolStripButtonS1.Visible = false; }

            //is the Language changed -> Update the language
            if (actLang != Localization.Localize.actual_lang)
            {
                // UpdateLocalization runs only when the current language differs from the one it
                // last recorded.
                UpdateLocalization();
            }
        }

        private void timerDispense_Tick(object sender, EventArgs e)
        {
            // Clicking S2 runs the purge script and UpdateTimerDispense, which restarts the timer
            // and stopwatch; the stopwatch is then restarted once more.
            toolStripButtonS2.PerformClick();
            stopwatchDispense.Restart();
        }

        /// <summary>Wird aufgerufen, wenn das Fenster geschlossen wird</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void FormGraphic_FormClosing(object sender, FormClosingEventArgs e)
        {
            //AutoExit-Script starten
            Mt.Exec("fcall MtApp.path & \"/AutoExit.ts\";");

            //timer stoppen
            timer1.Enabled = false;
            // Both polling timers stop while the form closes, so no tick polls the runtime
            // afterwards.
            timer2Slow.Enabled = false;

            //saving the position of the Form & Splitcontainer
            TmLib.XmlSaveControlPosition(this, mtagI);
            // Window and splitter positions are saved under the agent index, and FormGraphic_Shown
            // reads them back.
            TmLib.XmlSaveControlPosition(splitContainer1, mtagI);
        }



        private void splitContainer2_Panel2_Resize(object sender, EventArgs e)
        {
            //noch nicht ganz geladen
            if (timer1.Enabled == false)
            {
                // timer1 is enabled only at the end of Load, so this skips resizes that happen
                // before the label arrays exist.
                return;
            }

            //Labels verschieben und in der Höhe auf die vorhandenen Achsen anpassen
            for (int i = 0; i < vdim; i++)
            {
                // Each axis gets a quarter of an equal share of the panel height: 317 px with 4
                // axes gives 79, and 79/4 = 19 px per row; with vdim 0 the loop, and its division,
                // never runs.
                int rowHeight = (splitContainer2.Panel2.Height / (int)vdim);
                rowHeight = rowHeight / 4;
                labCoord[i].Height = labAx[i].Height = rowHeight;
                labCoord[i].Top = labAx[i].Top = i * rowHeight;
                // The coordinate label takes the panel width left over beside the axis letter
                // label.
                labCoord[i].Width = splitContainer2.Panel2.Width - labAx[i].Width;
                // The font size is the row height minus 6, capped at a tenth of the label width: a
                // 19 px row gives 13, which stays under 171/10 = 17.
                float fsize = rowHeight - 6;
                if (fsize > labCoord[i].Width / 10)
                {
                    fsize = labCoord[i].Width / 10;
                }
                labCoord[i].Font = TmLib.ChangeFontSize(labCoord[i].Font, fsize);
            }
        }

        /// <summary>Ein Ziehen in der Zeichenfläche verschiebt die Ansicht</summary>
        private void pboxShapes_MouseDown(object sender, MouseEventArgs e)
        {
            // The press position becomes the start of the drag.
            g3view.MouseMove(e.Location);
            g3view.mouseDown = true;
        }

        private void pboxShapes_MouseMove(object sender, MouseEventArgs e)
        {
            if (g3view != null)
            {
                g3view.MouseMove(e.Location);
            }
        }

        private void pboxShapes_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button clears the drag state that MouseDown set.
            g3view.mouseDown = false;
        }

        private void pboxOc_SizeChanged(object sender, EventArgs e)
        {
            if (g3view != null)
            {
                // Resizes are forwarded only once G3View exists.
                g3view.Resize();
            }
        }

        #region ToolButtons

        /// <summary>öffnen einer .t Datei</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        public void tsbtnOpenFile_Click(object sender, EventArgs e)
        {
            //rudimentary "monitoring"
            if (Mt.ReadInt("StatGlb.ncRunning") != 0)
            {
                // No file can be opened while the runtime reports a running program.
                MessageBox.Show(Localization.Localize.Texts("ErrorMachineInAction"));
                return;
            }

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Disoft Files (*.t)|*.t|All files (*.*)|*.*";

            openFileDialog1.InitialDirectory = Program.PROJECT_BASE_PATH;
            openFileDialog1.Multiselect = false;
            // The dialog result is ignored; an empty FileName is what marks a cancel.
            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName != "")
            {
                // The file is loaded through IO, then the view zooms to the machine limits and the
                // graphic is run.
                IO.LoadDisoftFile(openFileDialog1.FileName);

                g3view.zoomAllMcLim();

                //exec Graphic
                fileLoaded.execGr(g3view);
            }
        }

        /// <summary>Tool auf Refenzierungs-Fahrt setzen und referenzieren</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void toolStripButtonRef_Click(object sender, EventArgs e)
        {
            RunRef();
        }

        /// <summary>Programm an der Machine starten</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void toolStripButtonStart_Click(object sender, EventArgs e)
        {
            // The Start button goes through IO.RunNc and does not call this form's RunNc directly.
            IO.RunNc();
        }

        /// <summary>Programm an der Machine stoppen</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            // Stopping is a single runtime abort command; no local flags are changed here.
            Mt.Exec("_PrgAbort 2");
        }

        /// <summary>Bearbeitenfenster öffnen</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Reaktion der Taste auf verschiedene Momente</param>
        private void FormGrStat_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled, so the form receives these keys before the focused control.
            if (e.KeyCode == Keys.Escape) //Esc gedrückt => G-Code-Edit öffnen
            {
                //check if edit window in open
                if (IO.frmEdit != null && IO.frmEdit.Visible == true)
                {
                    IO.frmEdit.Focus();
                    return;
                }

                // When the file disoft.p exists in the current working directory, opening the
                // editor requires the password dialog to return OK.
                if (File.Exists("disoft.p"))
                {
                    //open the Passwortdialog
                    FormPassPrompt form = new FormPassPrompt();
                    form.ShowDialog();

                    //if the password is correct, open the Editwindow
                    if (form.DialogResult == DialogResult.OK)//Password is Ok, open the Main menu
                    {
                        if (IO.frmEdit == null || IO.frmEdit.Visible == false)
                        {
                            FormEdit fedit = new FormEdit(this, mtagI);
                            fedit.Show();
                        }
                        else if (IO.frmEdit != null && IO.frmEdit.Visible == true) // getting focus if it already exists
                        {
                            IO.frmEdit.Focus();
                        }
                        else
                        {
                            IO.frmEdit.Show();
                        }
                    }
                    form.Dispose();
                }
                else // Password is NOT set
                {
                    // With no password file the editor opens right away, or an editor that is
                    // already visible gets focus.
                    if (IO.frmEdit == null || IO.frmEdit.Visible == false)
                    {
                        FormEdit fedit = new FormEdit(this, mtagI);
                        fedit.Show();
                    }
                    else if (IO.frmEdit != null && IO.frmEdit.Visible == true) // getting focus if it already exists
                    {
                        IO.frmEdit.Focus();
                    }
                    else
                    {
                        IO.frmEdit.Show();
                    }
                }
            }
            // Each F3 press opens a new, separate editor window.
            if (e.KeyCode == Keys.F3) //F3 pressed => open MTaSC-Editor
            {
                (new FormTestMTasc()).Show();
            }
            // F2 toggles the camera form: it is created on the first press, shown when hidden, and
            // closed when visible.
            if (e.KeyCode == Keys.F2) //F2 pressed => open camera-image (with crosses)
            {
                if (FormCam == null)
                {
                    FormCam = new CamiCube();
                    FormCam.Show();
                }
                else if (!FormCam.IsVisible)
                {
                    FormCam.Show();
                }
                else
                {
                    FormCam.Close();
                }
            }
        }

        #endregion ToolButtons

        #region Graphicbuttons

        /// <summary>Grafik neu zeichnen</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void btnGrNew_Click(object sender, EventArgs e)
        {
            // check for modified Data and save Dialog
            if (!IO.CheckIfSaved()) return; //Yes/No/Cancel <=> true/false/cancel

            // Runs after the save check, and only when a file is loaded.
            if (fileLoaded == null)
                return;

            // The current zoom mode is kept: machine-limits mode zooms to the limits again, any
            // other mode zooms to the graphic.
            if (g3view.zoomMode == G3View.ZoomMode.McLim)
                g3view.zoomAllMcLim();
            else
                g3view.zoomAllGraph();

            fileLoaded.execGr(g3view);
        }

        /// <summary>Ansicht auf die ganze Grafik zoomen</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void btnGrAll_Click(object sender, EventArgs e)
        {
            // check for modified Data and save Dialog
            if (!IO.CheckIfSaved()) return; //Yes/No/Cancel <=> true/false/cancel

            if (fileLoaded == null)
                return;

            // Zooms to the extent of the graphic and then runs the graphic again.
            g3view.zoomAllGraph();
            fileLoaded.execGr(g3view);
        }


        /// <summary>Ansicht auf Machinenlimits zoomen</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Contains the event data.</param>
        private void btnGrMcLim_Click(object sender, EventArgs e)
        {
            // The zoom is applied first; the save check and the file check decide only whether the
            // graphic is run again.
            g3view.zoomAllMcLim();

            // check for modified Data and save Dialog
            if (!IO.CheckIfSaved()) return; //Yes/No/Cancel <=> true/false/cancel

            if (fileLoaded == null)
                return;

            fileLoaded.execGr(g3view);
        }

        #endregion Graphicbuttons

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void buttonDispenser_Click(object sender, EventArgs e)
        {
            // The pump dialog is modal, and the cartridge name on the button is refreshed after it
            // closes.
            formDispense = new FormDispensierPumpe();
            formDispense.ShowDialog();
            formDispense.Dispose();

            updateSelectedCartridge();
        }

        private void updateSelectedCartridge()
        {
            // Reads the current cartridge index from the XML settings, then shows the name of that
            // list entry on the button.
            buttonDispenser.Text = (String)Mt.ReadObject("*CartrList[" + Mt.ReadInt("scall MtApp.xml.Disoft.CartrList.!A?iCurr") + "].name").obj;
        }

        private void toolStripButtonS1_Click(object sender, EventArgs e)
        {
            // Runs the script stored for special function v0 in the XML settings.
            Mt.Exec("scall MtApp.xml.Disoft.SpecialFunc.v0.!A!MtascCode"); //needleSenCheck
        }

        private void toolStripButtonS2_Click(object sender, EventArgs e)
        {
            // Runs the script stored for special function v1; the call afterwards restarts the
            // countdown, so a manual purge also resets the auto-dispense interval.
            Mt.Exec("scall MtApp.xml.Disoft.SpecialFunc.v1.!A!MtascCode"); //DisPurgingHow_NEW
            UpdateTimerDispense(); // reset timer if it is waiting for the next Dispense
        }

        #region Variables Zusatz
        /// <summary>
        /// Maps alarm bits 0 to 6 to localized texts and colours and writes the active ones into a
        /// rich text box.
        /// </summary>
        private class AlarmDisplay
        {
            ulong alarmBits = 0;
            /// <summary>
            /// Texts are localized once, when the form creates this object, so a later language
            /// switch does not change them.
            /// </summary>
            String[] textArray = { Localization.Localize.Texts("EmergPressed"),
                                   Localization.Localize.Texts("SwLimits"),
                                   Localization.Localize.Texts("HwLimits"),
                                   Localization.Localize.Texts("RefRequired"),
                                   Localization.Localize.Texts("ErrDisPumpPos"),
                                   Localization.Localize.Texts("ErrDisPumpMat"),
                                   Localization.Localize.Texts("InBasePos")
                                 };
            /// <summary>
            /// Colours line up by index with textArray; both hold seven entries.
            /// </summary>
            Color[] textColors = { Color.Red,
                                   Color.Red,
                                   Color.Red,
                                   Color.Blue,
                                   Color.Red,
                                   Color.Red,
                                   Color.Blue,
                                 };

            public void update(ulong bits, RichTextBox rtb)
            {
                // The box is rebuilt only when the bits change; the starting value 0 means no
                // rebuild happens while there are no alarms.
                if (this.alarmBits != bits)
                {
                    this.alarmBits = bits;
                }
                else
                {
                    return;
                }

                rtb.Clear();
                for (int i = 0; i < textArray.Length; i++)
                {
                    // Only bits 0 to 6 are checked: bits = 9 (binary 1001) lists EmergPressed in
                    // red and RefRequired in blue.
                    if ((alarmBits & (1UL << i)) != 0)
                    {
                        int oldLen = rtb.TextLength;
                        // Each line adds the runtime's extra text for that bit after the localized
                        // text.
                        rtb.AppendText(textArray[i] + Mt.GetString("*StatGlb.AlarmTextX[" + i + "]") + "\n");
                        // The text just appended is selected so that the colour applies to it.
                        rtb.Select(oldLen, rtb.TextLength - 1);
                        rtb.SelectionColor = textColors[i];
                    }
                }

                // The selection is collapsed so that the last colour is not left highlighted.
                rtb.SelectionLength = 0;
            }
        }
        #endregion Variables Zusatz
    }
}
