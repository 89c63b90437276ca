// 計測 > 温度センサーの自己校正 against the logger stand-in: the dialog, the timer's sampling
// driven by the stop window's button, the 0x77 save and the 0x53/0x54 toggles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FTD2XX_NET;
using Xunit;

namespace LT_8NS1.Tests
{
	public class CalibrationTests : IDisposable
	{
		readonly string saved = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
		readonly List<string> files = new List<string>();

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", saved);
			foreach (string f in files) File.Delete(f);
		}

		// Attaches a stand-in logger: model word, channel words, then the rows it streams.
		void Attach(string head, params string[] rows)
		{
			string path = Path.Combine(Path.GetTempPath(), "calib-" + Guid.NewGuid().ToString("N") + ".txt");
			StringBuilder sb = new StringBuilder(head + "\nclock 2024-05-20 14:30:00\nrecord 2024-05-18 09:00:00\n");
			foreach (string r in rows) sb.Append(r + "\n");
			File.WriteAllText(path, sb.ToString());
			files.Add(path);
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", path);
		}

		static string[] Rows(int n, string row)
		{
			string[] r = new string[n];
			for (int i = 0; i < n; i++) r[i] = row;
			return r;
		}

		// The dialog's last accepted values (registry group DprfTL8S), no defaults file 9.
		static void Conditions(LT_8NS1Parent main, int twoPoint, int reference, int targets, string low, string high)
		{
			File.Delete(main.MaiGetFilDef(9));
			Action<string, object> set = (n, v) => Ui.Reg("SetRegData", "DprfTL8S", n, v);
			set("radselet", twoPoint);
			set("convchan", reference);
			set("kouschan", targets);
			set("gosalowt", low);
			set("gosahigt", high);
		}

		static string Label(DispStopB stop)
		{
			return Ui.Field<Label>(stop, "label2").Text;
		}

		static int S16(byte[] f, int o) { return (short)(f[o] | f[o + 1] << 8); }
		static int S32(byte[] f, int o) { return f[o] | f[o + 1] << 8 | f[o + 2] << 16 | f[o + 3] << 24; }

		const string Eight = "model 2\nchannel 1 0x0001 0\nchannel 2 0x0001 0\nchannel 3 0x0001 0\nchannel 4 0x0001 0\n"
			+ "channel 5 0x20C0 0\nchannel 6 0x0001 0\nchannel 7 0x0001 0\nchannel 8 0x0001 0";

		[Fact]
		public void TwoPointCalibrationSavesTheOffsetsAndTheButtonsToggleThem()
		{
			// Reference ch1, targets ch2-4 and 6-8; ch5 is a voltage channel (1234.5 mV). Low point
			// 15 rows at 0.25 ℃, then the high point at 80.125 ℃ with other differences.
			List<string> rows = new List<string>(Rows(15, "0.250 -0.250 0.500 1.250 1234.5 -1.750 0.250 3.375"));
			rows.AddRange(Rows(30, "80.125 79.325 80.525 81.625 1234.5 77.625 80.175 83.625"));
			Attach(Eight, rows.ToArray());
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				// The stored reference mask also names ch5, which the dialog disables as a voltage
				// channel: it must not count in the reference mean.
				Conditions(main, 1, 0x11, 0xEE, "0.5", "1.25");
				bool[] enable = new bool[4];
				Ui.Answer<DispProgre2>(d => Ui.Press(d, "disprofbutOK"));
				Ui.AnswerMessage();   // 低温状態が安定してから…
				Ui.AnswerMessage();   // 校正が終了しました
				Ui.Answer<DispProgre2>(d => {
					enable[0] = Ui.Field<Button>(d, "disprofbut1").Enabled;
					enable[1] = Ui.Field<Button>(d, "disprofbut2").Enabled;
					Ui.Press(d, "disprofbut2");
				});
				Ui.AnswerMessage();
				Ui.Answer<DispProgre2>(d => {
					enable[2] = Ui.Field<Button>(d, "disprofbut1").Enabled;
					enable[3] = Ui.Field<Button>(d, "disprofbut2").Enabled;
					Ui.Press(d, "disprofbut1");
				});
				Ui.AnswerMessage();
				Ui.Messages();

				Ui.Click(main, "ltctemproofMenuI");
				DispStopB stop = main.DiStopB;
				Assert.Equal(1, main.main_sffg[120]);
				Assert.True(Ui.Until(() => Label(stop) == "基準温度: 0.250℃", 90000));
				Ui.Press(stop, "disstobbut1");   // 低 温
				Assert.True(Ui.Until(() => Label(stop) == "基準温度: 80.125℃" && Ui.Field<Button>(stop, "disstobbut1").Enabled, 90000));
				Ui.Press(stop, "disstobbut1");   // 高 温
				Assert.True(Ui.Until(() => main.main_sffg[120] == 0, 90000));
				Assert.Contains("温度センサーの校正が終了しました。", Ui.Messages());

				byte[] f = FTDI.LastFrame(0x77);
				Assert.Equal(54, f.Length);
				Assert.Equal(1, f[7]);
				Assert.Equal(250, S32(f, 8));
				Assert.Equal(80125, S32(f, 12));
				Assert.Equal(500, S16(f, 16));
				Assert.Equal(1250, S16(f, 18));
				// Offsets = reference - channel in m℃ (the program's (int)(x+0.5) puts a negative
				// offset one m℃ nearer zero).
				int[] low = { 0, 500, -250, -1000, 0, 2000, 0, -3125 };
				int[] high = { 0, 800, -400, -1500, 0, 2500, -50, -3500 };
				for (int ch = 0; ch < 8; ch++) {
					Assert.InRange(S16(f, 20 + 2 * ch), low[ch], low[ch] + 1);
					Assert.InRange(S16(f, 36 + 2 * ch), high[ch], high[ch] + 1);
				}

				// The menus are free again; the status now says stored and enabled, then disabled.
				Assert.True(Ui.Field<ToolStripMenuItem>(main, "ltctemproofMenuI").Enabled);
				Ui.Click(main, "ltctemproofMenuI");
				Assert.Equal(0x54, FTDI.LastFrame(0x55)[7]);
				Ui.Click(main, "ltctemproofMenuI");
				Assert.Equal(0x53, FTDI.LastFrame(0x55)[7]);
				Assert.Equal(new[] { false, true, true, false }, enable);
				Assert.Equal(new List<string> { "既存の校正データを無効にしました。", "既存の校正データを有効にしました。" }, Ui.Messages());
			}
		}

		[Fact]
		public void AnOffsetBeyondTenDegreesIsNotSaved()
		{
			Attach(Eight, Rows(20, "25.000 37.500 25.000 25.000 100.0 25.000 25.000 25.000"));
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				Conditions(main, 0, 0x01, 0x02, "0", "0");
				bool[] enable = new bool[2];
				Ui.Answer<DispProgre2>(d => Ui.Press(d, "disprofbutOK"));
				Ui.AnswerMessage();
				Ui.Answer<DispProgre2>(d => {
					enable[0] = Ui.Field<Button>(d, "disprofbut1").Enabled;
					enable[1] = Ui.Field<Button>(d, "disprofbut2").Enabled;
					Ui.Press(d, "disprofbutCancel");
				});
				Ui.AnswerMessage();   // 設定できません。 (nothing set)
				Ui.Messages();
				Ui.Click(main, "ltctemproofMenuI");
				Ui.Press(main.DiStopB, "disstobbut1");   // 校 正
				Assert.True(Ui.Until(() => main.main_sffg[120] == 0, 90000));
				Assert.Null(FTDI.LastFrame(0x77));

				Ui.Click(main, "ltctemproofMenuI");   // nothing stored: neither button usable
				Assert.Equal(new[] { false, false }, enable);
				List<string> said = Ui.Messages();
				Assert.Contains("校正による値が±１０℃を超え補正できません。", said);
				Assert.DoesNotContain("温度センサーの校正が終了しました。", said);
			}
		}

		[Fact]
		public void ATwoChannelLoggerAndAMeasuringLoggerAreRefused()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				Attach("model 10\nchannel 1 0x0001 0\nchannel 2 0x0001 0", "20.0 21.0");
				Ui.AnswerMessage();
				Ui.Click(main, "ltctemproofMenuI");
				Attach(Eight + "\nmeasuring 1", "20.0 21.0");
				Ui.AnswerMessage();
				Ui.Click(main, "ltctemproofMenuI");
				Assert.Equal(new List<string> { "接続している機種では校正できません。", "計測中で接続できません。" }, Ui.Messages());
				Assert.True(Ui.Field<ToolStripMenuItem>(main, "ltcMeasConSMenuI").Enabled);
			}
		}
	}
}
