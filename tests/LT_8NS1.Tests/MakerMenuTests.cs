// The 製造 menu's four jig items against the logger stand-in, checking the frame it received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FTD2XX_NET;
using Xunit;

namespace LT_8NS1.Tests
{
	public class MakerMenuTests : IDisposable
	{
		/// <summary>
		/// The previous value is restored in Dispose so the variable is left as it was found.
		/// </summary>
		readonly string saved = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
		readonly string file = Path.Combine(Path.GetTempPath(), "maker-" + Guid.NewGuid().ToString("N") + ".txt");

		// Eight channels with user R-T tables (0x4000), serial 1234, version 1010 (2000 and above is SetTempRT's own slip S5).
		public MakerMenuTests()
		{
			string s = "model 2\nserial 1234\nversion 1010\nclock 2024-05-20 14:30:00\n";
			for (int ch = 1; ch <= 8; ch++) s += "channel " + ch + " 0x4000 0\n";
			File.WriteAllText(file, s + "record 2024-05-18 09:00:00\n21.5 -3.25 100.125 0 1 2 3 4\n");
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", file);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", saved);
			File.Delete(file);
			Ui.Forget();   // a guard answer for a message box that must not appear is not left for other tests
		}

		/// <summary>
		/// The short cast sign-extends, so the bytes 0x00 0x80 read as -32768.
		/// </summary>
		static int S16(byte[] f, int o) { return (short)(f[o] | f[o + 1] << 8); }
		/// <summary>
		/// Byte 3 shifted by 24 lands in the sign bit of the int, so negative values come back
		/// negative.
		/// </summary>
		static int S32(byte[] f, int o) { return f[o] | f[o + 1] << 8 | f[o + 2] << 16 | f[o + 3] << 24; }

		[Fact]
		public void ZeroPointCommandIsAcknowledged()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				Ui.AnswerMessage();
				Ui.AnswerMessage();
				// Reading the message log before the click lets the assertion below compare only
				// the click's own messages.
				Ui.Messages();
				Ui.Click(main, "manufMenuVAD0");
				Assert.Equal(new List<string> { "温度と電圧Ａ／Ｄの０点を計測して記録します。", "０点計測を開始しました。" }, Ui.Messages());
				// The checksum bytes F9 01 are 0x99 + 0x99 + 8 + 0x88 + 0x37 = 505, or 0x1F9,
				// stored low byte first.
				Assert.Equal(new byte[] { 0x99, 0x99, 8, 0, 0x88, 0x37, 0xF9, 0x01 }, FTDI.LastFrame(0x88));
			}
		}

		[Fact]
		public void SerialVersionAndSpansAreSentAndTheNewSerialShowsInTheConditions()
		{
			int[] v = new int[21];
			v[0] = 4321; v[1] = 2021;
			// v[0] is the serial and v[1] the version; the spans follow as i × 1000 − 7, for
			// example v[2] = 1993.
			for (int i = 2; i < 21; i++) v[i] = i * 1000 - 7;
			string title = null;
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				// The dialog refuses an empty entry and stays open.
				Ui.Answer<manufseve>(d => {
					// Entry 5 (index 4) is left empty the first time so that the dialog warns and
					// stays open; the next answer fills it in.
					for (int i = 0; i < 21; i++) Ui.Field<TextBox>(d, "manufstextB" + (i + 1)).Text = i == 4 ? "" : v[i].ToString();
					Ui.Press(d, "manufsbutOK");
				});
				Ui.AnswerMessage();
				Ui.Answer<manufseve>(d => {
					Ui.Field<TextBox>(d, "manufstextB5").Text = v[4].ToString();
					Ui.Press(d, "manufsbutOK");
				});
				Ui.AnswerMessage();
				Ui.Answer<SetofCond>(d => {
					title = d.Text;
					Ui.Field<TextBox>(d, "setofctexB4").Text = "-1";   // the stand-in keeps no LCD time, which the box refuses on leaving
					Ui.Press(d, "setofcbutCancel");
				});
				Ui.Messages();
				Ui.Click(main, "manufMenuSer");
				byte[] f = FTDI.LastFrame(0x88);
				// The conditions dialog opened afterwards shows the newly written serial at the
				// end of its title.
				Ui.Click(main, "ltcMeasConSMenuI");

				Assert.Equal(new List<string> { "数値（整数）を入力してください。", "機種の設定は正常にできました。" }, Ui.Messages());
				// 92 bytes are a 6-byte head, 21 values of 4 bytes each (84 bytes) and a 2-byte
				// checksum.
				Assert.Equal(92, f.Length);
				Assert.Equal(0x47, f[5]);
				for (int i = 0; i < 20; i++) Assert.Equal(v[i], S32(f, 6 + 4 * i));
				Assert.Equal(v[20], S32(f, 86));
				Assert.EndsWith("SB4321", title);
			}
		}

		[Fact]
		public void SingleReadingIsAnsweredWithTheCurrentReadings()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				Ui.AnswerMessage();   // guard: no message is expected
				Ui.Messages();
				Ui.Click(main, "manufMenuSingD");
				Assert.Empty(Ui.Messages());
				// main_sffg[117] becomes 1 once the single-reading command has been answered.
				Assert.Equal(1, main.main_sffg[117]);
				// Checksum 0x219 is 0x99 + 0x99 + 8 + 0x88 + 0x57 = 537.
				Assert.Equal(new byte[] { 0x99, 0x99, 8, 0, 0x88, 0x57, 0x19, 0x02 }, FTDI.LastFrame(0x88));
				// Readings come back as int32 thousandths: 21.5 becomes 21500 and −3.25 becomes
				// −3250.
				Assert.Equal(21500, S32(main.ltC3r, 0));
				Assert.Equal(-3250, S32(main.ltC3r, 4));
			}
		}

		[Fact]
		public void SensorTableWrittenThroughTheDialogReadsBackTheSame()
		{
			string[] table = { "30000", "20000", "13000", "8700", "6000" };
			int[] back = new int[2];
			List<double> read = new List<double>();
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				// Channel 1: a table from 20 ℃, 4+1 rows; the other channels are left as they are.
				Ui.Answer<SetTempRT>(d => {
					d.setprtcomB3.SelectedIndex = 10;
					d.setprtcomB4.SelectedIndex = 1;
					for (int k = 0; k < table.Length; k++) Ui.Field<TextBox>(d, "setprttexB" + (11 + k)).Text = table[k];
					Ui.Press(d, "setprtbutOK");
				});
				// The item opens one dialog per channel, eight in a row; only channel 1 is
				// written, and the other seven are cancelled.
				for (int ch = 1; ch < 8; ch++) Ui.Answer<SetTempRT>(d => Ui.Press(d, "setprtbutCancel"));
				Ui.Answer<SetTempRT>(d => {
					back[0] = d.setprtcomB3.SelectedIndex;
					back[1] = d.setprtcomB4.SelectedIndex;
					for (int k = 0; k < table.Length; k++) read.Add(double.Parse(Ui.Field<TextBox>(d, "setprttexB" + (11 + k)).Text));
					Ui.Press(d, "setprtbutCancel");
				});
				// The second click walks through the eight channels again; only channel 1's values
				// are read back.
				for (int ch = 1; ch < 8; ch++) Ui.Answer<SetTempRT>(d => Ui.Press(d, "setprtbutCancel"));
				Ui.Messages();
				Ui.Click(main, "manufMenuSenRT");
				// This frame is captured between the two clicks, so it is the table write, not the
				// read-back.
				byte[] f = FTDI.LastFrame(0x44);
				Ui.Click(main, "manufMenuSenRT");

				Assert.Equal(0, f[125]);                 // channel 1
				Assert.Equal(10 - 8, S16(f, 120));       // start index as the logger keeps it
				Assert.Equal(0x4000, S16(f, 122));
				Assert.Equal(table.Length, f[124]);
				// Table entries travel as thousandths: 30000 is sent as 30 000 000.
				for (int k = 0; k < table.Length; k++) Assert.Equal(int.Parse(table[k]) * 1000, S32(f, 6 + 4 * k));
				Assert.Equal(new[] { 10, 1 }, back);
				Assert.Equal(new List<double> { 30000, 20000, 13000, 8700, 6000 }, read);
				Assert.Empty(Ui.Messages());
			}
		}

		[Fact]
		public void WithoutALoggerEachItemStopsWithTheProgramsMessage()
		{
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", null);
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				Ui.AnswerMessage();
				Ui.Answer<manufseve>(d => {
					for (int i = 1; i <= 21; i++) Ui.Field<TextBox>(d, "manufstextB" + i).Text = "1";
					Ui.Press(d, "manufsbutOK");
				});
				Ui.AnswerMessage();
				Ui.AnswerMessage();   // guard
				Ui.Messages();
				Ui.Click(main, "manufMenuVAD0");
				Ui.Click(main, "manufMenuSer");
				Ui.Click(main, "manufMenuSingD");
				Ui.Click(main, "manufMenuSenRT");
				// Over all four clicks the log holds exactly these two messages.
				Assert.Equal(new List<string> { "温度と電圧Ａ／Ｄの０点を計測して記録します。", "ＬＴ－２００Ｓを接続してください。" }, Ui.Messages());
			}
		}
	}
}
