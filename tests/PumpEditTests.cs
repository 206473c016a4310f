using System;
using System.Linq;
using System.Windows.Forms;
using Dralenix;
using Obdalia;
using Xunit;

namespace Tests
{
    public class PumpEditTests
    {
        static PumpEditTests()
        {
            Mtasc.Init(AppDomain.CurrentDomain.BaseDirectory, "Dralenix", new CMtAppProp());
        }

        [Fact]
        public void EditedCartridgeReachesTheEngineAndThePumpList()
        {
            Cartridge cartridge = new Cartridge { Name = "Cartridge 30ml", MinFill = "2.0", MaxFill = "30.0", BestBefore = "2027-09-30", index = 2 };
            using (FormDisPumpEdit edit = new FormDisPumpEdit { Cartridge = cartridge })
            {
                edit.Show();
                edit.Controls["textBoxName"].Text = "Big \"one\"";
                edit.Controls["textBoxMaxFill"].Text = "35.5";
                ((Button)edit.Controls["buttonOk"]).PerformClick();
                Assert.Equal(DialogResult.OK, edit.DialogResult);
            }
            Assert.Equal("Big one", cartridge.Name);
            Assert.Equal("35.5", cartridge.MaxFill);
            Assert.Equal(35.5, Mt.ReadDouble("CartrList[2].maxFill"));

            using (FormDispensierPumpe pump = new FormDispensierPumpe())
            {
                pump.Show();
                ComboBox list = (ComboBox)pump.Controls.Find("comboBoxCartridge", true)[0];
                Assert.Equal("Big one", list.Items[2]);
                pump.Close();
            }
        }
    }
}
