/*
 * Splits a text box's contents into statements, one for each line that contains ';', '{' or '}',
 * and records where each statement starts. The constructor must run first. The selection methods
 * then map a caret position or a line index to a statement, select it in the box and store its
 * index in iCmdCurrent. GetCmdLinked returns that statement's text.
 */
using System;
using System.Windows.Forms;

namespace Dralenix
{
	public class Commands
	{
		private static char[] cmdDelimiters = new char[]{';', '{', '}'};
		private int nCmd;
		/// <summary>
		/// Holds nCmd+1 offsets: entry i is where statement i starts, and the last entry is the
		/// start of the line after the final delimiter line.
		/// </summary>
		private int[] selStart;
		public  int iCmdCurrent;
		// The span that SelectCommandByTextSelection selected last.
		public  int selectedStart, selectedLength;
		private string[] cmdlist;
		
		public Commands(TextBoxBase code)
		{
			string[] lines = code.Lines;
			foreach (string line in lines) {
				if (line.IndexOfAny(Commands.cmdDelimiters) >= 0) {
					nCmd = nCmd + 1;
				}
			}
			if (nCmd == 0) { return; }
			
			// Gives a delimiter on the last line a following line, so GetFirstCharIndexFromLine(i
			// + 1) has a line to point to.
			if (lines[lines.Length-1].Length > 0) { code.AppendText("\n"); }
			selStart = new int[nCmd + 1];
			selStart[0] = -1;
			int index = 0;
			for (int i=0; i<lines.Length; i++) {
				if (selStart[0] == -1) {
					selStart[0] = code.GetFirstCharIndexFromLine(i);
				}
				if (lines[i].IndexOfAny(Commands.cmdDelimiters) >= 0) {
					index = index + 1;
					selStart[index] = code.GetFirstCharIndexFromLine(i + 1);
				}
			}
			// Each statement is its selStart span up to its first delimiter, so a line with
			// several delimiters still gives one statement.
			cmdlist = new string[nCmd];
			for (int i=0; i<nCmd; i++) {
				cmdlist[i] = code.Text.Substring(selStart[i], selStart[i+1] - selStart[i]).Split(cmdDelimiters)[0];
			}
		}

		public void SelectCommandByTextSelection(TextBoxBase text, int editMode)
		{
			int i;

			selectedStart = text.SelectionStart;
			selectedLength = 0;
			if (nCmd == 0) { return; }
			
			// Leaves i equal to nCmd when the caret is past the last statement; each mode below
			// handles that case.
			for(i=0; i<nCmd; i++) {
				if (text.SelectionStart < selStart[i+1]) { break; }
			}
			// Mode 0 puts the caret at the statement's start, mode 1 selects the statement, and
			// mode 2 puts the caret after it.
			if (editMode == 0) {
				Select(text, selStart[i], 0);
			} else if (editMode == 1) {
				if (i < nCmd) {
					Select(text, selStart[i], selStart[i+1] - selStart[i]);
				} else {
					Select(text, selStart[i], 0);
				}
			} else if (editMode == 2) {
				if (i < nCmd) {
					Select(text, selStart[i+1], 0);
				} else {
					Select(text, selStart[i], 0);
				}
			}
			iCmdCurrent = i;
		}
		
		public void SelectCommandByLineIndex(TextBoxBase text, int lineIndex)
		{
			int i, lineStart;
			
			if (nCmd == 0) { return; }
			
			lineStart = text.GetFirstCharIndexFromLine(lineIndex);
			// The bound keeps i on a real statement, so a line past the end selects the last one.
			for(i=0; i<nCmd-1; i++) {
				if (lineStart < selStart[i+1]) { break; }
			}
			text.Select(selStart[i], selStart[i+1] - selStart[i]);
			iCmdCurrent = i;
		}
		
		private void Select(TextBoxBase text, int start, int length)
		{
			selectedStart = start;
			selectedLength = length;
			text.Select(start, length);
		}
		
		public string GetCmdLinked(int editMode)
		{
			int tmpCmdCurrent = iCmdCurrent;
			
			// In mode 2, a caret past the end falls back to the last statement.
			if (tmpCmdCurrent >= nCmd && editMode == 2) { tmpCmdCurrent--; }
			if (tmpCmdCurrent >= nCmd || tmpCmdCurrent < 0) {
				return "";
			} else {
				return cmdlist[tmpCmdCurrent];
			}
		}
	}
}
