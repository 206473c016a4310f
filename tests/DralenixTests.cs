using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Dralenix;
using Obdalia;
using Xunit;

namespace Tests
{
    public class DralenixTests
    {
        static DralenixTests()
        {
            Mtasc.Init(AppDomain.CurrentDomain.BaseDirectory, "Dralenix", new CMtAppProp());
        }

        /// <summary>Runs the action and returns what the engine printed meanwhile.</summary>
        internal static string EngineOutput(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return sw.ToString();
        }

        /// <summary>Closes the message box that the next call shows.</summary>
        internal static void CloseDialogsSoon()
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                t.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    f.Close();
            };
            t.Start();
        }

        [Fact]
        public void NumbersGoToTheEngineWithAPoint()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string output = EngineOutput(() => Mt.ExecFmt("test.value = {0}", 1.5));
                Assert.Contains("mtasc> test.value = 1.5", output);
                Assert.Equal("1.50", Mt.DataReadFmt("test.value", "F2"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FileRunsGoToTheExecManager()
        {
            MtFile file = new MtFile("/tmp/x.t", 1);
            file.autoSwitchMode = true;
            string output = EngineOutput(() => file.execNc());
            Assert.Contains("mtag[0].p[1].xmode.nc = 1", output);
            Assert.Contains("mtag[0].p[1].xmode.switch = 1", output);
            Assert.Contains("_ExecManager mtag[0].p[1]", output);
            Assert.Contains("xmode.minmax = 1", EngineOutput(() => file.execGetMinMax()));
        }

        [Fact]
        public void FileRunsAreRefusedWhileAnotherRunIsBusy()
        {
            MtFile file = new MtFile("/tmp/x.t", 1);
            Mt.Exec("mtag[0].epiNc = 1; mtag[0].epiGr = 1");
            try
            {
                CloseDialogsSoon();
                Assert.DoesNotContain("_ExecManager", EngineOutput(() => file.execNc()));
                CloseDialogsSoon();
                Assert.DoesNotContain("_ExecManager", EngineOutput(() => file.execGetMinMax()));
            }
            finally
            {
                Mt.Exec("mtag[0].epiNc = 0; mtag[0].epiGr = 0");
            }
        }

        [Fact]
        public void DelegateCallerPrintsEngineObjects()
        {
            FormGrStat frm = new FormGrStat();
            try
            {
                Control rtbPrint = frm.Controls.Find("rtbPrint", true)[0];
                Assert.Equal(0, frm.MtDelegateCaller(0, Mtasc.DCallerType.print, 0xFFFFFF, new MtObject { type = MtObject.MtType.INTEGER, obj = 65 }, null));
                frm.MtDelegateCaller(0, Mtasc.DCallerType.print, 0, new MtObject { type = MtObject.MtType.FIXED, obj = 1.23456 }, null);
                frm.MtDelegateCaller(0, Mtasc.DCallerType.print, 0, Mt.ReadObject("array 3 1 2 3"), null);
                Assert.Equal(new[] { "'A'(65)", "1.235", "1 2 3 " }, rtbPrint.Text.Split('\n').Take(3).ToArray());

                Assert.Equal(-1, frm.MtDelegateCaller(0, Mtasc.DCallerType.Gr, 1, null, null));
                Assert.Throws<Exception>(() => frm.MtDelegateCaller(-1, Mtasc.DCallerType.print, 0, null, null));
            }
            finally
            {
                Mtasc.CAppDelegates_Func = null;
                frm.Dispose();
            }
        }

        [Fact]
        public void ParamValuesAreFormattedByType()
        {
            foreach (string name in ParamSetsMt.Path.paramNames)
                Mt.ExecFmt("PPathGlb[1].{0} = 0", name);
            Mt.Exec("PPathGlb[1].speed = 12.5; PPathGlb[1].pmpMode = 3");
            string[] values = ParamSetsMt.GetParamValues(1, "Path");
            Assert.Equal("12.50", values[0]);
            Assert.Equal("3", values[8]);
            Assert.Null(ParamSetsMt.GetParamValues(1, "Dot"));
        }

        [Fact]
        public void LicenceRoundTripsAndRefusesOtherTypes()
        {
            string path = Path.GetTempFileName();
            Licence.SaveLicence(path, new Licence { Cam = true, EndDate = new DateTime(2027, 1, 31) });
            Licence l = Licence.LoadLicence(path);
            Assert.True(l.Cam);
            Assert.Equal(new DateTime(2027, 1, 31), l.EndDate);

            using (FileStream fs = File.Create(path))
                new BinaryFormatter().Serialize(fs, new ArrayList());
            Assert.Throws<SerializationException>(() => Licence.LoadLicence(path));
        }
    }
}
