using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Dralenix;
using Obdalia;
using Xunit;

namespace Tests
{
    public class EditorTests
    {
        const string Program = "A 1;\nB 2\n  3;\nC 4;\n";

        static EditorTests()
        {
            Mtasc.Init(AppDomain.CurrentDomain.BaseDirectory, "Dralenix", new CMtAppProp());
            IO.vDim = 3;
        }

        static FormEdit OpenEditor(string text, int caret)
        {
            FormEdit editor = new FormEdit(null, 0);
            editor.Show();
            TextBox code = (TextBox)editor.Controls["textBoxCode"];
            code.Text = text;
            code.Select(caret, 0);
            editor.modified = false;
            return editor;
        }

        static string Code(FormEdit editor)
        {
            return editor.Controls["textBoxCode"].Text;
        }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void CommandsSelectTheStatementAtTheCaretInEachMode()
        {
            using (Form host = new Form())
            {
                TextBox tb = new TextBox { Multiline = true };
                host.Controls.Add(tb);
                host.Show();
                tb.Text = Program;
                int inB = Program.IndexOf("B 2") + 1;
                int startB = Program.IndexOf("B 2"), startC = Program.IndexOf("C 4");

                Commands cmds = new Commands(tb);
                tb.Select(inB, 0);
                cmds.SelectCommandByTextSelection(tb, 0);
                Assert.Equal(startB, tb.SelectionStart);
                Assert.Equal(0, tb.SelectionLength);

                tb.Select(inB, 0);
                cmds.SelectCommandByTextSelection(tb, 1);
                Assert.Equal("B 2\n  3;\n", tb.SelectedText);
                Assert.Equal("B 2\n  3", cmds.GetCmdLinked(1).Trim());

                tb.Select(inB, 0);
                cmds.SelectCommandByTextSelection(tb, 2);
                Assert.Equal(startC, tb.SelectionStart);

                // a line with two delimiters is one statement; its first line selects it
                tb.Text = "A 1; }\nB 2;\n";
                Commands braces = new Commands(tb);
                braces.SelectCommandByLineIndex(tb, 1);
                Assert.Equal("B 2;\n", tb.SelectedText);
                Assert.Equal("B 2", braces.GetCmdLinked(1).Trim());

                tb.Text = "no statement here";
                Commands none = new Commands(tb);
                none.SelectCommandByTextSelection(tb, 1);
                Assert.Equal("", none.GetCmdLinked(1));
            }
        }

        [Fact]
        public void ArcOkInsertsItsStatementAndCancelInsertsNothing()
        {
            FormEdit editor = OpenEditor(Program, Program.Length);
            try
            {
                FormArc arc = new FormArc();
                arc.Show();
                Assert.False(editor.Controls["textBoxCode"].Enabled);
                Click(arc, "buttonOk");
                // "C 4", the statement before the caret, gives the ParamSet.
                Assert.StartsWith(Program + "Arc 4", Code(editor).Replace("\r", ""));
                Assert.EndsWith("0.00 ;\n", Code(editor).Replace("\r", ""));
                Assert.True(editor.Controls["textBoxCode"].Enabled);

                string before = Code(editor);
                FormArc cancelled = new FormArc();
                cancelled.Show();
                Click(cancelled, "buttonCancel");
                Assert.Equal(before, Code(editor));
                Assert.True(editor.Controls["textBoxCode"].Enabled);
            }
            finally
            {
                editor.Dispose();
            }
        }

        [Fact]
        public void MoveToTakesItsFlagsFromTheStatementAndHandsBackItsCode()
        {
            FormEdit editor = OpenEditor(Program, 0);
            try
            {
                // as the editor's MoveTo button does
                editor.DeactivateReadCmdLinkedMain();
                Mt.Exec("cmdData.parami = 2");
                FormMoveTo moveTo = new FormMoveTo();
                moveTo.inputCmd = "MoveTo 1 \"X1Y0Z1\" \"CS2\"";
                moveTo.Show();
                Assert.True(((CheckBox)moveTo.Controls["checkBoxUseX"]).Checked);
                Assert.False(((CheckBox)moveTo.Controls["checkBoxUseY"]).Checked);
                Assert.True(((CheckBox)moveTo.Controls["checkBoxUseZ"]).Checked);
                Assert.Equal("Needle", moveTo.Controls["comboBoxCoordSystem"].Text);
                // typed text that names no coordinate system is not taken
                moveTo.Controls["comboBoxCoordSystem"].Text = "Nedle";
                Click(moveTo, "buttonOk");
                Assert.StartsWith("A 1;\nMoveTo 2 \"X1Y0Z1\" \"CS2\"", Code(editor).Replace("\r", ""));

                string before = Code(editor);
                editor.DeactivateReadCmdLinkedMain();
                FormMoveTo aborted = new FormMoveTo();
                aborted.Show();
                Click(aborted, "buttonAbort");
                Assert.Equal(before, Code(editor));
            }
            finally
            {
                editor.Dispose();
            }
        }

        [Fact]
        public void MoveToSettingsAreWrittenOnlyWhenAllParse()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Mt.Exec("PGlb.retractZ = 5.5");
            FormMoveToSettings settings = new FormMoveToSettings(), wrong = new FormMoveToSettings();
            try
            {
                settings.Show();
                settings.DialogResult = DialogResult.OK;
                string output = DralenixTests.EngineOutput(() => settings.Close());
                Assert.Contains("mtasc> PGlb.retractZ = 5.5", output);
                Assert.Contains("mtasc> MtApp.xml._Save", output);

                wrong.Show();
                wrong.Controls["textBoxSpeed"].Text = "fast";
                wrong.DialogResult = DialogResult.OK;
                DralenixTests.CloseDialogsSoon();
                Assert.DoesNotContain("PGlb.", DralenixTests.EngineOutput(() => wrong.Close()));
                Assert.True(wrong.Visible);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Mt.Exec("PGlb.retractZ = 5.0");
                wrong.Dispose();
            }
        }

        [Fact]
        public void ThreeEditsInARowReplaceTheirStatements()
        {
            FormEdit editor = OpenEditor(Program, 0);
            try
            {
                ((RadioButton)editor.Controls["rbEditCmd"]).Checked = true;
                // each edit leaves the caret on the next statement
                for (int n = 0; n < 3; n++)
                {
                    FormArc arc = new FormArc();
                    arc.Show();
                    Click(arc, "buttonOk");
                }
                Assert.Equal(3, Code(editor).Split(new[] { "Arc " }, StringSplitOptions.None).Length - 1);
                foreach (string statement in new[] { "A 1", "B 2", "C 4" })
                    Assert.DoesNotContain(statement, Code(editor));
            }
            finally
            {
                editor.Dispose();
            }
        }

        [Fact]
        public void CoordinateSystemEditKeepsItsFlagsAndRequestsARedraw()
        {
            const string coordSys = "SetCoordSys \"X1Y1Z1\" \"C2N\"\n               1.00    2.00    3.00 ;\n";
            FormEdit editor = OpenEditor(coordSys + Program, 1);
            try
            {
                ((RadioButton)editor.Controls["rbEditCmd"]).Checked = true;
                FormRefOffset refOffset = new FormRefOffset();
                refOffset.Show();
                Click(refOffset, "buttonOk");
                Assert.Equal(coordSys + Program, Code(editor).Replace("\r", ""));
                Assert.Equal(1, Mt.ReadInt("CtrlGlb.redraw"));
                Mt.Exec("CtrlGlb.redraw = 0");

                string before = Code(editor);
                FormRefOffset cancelled = new FormRefOffset();
                cancelled.Show();
                Click(cancelled, "buttonCancel");
                Assert.Equal(before, Code(editor));
            }
            finally
            {
                editor.Dispose();
            }
        }

        [Fact]
        public void SaveWritesTheFileTheEditorLoaded()
        {
            string loaded = Path.GetTempFileName(), other = Path.GetTempFileName();
            File.WriteAllText(loaded, Program);
            File.WriteAllText(other, "other;\n");
            IO.loadedPath = loaded;
            FormEdit editor = new FormEdit(null, 0);
            try
            {
                editor.Show();
                // the main window opens another file meanwhile
                IO.loadedPath = other;
                editor.Controls["textBoxCode"].Text += "D 5;\n";
                Click(editor, "buttonSave");
                Assert.Equal(Program + "D 5;\n", File.ReadAllText(loaded).Replace("\r", ""));
                Assert.Equal("other;\n", File.ReadAllText(other));
            }
            finally
            {
                editor.Dispose();
                IO.loadedPath = null;
                IO.frmEdit = null;
                Mt.Exec("CtrlGlb.redraw = 0");
            }
        }

        [Fact]
        public void AnUnchangedEditorCountsAsSaved()
        {
            FormEdit editor = OpenEditor(Program, 0);
            try
            {
                Assert.True(IO.CheckIfSaved());
            }
            finally
            {
                editor.Dispose();
                IO.frmEdit = null;
            }
            Assert.True(IO.CheckIfSaved());
        }

        [Fact]
        public void PasswordHashIsLowercaseMd5()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Crypt.GetMD5Hash("abc"));
        }
    }
}
