/*
 * Checks the document files. FWritd and FReadd are exercised on the header (first argument 0) and
 * the data (1), with marks written by ALWrite. The tests then cover opening through the menus,
 * save-as copying, the recent-file list and two menu toggles kept across restarts. MakeDocument
 * fills the Docum_* arrays, samples and marks, and AssertLoaded checks the same values after a
 * load. Each test works in its own directory from NewDir.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	public class DataFileTests
	{
		static string NewDir()
		{
			// A GUID per call keeps runs from sharing document files.
			string d = Path.Combine(Path.GetTempPath(), "lt8df_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(d);
			return d;
		}

		// A document as the program's jobs write it: header and data files started with imode -1,
		// the samples (time + 8 channels) written at offset 0, the header written last, marks by ALWrite.
		static void MakeDocument(LT_8NS1Parent m, string path, int n)
		{
			m.Docum_savnam = path;
			m.Docum_int[2] = 3;                    // 1 s
			m.Docum_int[3] = 9;
			int[] st = { 2024, 5, 6, 7, 8, 9 };
			for (int i = 0; i < 6; i++) m.Docum_int[21 + i] = st[i];
			m.Docum_long[0] = n;
			m.Docum_long[1] = 1;
			// The value uses both 32-bit halves, so a long cut to 32 bits on the way through the
			// file fails the asserts.
			m.Docum_long[101] = (1L << 32) + 0x4000;
			m.Docum_long[120] = 1;
			m.Docum_doub[31] = 25.5;
			m.Docum_byte[14] = 3;
			m.doc_Headary[5] = "記録名";
			m.FWritd(0, 0, -1, 0, 0);
			m.FWritd(1, 0, -1, 0, 0);
			for (int r = 0; r < n; r++) {
				// Row r holds time r*1000 and channel c = 20+r+c*0.1. For row 4, channel 8 this is
				// 20+4+0.8 = 24.8, the value checked after every load.
				m.m_wridbf[r * 9] = r * 1000;
				for (int c = 1; c < 9; c++) m.m_wridbf[r * 9 + c] = 20 + r + c * 0.1;
			}
			// The count is n*9 values: 45 for five rows of time plus eight channels.
			Assert.Equal(0, m.FWritd(1, 0, 0, n * 9, 0));
			Assert.Equal(0, m.FWritd(0, 0, 0, 0, 0));
			// Two marks, at sample positions 0 and 2. The second mark's text holds a newline,
			// which must survive the round trip.
			m.doc_arrayl3.Clear(); m.doc_arrayl3.Add(0L); m.doc_arrayl3.Add(2L);
			m.doc_arrayl4.Clear(); m.doc_arrayl4.Add(""); m.doc_arrayl4.Add("A\nマーク");
			m.ALWrite(3, m.doc_arrayl3);
			m.ALWrite(4, m.doc_arrayl4);
		}

		static void AssertLoaded(LT_8NS1Parent m, string path, string mark)
		{
			Assert.Equal(path, m.Docum_savnam);
			Assert.Equal(9, m.Docum_int[3]);
			Assert.Equal(5, m.Docum_long[0]);
			Assert.Equal((1L << 32) + 0x4000, m.Docum_long[101]);
			Assert.Equal(25.5, m.Docum_doub[31]);
			Assert.Equal(3, m.Docum_byte[14]);
			Assert.Equal("記録名", m.doc_Headary[5]);
			Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), m.docum_STim);
			Assert.Equal(new object[] { 0L, 2L }, m.doc_arrayl3.ToArray());
			Assert.Equal(mark, m.doc_arrayl4[1]);
			// Offset 4*9 starts at row 4, so slot 0 is its time 4000 and slot 8 is channel 8's
			// 24.8.
			m.FReadd(1, 0, 4 * 9, 9, 0);
			Assert.Equal(4000.0, m.m_readbf[0]);
			Assert.Equal(24.8, m.m_readbf[8], 9);
			Assert.True(Ui.Field<ToolStripMenuItem>(m, "graGraphMenuI").Enabled);
			Assert.True(Ui.Field<ToolStripMenuItem>(m, "filSaveMenuI").Enabled);
		}

		[Fact]
		public void HeaderAndDataRoundTripThroughTheDocumentFiles()
		{
			string d = NewDir(), doc = Path.Combine(d, "rt.ls8");
			Ui.Messages();
			using (LT_8NS1Parent m = new LT_8NS1Parent()) {
				MakeDocument(m, doc, 5);
				// The arrays are cleared first so that the asserts below prove the values came
				// back from the header file.
				Array.Clear(m.Docum_int, 0, 256); Array.Clear(m.Docum_long, 0, 128);
				Array.Clear(m.Docum_doub, 0, 112); Array.Clear(m.Docum_byte, 0, 128);
				m.doc_Headary.Clear();
				// The header read returns 1 on success and -1 when the file is missing.
				Assert.Equal(1, m.FReadd(0, 0, 0, 0, 0));
				Assert.Equal(9, m.Docum_int[3]);
				Assert.Equal(2024, m.Docum_int[21]);
				Assert.Equal(5, m.Docum_long[0]);
				Assert.Equal((1L << 32) + 0x4000, m.Docum_long[101]);
				Assert.Equal(25.5, m.Docum_doub[31]);
				Assert.Equal(3, m.Docum_byte[14]);
				Assert.Equal(128, m.doc_Headary.Count);
				Assert.Equal("記録名", m.doc_Headary[5]);

				// A block rewritten in place (as the numeric view does through m_wridbf).
				Assert.Equal(18, m.FReadd(1, 0, 9, 18, 1));
				Assert.Equal(1000.0, m.m_wridbf[0]);
				m.m_wridbf[1] = -5;
				// Writing back puts -5 at element 10 (row 1, channel 1), as the whole-file read
				// below shows.
				m.FWritd(1, 0, 0, 18, 9);
				// count 0 = the whole buffer: what is there, then zeros.
				m.m_readbf[100] = 7;
				Assert.Equal(45, m.FReadd(1, 0, 0, 0, 0));
				Assert.Equal(-5.0, m.m_readbf[10]);
				Assert.Equal(24.8, m.m_readbf[44], 9);
				Assert.Equal(0.0, m.m_readbf[100]);
				// Past the end, at a negative offset or without a file: zeros, no message.
				m.m_readbf[0] = m.m_readbf[9] = 7;
				// Only 9 of the 18 values lie before the end, so 9 is returned and slot 9 is
				// zeroed.
				Assert.Equal(9, m.FReadd(1, 0, 36, 18, 0));
				Assert.Equal(0.0, m.m_readbf[9]);
				m.m_readbf[0] = 7;
				Assert.Equal(0, m.FReadd(1, 0, -9, 1, 0));
				Assert.Equal(0.0, m.m_readbf[0]);
				m.Docum_savnam = Path.Combine(d, "none.ls8");
				Assert.Equal(0, m.FReadd(1, 0, 0, 9, 0));
				Assert.Equal(-1, m.FReadd(0, 0, 0, 0, 0));
				Assert.Empty(Ui.Messages());
			}
		}

		[Fact]
		public void OpenLoadsASavedDocumentAndAFileThatIsNoDocumentGivesAMessage()
		{
			// The plain document's _mak and _mam files are deleted below, so it has samples but no
			// marks.
			string d = NewDir(), doc = Path.Combine(d, "open.ls8"), bad = Path.Combine(d, "bad.ls8"), plain = Path.Combine(d, "plain.ls8");
			using (LT_8NS1Parent w = new LT_8NS1Parent()) { MakeDocument(w, doc, 5); MakeDocument(w, plain, 5); }
			File.Delete(plain + "_mak"); File.Delete(plain + "_mam");
			File.WriteAllText(bad, "this is no document");
			Ui.Reg("SetRegData", "OpenFL8S", "SavDiret", d);
			Ui.Reg("SetRegData", "MainL8S", "GrafRecn", 1);      // rebuild the views saved with it: none, so one graph
			using (LT_8NS1Parent m = new LT_8NS1Parent()) {
				m.Show();
				Ui.AnswerFile(doc);
				Ui.Click(m, "filOpenMenuI");
				AssertLoaded(m, doc, "A\nマーク");
				Assert.IsType<ViewGraf>(Assert.Single(m.MdiChildren));
				// The opened document becomes the first recent-file entry, and its folder is
				// stored as the next open directory.
				Assert.Equal(doc, Ui.Field<ToolStripMenuItem>(m, "filRefile1MenuI").Tag);
				Assert.Equal(d, Ui.Reg("GetRegData", "OpenFL8S", "SavDiret"));

				Ui.AnswerFile(plain);                          // no marks: none left from the last one
				Ui.Click(m, "toolB1OpenBut");
				Assert.Equal(plain, m.Docum_savnam);
				Assert.Empty(m.doc_arrayl3);

				Ui.AnswerFile(bad);
				Ui.AnswerMessage();
				Ui.Click(m, "filOpenMenuI");
				Assert.Contains(Ui.Messages(), s => s.Contains("開けません"));
				// A failed open clears the document name and disables the graph menu.
				Assert.Equal("", m.Docum_savnam);
				Assert.False(Ui.Field<ToolStripMenuItem>(m, "graGraphMenuI").Enabled);
			}
		}

		[Fact]
		public void SaveAsCopiesTheDocumentWhichThenReopensFromTheRecentList()
		{
			string d = NewDir(), doc = Path.Combine(d, "orig.ls8"), cop = Path.Combine(d, "copy.ls8");
			// A stale _tim file for the target name is expected to be gone after the save-as.
			File.WriteAllText(cop + "_tim", "old list of another document");
			Ui.Reg("SetRegData", "MainL8S", "GrafRecn", 1);
			using (LT_8NS1Parent m = new LT_8NS1Parent()) {
				m.Show();
				MakeDocument(m, doc, 5);
				m.filItemAdd(doc, 0);                   // as the jobs that write a document do
				m.filMenuSet(1);
				m.doc_arrayl4[1] = "B\n変更";
				m.docdis_int[203] = 1;                   // a mark changed in a view, not yet written
				Ui.AnswerFile(cop);
				Ui.Click(m, "filSaveMenuI");
				Assert.Equal(cop, m.Docum_savnam);
				Assert.Equal(File.ReadAllBytes(doc + "_eeu"), File.ReadAllBytes(cop + "_eeu"));
				Assert.Equal(File.ReadAllBytes(doc), File.ReadAllBytes(cop));
				Assert.False(File.Exists(cop + "_tim"));
				// The recent list puts the copy first and the original second.
				Assert.Equal(cop, Ui.Field<ToolStripMenuItem>(m, "filRefile1MenuI").Tag);
				Assert.Equal(doc, Ui.Field<ToolStripMenuItem>(m, "filRefile2MenuI").Tag);
			}
			using (LT_8NS1Parent m = new LT_8NS1Parent()) {  // the list survives a restart
				m.Show();
				Assert.True(Ui.Field<ToolStripMenuItem>(m, "filRefile1MenuI").Available);
				Ui.Click(m, "filRefile1MenuI");
				// The reloaded mark text is the changed one, so the save-as wrote the pending mark
				// flagged in docdis_int[203].
				AssertLoaded(m, cop, "B\n変更");
			}
		}

		[Fact]
		public void TogglesAreKeptAndTheTitleFollowsThePathOption()
		{
			// Both options are stored as off first, so each run starts from the same state.
			Ui.Reg("SetRegData", "MainL8S", "GrafRecn", 0);
			Ui.Reg("SetRegData", "MainL8S", "TitlPath", 0);
			using (LT_8NS1Parent m = new LT_8NS1Parent()) {
				m.Docum_savnam = Path.Combine(Path.GetTempPath(), "t.ls8");
				// With TitlPath off the title is the bare file name; after the toggle it is the
				// full path.
				Assert.Equal("t.ls8", m.GetDocm_FileNa());
				Ui.Click(m, "graTitlePMenuI");
				Assert.Equal(m.Docum_savnam, m.GetDocm_FileNa());
				Ui.Click(m, "filGrafrecMenuI");
			}
			using (LT_8NS1Parent m = new LT_8NS1Parent()) {
				Assert.True(Ui.Field<ToolStripMenuItem>(m, "graTitlePMenuI").Checked);
				Assert.True(Ui.Field<ToolStripMenuItem>(m, "filGrafrecMenuI").Checked);
				Ui.Click(m, "filGrafrecMenuI");
				Ui.Click(m, "graTitlePMenuI");
			}
			using (LT_8NS1Parent m = new LT_8NS1Parent()) {
				Assert.False(Ui.Field<ToolStripMenuItem>(m, "graTitlePMenuI").Checked);
				Assert.False(Ui.Field<ToolStripMenuItem>(m, "filGrafrecMenuI").Checked);
			}
		}
	}
}
