// リアルタイムモニター: the logger's stream into a live graph, a new document and a text log.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	public class RealTimeTests
	{
		/// <summary>
		/// Writes the TextSave and RealSkip registry values under MainL8S; each test resets both to
		/// 0 in its finally block.
		/// </summary>
		static void Options(int text, int skip)
		{
			Ui.Reg("SetRegData", "MainL8S", "TextSave", text);
			Ui.Reg("SetRegData", "MainL8S", "RealSkip", skip);
		}

		[Fact]
		public void TwoChannelRunWritesTheReadingsInOrderAndATwoColumnTextLogUntilStopped()
		{
			string dir = DownloadTests.NewDir(), old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			try {
				var rows = DownloadTests.Records(DownloadTests.StandIn(dir, "logger2.txt")).SelectMany(r => r).ToList();
				string doc = Path.Combine(dir, "rt2.ls8");
				Options(0, 0);
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					Ui.Click(main, "ltcTextSaveMenuI");                      // 記録時テキストファイルを作成 on
					Assert.True(Ui.Field<ToolStripMenuItem>(main, "ltcTextSaveMenuI").Checked);
					// Queues the file name that the save dialog for the new document will receive.
					Ui.AnswerFile(doc);
					Ui.Answer<ConSavTxet>(d => {
						Ui.Field<CheckBox>(d, "cosvtxtchek1").Checked = true;
						Ui.Field<CheckBox>(d, "cosvtxtchek2").Checked = false;
						Ui.Field<ComboBox>(d, "cosvtxtcomB5").SelectedIndex = 2;  // データ数
						Ui.Field<TextBox>(d, "cosvtxttexB4").Text = "3";
						Ui.Press(d, "cosvtxtbutOK");
					});
					Ui.Answer<RealTimeM>(d => {
						Ui.Field<ComboBox>(d, "realtimcomB1").SelectedIndex = 0;  // １秒, the shortest
						Ui.Press(d, "realtimbutOK");
					});
					Ui.Click(main, "ltcRealTimeMenuI");
					// main_sffg[120] stays 1 while the real-time job runs, and returns to 0 once
					// the job stops.
					Assert.Equal(1, main.main_sffg[120]);
					// Waits up to 15 s for at least three samples to reach the document.
					Assert.True(Ui.Until(() => main.Docum_long[0] >= 3, 15000));
					Assert.StartsWith("Point: ", Ui.Field<Label>(main.DiStopB, "label2").Text);
					// The stop button lives on the separate DiStopB form shown during the run.
					Ui.Press(main.DiStopB, "disstobbut1");
					Assert.True(Ui.Until(() => main.main_sffg[120] == 0, 5000));

					Assert.Empty(Ui.Messages());
					Assert.False(main.DiStopB.Visible);
					Assert.Equal(1, main.main_sffg[117]);                    // the stop (0xAB) was acknowledged
					Assert.Equal(1, main.Docum_long[1]);
					int n = (int)main.Docum_long[0];
					double[] data = DownloadTests.Doubles(doc + "_eeu");
					// A two-channel document stores three doubles per sample: the time in ms, then
					// 1ch and 2ch. At the 1-second interval, sample r sits at r × 1000 ms.
					Assert.Equal(n * 3, data.Length);
					for (int r = 0; r < n; r++) {
						Assert.Equal(r * 1000.0, data[r * 3]);
						Assert.Equal(rows[r][0], data[r * 3 + 1], 6);
						Assert.Equal(rows[r][1], data[r * 3 + 2], 6);
					}
					// The text log sits beside the document under the document's base name with
					// TEXT.txt added.
					string[] text = File.ReadAllLines(Path.Combine(dir, "rt2TEXT.txt"));
					Assert.Equal("データ数\t1ch\t2ch", text[0]);
					// The log holds one heading line plus one line per sample, so text[2] is
					// sample 1.
					Assert.Equal(n + 1, text.Length);
					Assert.Equal("1\t18.125\t-18.450", text[2]);
				}
			} finally {
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
				Options(0, 0);
			}
		}

		[Fact]
		public void SkipOptionStartsAnEightChannelRunWithTheSavedConditions()
		{
			string dir = DownloadTests.NewDir(), old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			string def8 = null;
			try {
				var rows = DownloadTests.Records(DownloadTests.StandIn(dir, "logger8.txt")).SelectMany(r => r).ToList();
				string doc = Path.Combine(dir, "rt8.ls8");
				Options(0, 4);
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					// Both toggles come back from the registry; this one is turned on there.
					Assert.True(Ui.Field<ToolStripMenuItem>(main, "ltcRealCSkipMenuI").Checked);
					Assert.False(Ui.Field<ToolStripMenuItem>(main, "ltcTextSaveMenuI").Checked);
					Assert.Equal(4, main.main_chk1);
					main.Show();
					// Saved real-time conditions (defaults file 8): 200 ms, all channels.
					int[] ints = { 1, 256, 771, 0x1ff, 90 };
					// The defaults are stored as defaults file 8; its path is kept so the finally
					// block can delete it.
					for (int i = 0; i < 5; i++) main.main_SetDefint(i, ints[i]);
					string[] strs = { "250", "50", "0", "1000", "0" };
					for (int i = 0; i < 5; i++) main.main_Setdefstr(i, strs[i]);
					def8 = main.MaiGetFilDef(8);
					main.MaidispWritDef(8);
					Ui.AnswerFile(doc);
					// With the skip option on, the toolbar starts the run straight from the saved
					// conditions.
					Ui.Click(main, "toolB1RealMBut");                         // no RealTimeM dialog
					Assert.True(Ui.Until(() => main.Docum_long[0] >= 5, 10000));
					// Rate code 1 matches the 200 ms spacing checked in the data below.
					Assert.Equal(1, main.Docum_int[2]);
					Ui.Press(main.DiStopB, "disstobbut1");
					Assert.True(Ui.Until(() => main.main_sffg[120] == 0, 5000));

					int n = (int)main.Docum_long[0];
					double[] data = DownloadTests.Doubles(doc + "_eeu");
					// An eight-channel document stores nine doubles per sample: the time, then the
					// eight channels.
					Assert.Equal(n * 9, data.Length);
					for (int r = 0; r < n; r++) {
						Assert.Equal(r * 200.0, data[r * 9]);
						for (int c = 0; c < 8; c++) Assert.Equal(rows[r][c], data[r * 9 + 1 + c], 6);
					}
					Ui.Click(main, "ltcRealCSkipMenuI");                      // off again, and kept off
					// Asking for the value with a default of -1 shows that 0 was actually written,
					// not merely missing.
					Assert.Equal(0, Ui.Reg("GetRegData", "MainL8S", "RealSkip", -1));
					Assert.Equal(0, main.main_chk1 & 4);
				}
			} finally {
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
				// def8 is still null when the test failed before the defaults file was written.
				if (def8 != null) File.Delete(def8);
				Options(0, 0);
			}
		}

		[Fact]
		public void BrokenFramesAreRefusedAndAFailedCommandIsNotReportedAsDone()
		{
			string dir = DownloadTests.NewDir(), old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			try {
				DownloadTests.StandIn(dir, "logger2.txt");
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					uint w = 0, q = 0;
					Assert.True(main.EGCommOpen(10));
					main.Docum_long[120] = 2;                                // an eight-channel document: 40-byte frames
					Ui.Call(main, "SetCommand", 0);                          // a status reply is not a 0x11 frame
					main.myFtdiDevice.Write(main.ltC3t, 8, ref w);
					// RealkoDatasav returns -2 for a frame that is not a 0x11 frame, and it drains
					// those bytes, as the zero count below shows.
					Assert.Equal(-2, main.RealkoDatasav());
					main.myFtdiDevice.GetRxBytesAvailable(ref q);
					Assert.Equal(0u, q);
					Ui.Call(main, "SetLTRealCab", 0, (byte)0x34);            // the two-channel logger streams 16-byte frames
					// Waits up to 3 s until at least 40 bytes have been streamed.
					Assert.True(Ui.Until(() => { main.myFtdiDevice.GetRxBytesAvailable(ref q); return q >= 40; }, 3000));
					Assert.Equal(-3, main.RealkoDatasav());                  // 40 bytes end off the frame's checksum
					// Clearing the flag first means the 1 checked below can only come from the
					// 0xAB stop command.
					main.main_Setsffg(117, 0);
					Ui.Call(main, "SetLTRealCab", 4, (byte)0xab);
					Assert.Equal(1, main.main_sffg[117]);
					main.EGCommClose(0, 0);

					Environment.SetEnvironmentVariable("LOGGER_STANDIN", null);
					Ui.Call(main, "SetLTRealCab", 4, (byte)0x53);            // no logger: the last success is not kept
					Assert.Equal(0, main.main_sffg[117]);
				}
			} finally {
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
			}
		}
	}
}
