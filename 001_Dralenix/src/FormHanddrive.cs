/*
 * Jog dialog that moves the machine axes by hand, either step by step from the arrow buttons or
 * from a jog wheel, by passing script strings to Mt. The mouse handlers only record axis, sign and
 * press state. The 100 ms timer tick turns that state into commands, polls the jog wheel and ends
 * every pass with "mp;". Load increments StatGlb.jogFormOpen and FormClosed decrements it, so the
 * two must stay paired. Callers read useLastPos after the dialog closes to learn whether Enter or
 * Cancel ended it.
 */
namespace Dralenix {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Localization;

    public partial class FormHanddrive : Form {
        private Button buttonEsc;
        /// <summary>
        /// True while a jog button is held. Any key other than Ctrl clears it. The tick reads it to
        /// tell a short click from a long press.
        /// </summary>
        private bool pressing; 
        /// <summary>
        /// Counts timer ticks since the button went down, starting at 1. A value of 0 means no
        /// press is pending.
        /// </summary>
        private int pressTime; 
        /// <summary>
        /// Axis index 0, 1 or 2 for X, Y or Z, set by the buttons. The tick overwrites it from
        /// StatGlb.jogWhlIAx whenever jog_check reports a change.
        /// </summary>
        private int iAxis; 
        private bool jogWheelActive; 
        private String jogWheelDspFmt;
        /// <summary>
        /// Set just before Close. It is true for the Enter button or an ENTER jog key, and false
        /// for Cancel.
        /// </summary>
        public bool useLastPos;

        /// <summary>
        /// Guard against overlapping ticks: a tick that finds it set returns at once.
        /// </summary>
        private bool locked;
        private Button buttonYUp;
        private Button buttonYDown;
        private Button buttonXLeft;
        private Button buttonXRight;
        private Button buttonZUp;
        private Button buttonZDown;
        private Label label1;
        private Timer timerWorker;
        private Label label2;
        private Button buttonGotoOldPos;
        private Label labOldPos;
        private Button buttonUseLastPos;
        private GroupBox grpBoxGui;
        private Label labJogWheel;
        /// <summary>
        /// Sign "+" or "-" that is pasted into the script expressions moving the axis.
        /// </summary>
        private string dir = "+";

        public FormHanddrive() {
            this.InitializeComponent();
        }

        private void FormHanddrive_Load(object sender, EventArgs e) {
            Text = Localize.Texts("handdrive");
            jogWheelDspFmt = Localize.Texts("jogwheelDspFmt");

            label1.Text = Localize.Texts("FormHanddriveLabelFast");
            label2.Text = Localize.Texts("FormHanddriveLabelKont");
            buttonEsc.Text = Localize.Texts("Abort");
            buttonUseLastPos.Text = Localize.Texts("EnterUsePos");
            
            this.Icon = Icon.FromHandle(Properties.Resources.PrivaVio.GetHicon());

            Mt.Exec("mreset; mp_f = PGlb.jogSpeedSlow; MvPar; _ilIncr StatGlb.jogFormOpen;");
            // Overrides the designer's 1000 ms interval, so the press thresholds in the tick count
            // in 100 ms steps.
            timerWorker.Interval = 100;
            timerWorker.Enabled = true;

            try {
                labOldPos.Text = "";
                // Builds one value per axis with two decimals and two trailing spaces, e.g. "12.50
                // 0.00  3.25  ". Any read failure leaves the label empty.
                for (uint i = 0; i < IO.vDim; i++)
                    labOldPos.Text += ((double)Mt.ReadObjectFmt("StatGlb.jogPos[{0}]", i).obj).ToString("F2", Mt.ciFormat) + "  ";
            } catch {
                labOldPos.Text = "";
            }

            Obdalia.TmLib.XmlReadControlPosition(this, 0);
            IO.frmHanddrive = this;

            Mt.Exec("jog_check 1");
            // Makes the first tick read the jog state even when jog_check reports 0.
            firstTimerTick = true;
        }

        private bool firstTimerTick = true;
        /// <summary>
        /// Refreshes the jog-wheel state when needed, then runs the button press logic. Example: a
        /// press sets pressTime to 1, and ticks raise it to 2 and 3. If the button is released
        /// before the tick that sees 3, the next tick adds one PGlb.jogStep with CoordRnd. If it is
        /// still held at 3, that tick adds 1000 to the target once, and after release the tick with
        /// pressTime above 3 sends the stop and rounds the target.
        /// </summary>
        private void timerWorker_Tick(object sender, EventArgs e) {
            if (locked)
                return;
            locked = true;

            int iValue = Mt.ReadInt("jog_check");

            if (iValue != 0 || firstTimerTick) {
                firstTimerTick = false;

                string sKey = (string)Mt.ReadObject("*StatGlb.jogKey").obj;
                // The ENTER key in StatGlb.jogKey is cleared first so it is not handled twice. It
                // then acts like the Enter button and closes the dialog.
                if (sKey == "ENTER") {
                    Mt.Exec("StatGlb.jogKey = &(\"\")");
                    buttonUseLastPos_Click(null, null);
                    return;
                }

                iAxis = Mt.ReadInt("StatGlb.jogWhlIAx");

                // While the wheel is active, the button group is disabled and any pending button
                // press is dropped, so buttons and wheel never drive the axis in the same pass.
                if (jogWheelActive) {
                   if (Mt.ReadInt("StatGlb.jogWhlActive") == 0) {
                        grpBoxGui.Enabled = true;
                        labJogWheel.Enabled = false;
                        jogWheelActive = false;
                    }
                } else if (Mt.ReadInt("StatGlb.jogWhlActive") != 0) {
                    grpBoxGui.Enabled = false;
                    labJogWheel.Enabled = true;
                    jogWheelActive = true;

                    this.pressing = false;
                    this.pressTime = 0;
                }

                // jogWheelDspFmt gets the axis letter and the StatGlb.jogWhlMd value as its two
                // format arguments.
                labJogWheel.Text = String.Format(jogWheelDspFmt, FormGrStat.axisLett[iAxis], Mt.ReadObject("*StatGlb.jogWhlMd").obj);
            }

            if (pressing) {
                if (pressTime == 3)
                    Mt.ExecFmt("_ocNext[{0}] = _ocNext[{0}] {1} 1000", iAxis, dir);
            } else {
                if (pressTime > 0 && pressTime <= 3)
                    Mt.ExecFmt("_ocNext[{0}] = CoordRnd _ocNext[{0}] {1} PGlb.jogStep[{0}]", iAxis, dir);
            }
            
            if (pressing) {
                pressTime++;            
            }
            else {
                if (pressTime > 3) {
                    Mt.ExecFmt("mstop '1';  sleep 100; mreset; _ocNext[{0}] = CoordRnd _ocNext[{0}];", iAxis);
                }
                pressTime = 0;
            }

            // While the wheel is active, the axis target follows the wheel's oc value on every
            // tick.
            if (jogWheelActive) {
                Mt.ExecFmt("_ocNext[{0}] = (*StatGlb.jogWhl).oc[{0}]", iAxis);
            }

            Mt.Exec("mp;");

            locked = false;
        }


        /// <summary>
        /// Each MouseDown sets axis and sign and starts the tick count at 1. Each MouseUp only
        /// clears pressing, leaving the tick to choose between a single step and a stop.
        /// </summary>
        private void buttonYUp_MouseDown(object sender, MouseEventArgs e) {
                        
            pressing = true;            
            pressTime = 1;
            iAxis = 1;
            dir = "+";         
        }
        private void buttonYUp_MouseUp(object sender, MouseEventArgs e) {
            pressing = false;            
        }

        private void buttonYDown_MouseDown(object sender, MouseEventArgs e) {
            pressing = true;
            pressTime = 1;
            iAxis = 1;
            dir = "-";
        }
        private void buttonYDown_MouseUp(object sender, MouseEventArgs e) {
            pressing = false;
        }

        private void buttonXLeft_MouseDown(object sender, MouseEventArgs e) {
            pressing = true;
            pressTime = 1;
            iAxis = 0;
            dir = "-";
        }
        private void buttonXLeft_MouseUp(object sender, MouseEventArgs e) {
            pressing = false;
        }

        private void buttonXRight_MouseDown(object sender, MouseEventArgs e) {
            pressing = true;
            pressTime = 1;
            iAxis = 0;
            dir = "+";
        }
        private void buttonXRight_MouseUp(object sender, MouseEventArgs e) {
            pressing = false;
        }

        private void buttonZUp_MouseDown(object sender, MouseEventArgs e) {
            pressing = true;
            pressTime = 1;
            iAxis = 2;
            dir = "+";
        }
        private void buttonZUp_MouseUp(object sender, MouseEventArgs e) {
            pressing = false;
        }

        private void buttonZDown_MouseDown(object sender, MouseEventArgs e) {
            pressing = true;
            pressTime = 1;
            iAxis = 2;
            dir = "-";
        }
        private void buttonZDown_MouseUp(object sender, MouseEventArgs e) {
            pressing = false;
        }


        private void FormHanddrive_KeyDown(object sender, KeyEventArgs e) {            
            // Holding Ctrl alone switches to PGlb.jogSpeedFast, and releasing it restores the slow
            // speed. KeyPreview lets the form see these keys before the focused button does.
            if (e.KeyCode == Keys.ControlKey && e.Modifiers == Keys.Control) {
                Mt.Exec("mp_f = PGlb.jogSpeedFast; MvPar;");
            } else
                pressing = false;            
        }

        private void FormHanddrive_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.ControlKey && e.Modifiers == Keys.None) {
                Mt.Exec("mp_f = PGlb.jogSpeedSlow; MvPar;");
            } else
                pressing = false;
        }

        private void FormHanddrive_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
        }

        private void FormHanddrive_FormClosed(object sender, FormClosedEventArgs e) {
            // Stores getoc into StatGlb.jogPos, which Load lists in labOldPos next time. It then
            // stops the timer so no tick runs after IO.frmHanddrive is cleared.
            Mt.Exec("StatGlb.jogPos = getoc; _ilDecr StatGlb.jogFormOpen; mreset;");
            timerWorker.Enabled = false;

            IO.frmHanddrive = null;

            Obdalia.TmLib.XmlSaveControlPosition(this, 0);
        }

        private void buttonUseLastPos_Click(object sender, EventArgs e) {
            useLastPos = true;
            Close();
        }

        private void buttonEsc_Click(object sender, EventArgs e) {
            useLastPos = false;
            Close();
        }

        private void buttonGotoOldPos_Click(object sender, EventArgs e) {
            // Any tick that runs during this command finds locked set and returns without sending
            // anything.
            locked = true;
            Mt.Exec("MoveToSafe StatGlb.jogPos; jog_check 1;");
            locked = false;
        }
    }

}
