/*
 * Runs a dispenser pump dialog with jog buttons, a fast or slow speed choice and a cartridge list,
 * all read and written as Mt command strings. Load raises an open counter, loads the stored speeds
 * and the cartridges, and starts a 100 ms timer; closing lowers the counter and saves the speeds.
 * The mouse handlers only set pressing, pressTime and dir, and each timer tick turns those into
 * motion commands. mutexFlag is shared by the timer, Load and the top-limit button, so a tick does
 * nothing while that flag is held.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace Dralenix
{
    public partial class FormDispensierPumpe : Form
    {
        /// <summary>
        /// Timer ticks and the top-limit button return at once while this is set.
        /// </summary>
        private bool    mutexFlag = false;
        private bool    pressing =false;
        /// <summary>
        /// Counts timer ticks since a jog button went down: 1 after MouseDown, 0 once the release
        /// has been handled.
        /// </summary>
        private int     pressTime=0;
        /// <summary>
        /// Sign put into the motion command strings: "+" for up, "-" for down.
        /// </summary>
        private string  dir = "+";
        /// <summary>
        /// Index into the ocNext and jogStep arrays; nothing here changes it from 0.
        /// </summary>
        private int     iAxis=0;
        /// <summary>
        /// Value sent with DisPump.setSpeed; Load and rbSpeedFast_CheckedChanged never let it drop
        /// below 0.1.
        /// </summary>
        private double  speed=0.1;  // default speed

        private int                 cartridgeCount=0;
        /// <summary>
        /// Rebuilt by refreshData in the same order as the combo box items, so a SelectedIndex
        /// indexes it directly.
        /// </summary>
        List<Cartridge>             Cartridges;
        private double              defaultFastSpeed;
        private double              defaultSlowSpeed;
        /// <summary>
        /// Set from the combo box text before editing and on close.
        /// </summary>
        public string               SelectedCartridgeName;

        //-----------------------------------------------------------------------

        #region Ini

        public FormDispensierPumpe()
        {
            InitializeComponent();
        }

        private void buttonPumpUpLim_Click(object sender, EventArgs e)
        {
            // Only this UI thread clears the flag, so waiting for it would never end.
            if (mutexFlag)
                return;
            mutexFlag = true;
            this.Focus();   // to remove focus from textBox

            Mt.Exec("DisPump.moveUp");

            mutexFlag = false;
        }

        private void FormDispensierPumpe_Load(object sender, EventArgs e)
        {
            // Kept set until Load ends, so a timer tick does no motion work before the form is set
            // up.
            mutexFlag = true;

            // Paired with the _ilDecr in FormDispensierPumpe_FormClosed.
            Mt.Exec("_ilIncr StatGlb.dispumpFormOpen;");
            this.Icon = System.Drawing.Icon.FromHandle(Dralenix.Properties.Resources.PrivaVio.GetHicon());
            
            defaultFastSpeed        = Mt.ReadDouble("PGlb.speedFastPmp");
            defaultSlowSpeed        = Mt.ReadDouble("PGlb.speedSlowPmp");
            
            textBoxSpeedFast.Text   = defaultFastSpeed.ToString(Mt.ciFormat);
            // Tag holds the parsed value; tb_TextChanged keeps it in step with the text, and the
            // close handler saves it.
            textBoxSpeedFast.Tag    = defaultFastSpeed;
            
            textBoxSpeedSlow.Text   = defaultSlowSpeed.ToString(Mt.ciFormat);
            textBoxSpeedSlow.Tag    = defaultSlowSpeed;
            
            if (rbSpeedFast.Checked == true)
                speed = defaultFastSpeed;
            else
                speed = defaultSlowSpeed;
                
            // Lower bound: a stored 0.0 is sent as 0.1.
            if (speed < 0.1)
                speed = 0.1;
                
            Mt.ExecFmt("DisPump.setSpeed {0}", speed);

            // Subscribed after the texts are filled, so setting them above does not run
            // tb_TextChanged.
            textBoxSpeedFast.TextChanged    += new EventHandler(tb_TextChanged);
            textBoxSpeedSlow.TextChanged    += new EventHandler(tb_TextChanged);

            timerWorker.Interval = 100;
            timerWorker.Enabled = true;
            
            // Setting SelectedIndex in refreshData can raise SelectedIndexChanged, which fills the
            // cartridge fields.
            refreshData();


            //Labels change language
            labelChangeCartr.Text   = Localization.Localize.Texts("ChangeCartridge");
            rbSpeedFast.Text        = Localization.Localize.Texts("fast");
            rbSpeedSlow.Text        = Localization.Localize.Texts("slow");
            labelTyp.Text           = Localization.Localize.Texts("CartridgeType");
            labelMaxFill.Text       = Localization.Localize.Texts("MaxVol");
            labelMinFill.Text       = Localization.Localize.Texts("MinVol");
            labelBestBefore.Text    = Localization.Localize.Texts("BestBefore");
            labelActFill.Text       = Localization.Localize.Texts("FillingLevel");

            // Form Buttons
            buttonClose.Text        = Localization.Localize.Texts("close");
            buttonEdit.Text         = Localization.Localize.Texts("edit");
            mutexFlag = false;
        }

        #endregion  // Ini

        //-----------------------------------------------------------------------

        #region Functions

        /// <summary>
        /// Get cartridge data from MtAppXml and refresh the ComboBoxCartridge
        /// </summary>
        private void refreshData()
        {
            Cartridges = new List<Cartridge>();
            // With a count of 0 the list and the combo box stay empty.
            cartridgeCount = Mt.ReadInt("SizeOfArray CartrList");

            for (int i = 0; i < cartridgeCount; i++)
            {
                Cartridge cartridge = new Cartridge();
                cartridge.Name      = (string)Mt.ReadObject("*CartrList[" + (i) + "].name").obj;
                // Fill values are shown with one decimal in Mt.ciFormat, so 12.345 gives 12.3.
                cartridge.MinFill   = ((double)(Mt.ReadObject("CartrList[" + (i) + "].minFill").obj)).ToString("F1", Mt.ciFormat);
                cartridge.MaxFill   = ((double)Mt.ReadObject("CartrList[" + (i) + "].maxFill").obj).ToString("F1", Mt.ciFormat);
                cartridge.BestBefore= (string)Mt.ReadObject("*CartrList[" + (i) + "].bestBefore").obj;
                // The stored position is what DisPump.setCartrIndex receives later.
                cartridge.index     = i;

                Cartridges.Add(cartridge);
            }

            comboBoxCartridge.Items.Clear();
            foreach (Cartridge cartr in Cartridges)
            {
                comboBoxCartridge.Items.Add(cartr.Name);
            }
            // The selection comes from the current cartridge index read back from Mt, not from the
            // user's last choice.
            comboBoxCartridge.SelectedIndex = Mt.ReadInt("scall MtApp.xml.Privavio.CartrList.!A?iCurr");
        }

        /// <summary>
        /// Does the same as the index overload, but finds the entry by name through
        /// getCartridgeByName.
        /// </summary>
        private void loadCartridge(string name)
        {
            Cartridge cartridge = getCartridgeByName(name);

            textBoxMinFill.Text     = cartridge.MinFill;
            textBoxMaxFill.Text     = cartridge.MaxFill;
            textBoxBestBefore.Text  = cartridge.BestBefore;
            textBoxActFill.Text     = cartridge.ActualFill;

            Mt.ExecFmt("DisPump.setCartrIndex {0}", cartridge.index);
        }

        private void loadCartridge(int index)
        {
            Cartridge cartridge = Cartridges[index];

            textBoxMinFill.Text = cartridge.MinFill;
            textBoxMaxFill.Text = cartridge.MaxFill;
            textBoxBestBefore.Text = cartridge.BestBefore;
            textBoxActFill.Text = cartridge.ActualFill;

            Mt.ExecFmt("DisPump.setCartrIndex {0}", cartridge.index);
        }

        /// <summary>
        /// Linear search: with duplicate names the first match wins, and it returns null when no
        /// name matches.
        /// </summary>
        private Cartridge getCartridgeByName(string name)
        {
            foreach (Cartridge cartr in Cartridges)
            {
                if (cartr.Name == name)
                    return cartr;
            }
            return null;
        }

        #endregion  // Functions

        //-----------------------------------------------------------------------

        #region Base

        private void FormDispensierPumpe_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopped first so no tick sends commands while the settings are saved.
            timerWorker.Enabled = false;
            SelectedCartridgeName = comboBoxCartridge.Text;
            // Speeds are saved from the Tags, so text that failed to parse is stored as 0.1.
            Mt.Exec("PGlb.speedFastPmp = " + ((double)textBoxSpeedFast.Tag).ToString(Mt.ciFormat));
            Mt.Exec("MtApp.xml.Privavio.PGlb.v0.speedFastPmp._Mt2Xml PGlb.speedFastPmp");
            Mt.Exec("PGlb.speedSlowPmp = " + ((double)textBoxSpeedSlow.Tag).ToString(Mt.ciFormat));
            Mt.Exec("MtApp.xml.Privavio.PGlb.v0.speedSlowPmp._Mt2Xml PGlb.speedSlowPmp");
            
            Mt.Exec("_ilDecr StatGlb.dispumpFormOpen;");
        }

        /// <summary>
        /// This timer generates pulses to the pump motor while a button is pressed.
        /// </summary>
        private void timerWorker_Tick(object sender, EventArgs e)
        {
            // Returns while Load or the top-limit button holds the flag.
            if (mutexFlag == true) return;
            mutexFlag = true;
            // On release, a press of one to three ticks gives one jog step of PGlb.jogStep. A
            // longer hold has already started a long move, so that move is stopped, reset and its
            // target rounded. pressTime then returns to 0, so later idle ticks send nothing here.
            if (pressing != true)
            {
                if (pressTime > 0 && pressTime <= 3)
                    Mt.ExecFmt("mtIAg1.ocNext[{0}] = CoordRnd mtIAg1.ocNext[{0}] {1} PGlb.jogStep[{0}]", iAxis, dir);
                if (pressTime > 3)
                    Mt.ExecFmt(
                        "mtIAg1.fag.mstop 1; sleep 100; mtIAg1.reset; mtIAg1.ocNext[{0}] = CoordRnd mtIAg1.ocNext[{0}];", iAxis);
                pressTime = 0;
            }
            else
            {
                // Press, then three ticks: pressTime goes 1 to 2, then 2 to 3, then the move of
                // 1000 in dir starts and pressTime becomes 4, so the release takes the stop
                // branch.
                if (pressTime == 3)
                    Mt.ExecFmt("mtIAg1.ocNext[{0}] = mtIAg1.ocNext[{0}] {1} 1000", iAxis, dir);
                pressTime++;
            }
            // Sent on every tick, pressed or not.
            Mt.Exec("mtIAg1.mp;");
            mutexFlag = false;
        }

        private void buttonPumpUp_MouseDown(object sender, MouseEventArgs e)
        {
            pressing  = true;
            // Starting at 1 means a release before any tick still counts as a short press and
            // gives one jog step.
            pressTime = 1;
            dir = "+";
        }

        private void buttonPumpUp_MouseUp(object sender, MouseEventArgs e)
        {
            pressing = false;
        }

        private void buttonPumpDown_MouseDown(object sender, MouseEventArgs e)
        {
            pressing = true;
            pressTime = 1;
            dir = "-";
        }

        private void buttonPumpDown_MouseUp(object sender, MouseEventArgs e)
        {
            pressing = false;
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            try
            {
                tb.Tag = double.Parse(tb.Text, Mt.ciFormat);
                tb.BackColor = System.Drawing.SystemColors.Window;
            }
            catch
            {
                // Any parse failure, including empty text, leaves 0.1 in Tag and turns the box
                // pink.
                tb.Tag = 0.1;
                tb.BackColor = System.Drawing.Color.Pink;
            }
            
            // Applies the new Tag at once, whichever radio button is checked.
            rbSpeedFast_CheckedChanged(null, null);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Only rbSpeedFast is wired to this. Checking rbSpeedSlow unchecks it within the same
        /// radio group, so both choices arrive here.
        /// </summary>
        private void rbSpeedFast_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSpeedFast.Checked)
                speed = (double)textBoxSpeedFast.Tag;
            else 
                speed = (double)textBoxSpeedSlow.Tag;
                
            if (speed < 0.1)
                speed = 0.1;
                
            Mt.ExecFmt("DisPump.setSpeed {0}", speed);
        }
        
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // The abort is followed by the current speed, so the pump again has the form's
            // setting.
            Mt.Exec("_PrgAbort 2");
            Mt.ExecFmt("DisPump.setSpeed {0}", speed);
        }
        
        private void comboBoxCartridge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index matches the Cartridges list order set by refreshData.
            loadCartridge(comboBoxCartridge.SelectedIndex);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            FormDisPumpEdit disPumpEdit = new FormDisPumpEdit();
            SelectedCartridgeName = comboBoxCartridge.Text;
            // Passes the list entry itself; after OK, its index is read back from the dialog's
            // Cartridge.
            disPumpEdit.Cartridge = Cartridges[comboBoxCartridge.SelectedIndex];
            if (disPumpEdit.ShowDialog() == DialogResult.OK)
            {
                // Reloaded first so the list holds the edited values, then the edited cartridge is
                // shown by its index.
                refreshData();
                loadCartridge(disPumpEdit.Cartridge.index);
            }
        }
        #endregion  // Base
    }
}
