// 計測データの読み込み: the logger's memory, served by the stand-in, read into documents.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	/// <summary>
	/// Each test saves the previous LOGGER_STANDIN and restores it in finally, because the variable
	/// is process-wide and the program reads it to find its logger file.
	/// </summary>
	public class DownloadTests
	{
		// A fresh folder, and LOGGER_STANDIN pointed at a copy of a sample (or at text) in it.
		internal static string StandIn(string dir, string sample, string text = null)
		{
			// The copy is always named logger.txt in dir, and given text is written in place of a
			// sample. File.Copy without overwrite throws if that name already exists, so a sample
			// can go into a given folder only once.
			string p = Path.Combine(dir, "logger.txt");
			if (text != null) File.WriteAllText(p, text);
			else File.Copy(Path.Combine(Root(), "stubs", "FTD2XX_NET", sample), p);
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", p);
			return p;
		}

		internal static string NewDir()
		{
			string d = Path.Combine(Path.GetTempPath(), "lt8dl-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(d);
			return d;
		}

		static string Root()
		{
			// Climbs from the test's base directory until it finds a folder with a stubs
			// subfolder. TrimEnd keeps a trailing slash from counting as a level. If no ancestor
			// has stubs, GetDirectoryName finally gives null and Path.Combine throws.
			string d = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
			return d;
		}

		internal static double[] Doubles(string path)
		{
			byte[] b = File.ReadAllBytes(path);
			// Reads the raw data as doubles in machine byte order: rows of a time in ms, then
			// channel values. A tail shorter than 8 bytes is dropped, so 73 bytes give 9 values.
			double[] d = new double[b.Length / 8];
			Buffer.BlockCopy(b, 0, d, 0, d.Length * 8);
			return d;
		}

		// The readings of each 'record' of a stand-in file.
		internal static List<List<double[]>> Records(string path)
		{
			var recs = new List<List<double[]>>();
			foreach (string line in File.ReadAllLines(path)) {
				// Text after # is ignored and fields are split on any whitespace. A record line
				// starts a new list, and a line opening with a digit or minus is a reading parsed
				// with the invariant culture. Such a line before any record line would index
				// recs[-1] and throw, while words such as model, clock and channel are skipped.
				string[] t = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (t.Length == 0) continue;
				if (t[0] == "record") recs.Add(new List<double[]>());
				else if (char.IsDigit(t[0][0]) || t[0][0] == '-')
					recs[recs.Count - 1].Add(t.Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray());
			}
			return recs;
		}

		static void AssertRow(double[] data, int n, int row, double ms, double[] vals)
		{
			// Row row starts at row * n; the time is compared to 3 decimals, then each channel to
			// 6. With n = 9 and row 2, the time is data[18] and channel 1 is data[19].
			Assert.Equal(ms, data[row * n], 3);
			for (int c = 0; c < vals.Length; c++) Assert.Equal(vals[c], data[row * n + 1 + c], 6);
		}

		[Fact]
		public void EightChannelDownloadWritesEachRecordingTheTextAndEventFilesAndOpensAGraph()
		{
			string dir = NewDir(), old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			try {
				var recs = Records(StandIn(dir, "logger8.txt"));
				string doc = Path.Combine(dir, "dl8.ls8");
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					main.main_chk1 = 2;                                 // 記録時テキストファイルを作成
					// The file answer and the text dialog's answer are queued before the click,
					// since both dialogs are modal and open during it.
					Ui.AnswerFile(doc);
					Ui.Answer<ConSavTxet>(d => {
						Ui.Field<CheckBox>(d, "cosvtxtchek1").Checked = true;     // heading row
						Ui.Field<CheckBox>(d, "cosvtxtchek2").Checked = false;    // .txt
						Ui.Field<ComboBox>(d, "cosvtxtcomB5").SelectedIndex = 2;  // データ数
						Ui.Field<TextBox>(d, "cosvtxttexB4").Text = "3";
						Ui.Field<TextBox>(d, "cosvtxttexB6").Text = "3";
						Ui.Press(d, "cosvtxtbutOK");
					});
					Ui.Click(main, "ltcDataSaveMenuI");

					// Slot 120 of main_sffg is back at 0 once the download has run through.
					Assert.Equal(0, main.main_sffg[120]);
					Assert.Empty(Ui.Messages());
					Assert.Single(main.MdiChildren.OfType<ViewGraf>());
					Assert.True(Ui.Field<ToolStripMenuItem>(main, "graGraphMenuI").Enabled);
					// The whole memory: recording 1 at 5 s, recording 2 at 1 s, a day and 4 h 15 min later.
					double[] all = Doubles(doc + "_eeu");
					// Nine doubles per row: the time and eight channels.
					Assert.Equal((recs[0].Count + recs[1].Count) * 9, all.Length);
					Assert.Equal(recs[0].Count + recs[1].Count, main.Docum_long[0]);
					// Recording 1 runs in 5000 ms steps, so row 19 sits at 95000 ms.
					foreach (int r in new[] { 0, 1, 9, 19 }) AssertRow(all, 9, r, r * 5000.0, recs[0][r]);
					// 1 day 4 h 15 min is 101700000 ms. Recording 2 starts at row 20, so its row 3
					// is at 101703000 ms.
					double t2 = new TimeSpan(1, 4, 15, 0).TotalMilliseconds;
					foreach (int r in new[] { 0, 3, 11 }) AssertRow(all, 9, 20 + r, t2 + r * 1000.0, recs[1][r]);
					// The whole document keeps the first recording's start and rate.
					Assert.Equal(new[] { 2024, 5, 18, 9, 0, 0 }, main.Docum_int.Skip(21).Take(6).ToArray());
					Assert.Equal(6, main.Docum_int[2]);
					// One document per recording, times from its own start.
					double[] seg2 = Doubles(Path.Combine(dir, "dl8_2.ls8_eeu"));
					Assert.Equal(recs[1].Count * 9, seg2.Length);
					AssertRow(seg2, 9, 3, 3000, recs[1][3]);
					Assert.Equal(recs[0].Count * 9, Doubles(Path.Combine(dir, "dl8_1.ls8_eeu")).Length);
					Assert.True(File.Exists(Path.Combine(dir, "dl8_2.ls8")));

					string[] text = File.ReadAllLines(Path.Combine(dir, "dl8TEXT.txt"));
					// The heading row comes first, then one line per reading, so text[2] is the
					// second reading, numbered 1 and written with three decimals.
					Assert.Equal("データ数\t1ch\t2ch\t3ch\t4ch\t5ch\t6ch\t7ch\t8ch", text[0]);
					Assert.Equal("1\t20.148\t21.480\t-5.150\t84.875\t1237.667\t-248.504\t4977.750\t13.250", text[2]);
					Assert.Equal(1 + recs[0].Count + recs[1].Count, text.Length);
					string[] ev = File.ReadAllLines(Path.Combine(dir, "dl8.txt"));
					Assert.Equal(4, ev.Length);
					// The expected timestamps come from DateTime's current-culture ToString, so
					// this check follows the machine's date format.
					Assert.StartsWith("0\t" + new DateTime(2024, 5, 18, 9, 0, 35) + ".1\t0", ev[1]);
					Assert.StartsWith("2\t" + new DateTime(2024, 5, 19, 13, 15, 7) + ".3\t2", ev[3]);
				}
			} finally {
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
			}
		}

		// A text file that cannot be written ends the download with its message, and the logger still
		// gets the closing command and the port is closed.
		[Fact]
		public void ADownloadThatFailsOnItsTextFileStillEndsTheLoggersDownloadAndClosesThePort()
		{
			string dir = NewDir(), old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			try {
				StandIn(dir, "logger8.txt");
				// A folder sitting where the text file should go makes creating that file fail.
				Directory.CreateDirectory(Path.Combine(dir, "dl8TEXT.txt"));
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					main.main_chk1 = 2;
					Ui.AnswerFile(Path.Combine(dir, "dl8.ls8"));
					Ui.Answer<ConSavTxet>(d => Ui.Press(d, "cosvtxtbutOK"));
					Ui.AnswerMessage();
					Ui.Click(main, "ltcDataSaveMenuI");

					Assert.Contains(Ui.Messages(), m => m.StartsWith("Error1012: "));
					Assert.Empty(main.MdiChildren);
					byte[] last = FTD2XX_NET.FTDI.LastFrame(0x66);
					// Bytes 8 and 9 of the last 0x66 frame are read little-endian: 0x00 and 0x80
					// give 0x8000.
					Assert.Equal(0x8000, last[8] | last[9] << 8);
					Assert.False(Ui.Field<FTD2XX_NET.FTDI>(main, "myFtdiDevice").IsOpen);
				}
			} finally {
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
			}
		}

		[Fact]
		public void TwoChannelDownloadFromTheToolbarWritesEachRecording()
		{
			string dir = NewDir(), old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			try {
				var recs = Records(StandIn(dir, "logger2.txt"));
				string doc = Path.Combine(dir, "dl2.ls8");
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					// With 0, no text dialog is answered and no event file is expected afterwards.
					main.main_chk1 = 0;
					Ui.AnswerFile(doc);
					Ui.Click(main, "toolB1DataSavBut");

					Assert.Equal(0, main.main_sffg[120]);
					Assert.Empty(Ui.Messages());
					Assert.Single(main.MdiChildren.OfType<ViewGraf>());
					Assert.Equal(10, main.GetKisHlong(0));
					// Recording 1 at 2 s over two pages (the second half empty), recording 2 at 10 s,
					// a day and 12 h later.
					double[] all = Doubles(doc + "_eeu");
					// Three doubles per row here: the time and two channels.
					Assert.Equal((recs[0].Count + recs[1].Count) * 3, all.Length);
					foreach (int r in new[] { 0, 7, 8, 12 }) AssertRow(all, 3, r, r * 2000.0, recs[0][r]);
					// 1 day 12 h is 129600000 ms. Recording 2 starts at row 13 with 10 s steps, so
					// its row 8 is at 129680000 ms, and at 80000 ms in its own file.
					double t2 = new TimeSpan(1, 12, 0, 0).TotalMilliseconds;
					foreach (int r in new[] { 0, 8 }) AssertRow(all, 3, 13 + r, t2 + r * 10000.0, recs[1][r]);
					double[] seg2 = Doubles(Path.Combine(dir, "dl2_2.ls8_eeu"));
					Assert.Equal(recs[1].Count * 3, seg2.Length);
					AssertRow(seg2, 3, 8, 80000, recs[1][8]);
					Assert.False(File.Exists(Path.Combine(dir, "dl2.txt")));
				}
			} finally {
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
			}
		}

		[Fact]
		public void EightChannelSingleRecordingStopsAtTheEmptyMemoryAfterIt()
		{
			string dir = NewDir(), old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			try {
				StandIn(dir, null, "model 1\nclock 2024-05-20 14:30:00\nchannel 1 0x0001 0\nchannel 2 0x0001 0\n" +
					"record 2024-05-18 09:00:00 3\n1 2\n3 4\n5 6\n");
				string doc = Path.Combine(dir, "one.ls8");
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					main.main_chk1 = 0;
					Ui.AnswerFile(doc);
					Ui.Click(main, "ltcDataSaveMenuI");

					Assert.Equal(0, main.main_sffg[120]);
					// Two readings on the header page, one on the next page, then empty records.
					double[] all = Doubles(doc + "_eeu");
					// 27 is 3 readings times 9 doubles: rows keep nine cells even for two
					// channels, with channels 3 to 8 at 0. The third reading lands at 2000 ms.
					Assert.Equal(27, all.Length);
					AssertRow(all, 9, 2, 2000, new double[] { 5, 6, 0, 0, 0, 0, 0, 0 });
					Assert.Equal(3, main.Docum_long[0]);
					// A single recording gives no numbered per-recording document.
					Assert.False(File.Exists(Path.Combine(dir, "one_1.ls8")));
				}
			} finally {
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
			}
		}

		// A download over an open document takes its place: the old graph closes (its settings kept
		// under its own name, its changed marks written), and the new document has one graph and only
		// what the logger gave: no recording starts of the old one, no marks.
		[Fact]
		public void DownloadOverAnOpenDocumentClosesItsViewsAndKeepsNoneOfItsLists()
		{
			string dir = NewDir(), old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			try {
				StandIn(dir, "logger8.txt");
				string two = Path.Combine(dir, "two.ls8");
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					main.main_chk1 = 0;
					Ui.AnswerFile(two);
					Ui.Click(main, "ltcDataSaveMenuI");                  // two recordings
					// doc_arrayl3 and doc_arrayl4 hold mark positions and mark texts, index for
					// index, and docdis_int[203] = 1 flags them as changed.
					main.doc_arrayl3.AddRange(new object[] { 0L, 10L, 31L });   // a mark, as the graph sets it
					main.doc_arrayl4.AddRange(new object[] { "", "M\nmark", "" });
					main.docdis_int[203] = 1;
					Ui.AnswerFile(two);
					Ui.Click(main, "filOpenMenuI");
					Assert.Equal(3, main.doc_arrayl3.Count);

					// The second download reads from a new folder with a one-channel single
					// recording, so nothing of logger8 carries over.
					StandIn(NewDir(), null, "model 1\nclock 2024-05-20 14:30:00\nchannel 1 0x0001 0\nrecord 2024-05-20 10:00:00 3\n1\n2\n3\n");
					Ui.AnswerFile(Path.Combine(dir, "one8.ls8"));
					Ui.Click(main, "ltcDataSaveMenuI");

					Assert.Empty(Ui.Messages());
					ViewGraf g = Assert.Single(main.MdiChildren.OfType<ViewGraf>());
					Assert.StartsWith("1:", g.Text);
					// The closed graph's settings file is named after the old document.
					Assert.True(File.Exists(two + "_dis2_1"));
					Assert.Empty(main.doc_arrayl1);
					Assert.Empty(main.doc_arrayl3);
					Assert.Empty(main.doc_arrayl4);
				}
			} finally {
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
			}
		}

		[Fact]
		public void DownloadIsRefusedWithoutALoggerAndWhileMeasuring()
		{
			string dir = NewDir(), old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			try {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					// Clearing the variable leaves no logger file to find.
					Environment.SetEnvironmentVariable("LOGGER_STANDIN", null);
					Ui.AnswerFile(Path.Combine(dir, "none.ls8"));
					Ui.AnswerMessage();
					Ui.Click(main, "ltcDataSaveMenuI");
					Assert.Contains("ＬＴ－２００Ｓを接続してください。", Ui.Messages());
					// The routine itself, with no logger, ends with the busy flag released (not 1).
					main.main_sffg[120] = 1;
					main.GetDataSaveSub();
					Assert.Equal(-2, main.main_sffg[120]);
					main.main_sffg[120] = 0;

					// The measuring line makes the logger refuse, and no document file is created.
					StandIn(dir, null, "model 2\nmeasuring 1\nclock 2024-05-20 14:30:00\n");
					Ui.AnswerFile(Path.Combine(dir, "busy.ls8"));
					Ui.AnswerMessage();
					Ui.Click(main, "ltcDataSaveMenuI");
					Assert.Contains("計測中で接続できません。", Ui.Messages());
					Assert.False(File.Exists(Path.Combine(dir, "busy.ls8")));
				}
			} finally {
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
			}
		}
	}
}
