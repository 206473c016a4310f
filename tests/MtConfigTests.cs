using System;
using System.Drawing;
using System.Windows.Forms;
using MtConfigDN;
using Obdalia;
using Xunit;

namespace Tests
{
    public class MtConfigTests
    {
        static MtConfigTests()
        {
            Mtasc.Init(AppDomain.CurrentDomain.BaseDirectory, "Tests", new CMtAppProp());
        }

        static TrvPanelForm OpenPage(string nodeName, Form host, int leaveOption = -1)
        {
            Panel panel = new Panel();
            host.Controls.Add(panel);
            host.Show();
            RadioButton[] opts = { new RadioButton(), new RadioButton(), new RadioButton() };
            if (leaveOption >= 0)
                opts[leaveOption].Checked = true;
            return TrvPanelForm.NewTrvPanelForm(new TreeNode { Name = nodeName }, panel, opts);
        }

        [Fact]
        public void ControlTimingPageShowsTheConfiguredValues()
        {
            using (Form host = new Form())
            {
                TrvPanelForm page = OpenPage("LaaCtrlTiming", host);
                Assert.Equal("4000", page.Controls["txtPidFrq"].Text);
                Assert.Equal("8000", page.Controls["txtBackgrFrq"].Text);
                Assert.Equal("10", page.Controls["txtBackgrWait"].Text);
                Assert.False(page.dirty);
            }
        }

        [Fact]
        public void AFailedSaveKeepsThePageOpen()
        {
            using (Form host = new Form())
            {
                // Control Timing refuses to be saved to the controller
                TrvPanelForm page = OpenPage("LaaCtrlTiming", host, 1);
                page.Controls["txtBackgrFrq"].Text = "9000";
                DralenixTests.CloseDialogsSoon();
                page.Close();
                Assert.False(page.IsDisposed);
            }
        }

        [Fact]
        public void UnknownNodeGivesNoPage()
        {
            using (Form host = new Form())
            {
                Assert.Null(OpenPage("NoSuchPage", host));
            }
        }

        [Fact]
        public void SmcErrorsGoToTheMessageBoxWithoutBlockingTheNextCall()
        {
            TextBox txt = new TextBox();
            MtascX.txtMessage = txt;
            try
            {
                Exception e = Assert.Throws<Exception>(() => MtascX.SmcExec("No.such.path"));
                Assert.Contains("No.such.path", e.Message);
                Assert.Contains("No.such.path", txt.Text);
                Assert.Null(MtascX.SmcDataRead("No.such.value"));
                MtascX.SmcExec("MtApp.xml.MtDrv.laa.v0.backgrWait._Mt2Xml 10");
                Assert.Equal(10, MtascX.SmcDataRead("MtApp.xml.MtDrv.laa.v0.backgrWait._Xml2Mt"));
            }
            finally
            {
                MtascX.txtMessage = null;
            }
        }

        [Fact]
        public void ControlPositionsRoundTripThroughTheFile()
        {
            SplitContainer saved = new SplitContainer { Name = "posTest", Bounds = new Rectangle(11, 22, 333, 244) };
            saved.SplitterDistance = 120;
            TmLib.XmlSaveControlPosition(saved, 7);

            SplitContainer read = new SplitContainer { Name = "posTest" };
            TmLib.XmlReadControlPosition(read, 7);
            Assert.Equal(new Rectangle(11, 22, 333, 244), read.Bounds);
            Assert.Equal(120, read.SplitterDistance);

            Button other = new Button { Name = "posTest", Bounds = new Rectangle(1, 2, 3, 4) };
            TmLib.XmlReadControlPosition(other, 8);
            Assert.Equal(new Rectangle(1, 2, 3, 4), other.Bounds);
        }
    }
}
