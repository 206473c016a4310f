using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class MtExecTests
    {
        [Fact]
        public void ScriptStatementsReachTheEngine()
        {
            string script = Path.Combine(Path.GetTempPath(), "mtexec_test.ts");
            File.WriteAllText(script, "speed = 12;\nprint \"script says hi\"\nprint speed\n");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "MtExecCS.exe \"" + script + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process p = Process.Start(psi);
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Contains("mtasc> fcall \"" + script + "\"", output);
            Assert.Contains("mtasc> speed = 12", output);
            Assert.Contains("script says hi\n", output);
            Assert.Contains("\n12\n", output);
            Assert.Contains("closed", output);
        }
    }
}
