/*
 * Drives the measurement-conditions dialog from the main window's menu and answers each nested
 * dialog with a Ui.Answer callback. Each callback runs inside that dialog's message loop and
 * copies what it sees into locals, which are asserted once Ui.Click returns. Every test runs under
 * ConditionTests.WithLogger with the Sensors text, so each channel's sensor word, the model and
 * the firmware come from it. Answers are queued before the press that opens their dialog, because
 * Ui hands each modal form to the front of its queue. A second SetTempRT answer therefore goes to
 * the dialog opened by the second press of the same button.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	// The conditions dialog's 外部設定 buttons: SetTempRT / OtherTherm, the R–T tables sent to the
	// logger stand-in (0x44) and read back (0x11), the registered sensors' ranges (rtsuchitdat).
	public class SensorTests
	{
		// Eight-channel logger, firmware 2010: ch 1, 3, 4 JIS 6kΩ, ch 2 日機装サーモ 30KΩ.
		const string Sensors =
			"model 2\nserial 1234\nversion 2010\nrate 6\nclock 2024-05-20 14:30:00\n" +
			"channel 1 0x0001 0\nchannel 2 0x0004 7\nchannel 3 0x0001 0\nchannel 4 0x0001 0\n" +
			"channel 5 0x20C0 0\nchannel 6 0x20C0 0\nchannel 7 0x2100 0\nchannel 8 0x2100 0\n";

		/// <summary>
		/// Reads the Text of the first n controls of the named control-array field. Passing one
		/// more than the rows in use lets a test show that the next control is left empty.
		/// </summary>
		static string[] Column(Form t, string field, int n)
		{
			string[] s = new string[n];
			for (int i = 0; i < n; i++) s[i] = Ui.Field<Control[]>(t, field)[i].Text;
			return s;
		}

		static void Tick(CheckBox c)   // a user's click: toggles it and runs its Click handler
		{
			// Setting Checked directly would raise CheckedChanged but not Click, so the dialog's
			// Click handler would not run.
			Ui.Call(c, "OnClick", EventArgs.Empty);
		}

		[Fact]
		public void AUserTableWrittenToChannel3ReadsBackInANewDialog()
		{
			ConditionTests.WithLogger(Sensors, () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					// Clears messages raised while the main window opened, so the Assert.Empty at
					// the end sees only those from the dialogs.
					Ui.Messages();
					string shown = null;
					string[] back = null;
					int start = -1, range = -1;
					Ui.Answer<SetofCond>(d => {
						Ui.Answer<SetTempRT>(t => {
							Tick(Ui.Field<CheckBox>(t, "setprtcheckB2"));   // 独自のＲ－Ｔテーブルを作成
							t.setprtcomB3.SelectedIndex = 10;               // from 20℃
							t.setprtcomB4.SelectedIndex = 2;                // 50℃: six rows
							// The fifth value carries three decimals; the others come back padded
							// to three places, as the expected read-back below shows.
							string[] v = { "12000", "8000", "5400", "3700", "2048.006", "1850" };
							for (int i = 0; i < v.Length; i++) Ui.Field<TextBox[]>(t, "textb")[i].Text = v[i];
							Ui.Press(t, "setprtbutOK");
						});
						Ui.Press(d, "setofcbut3");
						// textb1 holds one summary box per channel; index 2 is channel 3, the one
						// setofcbut3 edits.
						shown = Ui.Field<TextBox[]>(d, "textb1")[2].Text;
						Ui.Answer<SetTempRT>(t => {   // a new dialog, filled from the logger's table
							// Seven boxes for six values: the seventh must come back empty,
							// showing the table read back has exactly six rows.
							back = Column(t, "textb", 7);
							start = t.setprtcomB3.SelectedIndex;
							range = t.setprtcomB4.SelectedIndex;
							Ui.Press(t, "setprtbutCancel");
						});
						Ui.Press(d, "setofcbut3");
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.Equal("独自ﾃｰﾌﾞﾙ: 20～70℃", shown);
					Assert.Equal(new[] { "12000.000", "8000.000", "5400.000", "3700.000", "2048.006", "1850.000", "" }, back);
					Assert.Equal(10, start);
					Assert.Equal(2, range);
					Assert.Empty(Ui.Messages());
				}
			});
		}

		[Fact]
		public void ABConstantSensorShowsItsFormulaTypeAndItsCoefficientsComeBackFromTheLogger()
		{
			ConditionTests.WithLogger(Sensors, () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					string shown = null, coef = null;
					Ui.Answer<SetofCond>(d => {
						Ui.Answer<SetTempRT>(t => {
							// These three inputs come back from the logger in the same order,
							// joined by commas in GetsetprtStr(0).
							t.setprttexB1.Text = "3435";
							t.setprttexB2.Text = "25";
							t.setprttexB3.Text = "10000";
							Ui.Press(t, "setprtbut1");   // Ｂ定数から作成
							Ui.Press(t, "setprtbutOK");
						});
						Ui.Press(d, "setofcbut4");
						shown = Ui.Field<TextBox[]>(d, "textb1")[3].Text;
						Ui.Answer<SetTempRT>(t => {
							coef = t.GetsetprtStr(0);
							Ui.Press(t, "setprtbutCancel");
						});
						Ui.Press(d, "setofcbut4");
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.Equal("Ｂ定数", shown);
					Assert.Equal("3435,25,10000", coef);
				}
			});
		}

		[Fact]
		public void RegisteredSensorsAndLtStProbesShowTheRangesOfTheirTables()
		{
			// Only the model line changes, so channels 1 and 2 keep the sensor words they have in
			// the other tests.
			ConditionTests.WithLogger(Sensors.Replace("model 2", "model 0x102"), () => {   // LT-ST mode
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					string ch1 = null, ch2 = null, probe = null;
					Ui.Answer<SetofCond>(d => {
						// Read as the dialog opens, before anything is changed, so they show what
						// the logger reported.
						ch1 = Ui.Field<TextBox[]>(d, "textb1")[0].Text;
						ch2 = Ui.Field<TextBox[]>(d, "textb1")[1].Text;
						// With this model the channel 3 button opens OtherTherm rather than
						// SetTempRT, so this answer is queued for it.
						Ui.Answer<OtherTherm>(o => {
							Ui.Field<ListBox>(o, "oththrlisB1").SelectedIndex = 0;   // LT-ST03
							Ui.Press(o, "oththrbutOK");
						});
						Ui.Press(d, "setofcbut3");
						probe = Ui.Field<TextBox[]>(d, "textb1")[2].Text;
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.Equal("ＪＩＳ:６ｋΩ(０℃): -80～100℃", ch1);     // no range in the sources: the widest
					Assert.Equal("NKｻｰﾓ:３０ＫΩ: 0～120℃", ch2);           // LT-ST08
					Assert.Equal("NKｻｰﾓ:１０００Ω: -70～20℃", probe);       // LT-ST03
				}
			});
		}

		[Fact]
		public void AChosenModelShowsItsRowsAndNewFirmwareStillListsTheMakers()
		{
			ConditionTests.WithLogger(Sensors, () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					Ui.Messages();
					int makers = 0;
					string[] rows = null;
					Ui.Answer<SetofCond>(d => {
						Ui.Answer<SetTempRT>(t => {
							makers = t.setprtcomB1.Items.Count;
							t.setprtcomB1.SelectedIndex = 4;   // 日機装サーモ
							t.setprtcomB2.SelectedIndex = 7;   // ３０ＫΩ
							// Fourteen labels for rows 0 to 120℃ of this model: thirteen in
							// ten-degree steps, and the last label left empty.
							rows = Column(t, "labelt", 14);
							Ui.Press(t, "setprtbutCancel");
						});
						Ui.Press(d, "setofcbut1");
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.Empty(Ui.Messages());
					Assert.Equal(13, makers);
					Assert.Equal(new[] { "0℃", "10℃", "20℃", "30℃", "40℃", "50℃", "60℃", "70℃", "80℃", "90℃",
						"100℃", "110℃", "120℃", "" }, rows);
				}
			});
		}

		[Fact]
		public void ATableSavedToAnRttFileLoadsAgain()
		{
			// A fresh folder per run, so a file from an earlier run cannot be loaded instead of
			// the one saved here.
			string dir = Path.Combine(Path.GetTempPath(), "lt8ns1-rtt-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, "probe.rtt");
			Ui.Reg("SetRegData", "SetRTL8S", "SavDiret", dir);   // the file dialogs start in the folder of the last .rtt file
			Ui.Reg("SetRegData", "SetRTL8S", "SaveFiNa", "");
			try {
				ConditionTests.WithLogger(Sensors, () => {
					using (LT_8NS1Parent main = new LT_8NS1Parent()) {
						main.Show();
						Ui.Messages();
						string[] back = null;
						int start = -1;
						Ui.Answer<SetofCond>(d => {
							Ui.Answer<SetTempRT>(t => {
								Tick(Ui.Field<CheckBox>(t, "setprtcheckB2"));
								t.setprtcomB3.SelectedIndex = 5;   // from -30℃, four rows
								t.setprtcomB4.SelectedIndex = 0;
								string[] v = { "90000", "52000", "31000", "19000" };
								for (int i = 0; i < v.Length; i++) Ui.Field<TextBox[]>(t, "textb")[i].Text = v[i];
								// Queued before the press, because the save dialog is modal and
								// setprtbut7 does not return until it closes.
								Ui.AnswerFile(file);
								Ui.Press(t, "setprtbut7");   // 外部ファイル記録
								// Cancel, not OK: the table reaches the next dialog only through
								// the file.
								Ui.Press(t, "setprtbutCancel");
							});
							Ui.Press(d, "setofcbut1");
							Ui.Answer<SetTempRT>(t => {   // a new dialog: load it
								Tick(Ui.Field<CheckBox>(t, "setprtcheckB2"));
								Ui.AnswerFile(file);
								Ui.Press(t, "setprtbut6");   // 外部ファイル読込
								// Loaded values come back as typed, without the three decimals of
								// a table read from the logger in the first test.
								back = Column(t, "textb", 5);
								start = t.setprtcomB3.SelectedIndex;
								Ui.Press(t, "setprtbutCancel");
							});
							Ui.Press(d, "setofcbut1");
							Ui.Press(d, "setofcbutCancel");
						});
						Ui.Click(main, "ltcMeasConSMenuI");
						Assert.Empty(Ui.Messages());
						Assert.Equal(new[] { "90000", "52000", "31000", "19000", "" }, back);
						Assert.Equal(5, start);
						Assert.Equal(dir, Ui.Reg("GetRegData", "SetRTL8S", "SavDiret"));   // the folder it starts in next time
						Assert.Equal("probe.rtt", Ui.Reg("GetRegData", "SetRTL8S", "SaveFiNa"));
					}
				});
			} finally {
				// Recursive delete in finally, so the folder goes even when an assertion fails.
				Directory.Delete(dir, true);
			}
		}
	}
}
