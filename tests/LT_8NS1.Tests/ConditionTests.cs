/*
 * Drives the eight-channel SetofCond and two-channel SetofLT2Co condition dialogs against a logger
 * described by a temporary text file named in LOGGER_STANDIN. Each test builds that file with
 * WithLogger, opens a fresh LT_8NS1Parent and passes Ui.Answer a lambda that reads or changes the
 * dialog. It then clicks the menu item or toolbar button that opens the dialog. A second open of
 * the same dialog reads back what the logger reports after the first was accepted. The Eight and
 * Two texts are edited with Replace to vary the model word or the channel lines.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	// 計測 > 計測条件設定 against the logger stand-in (stubs/FTD2XX_NET), and the defaults files
	// behind the dialogs' 記憶/呼出 buttons.
	public class ConditionTests
	{
		// Eight-channel logger, model 2: four user-table channels and four voltage channels.
		internal const string Eight =
			"model 2\nserial 1234\nrate 6\nclock 2024-05-20 14:30:00\n" +
			"channel 1 0x4000 0xFB0B\nchannel 2 0x4000 0xFB0B\nchannel 3 0x4000 0xFB0B\nchannel 4 0x4000 0xFB0B\n" +
			"channel 5 0x20C0 0\nchannel 6 0x20C0 0\nchannel 7 0x2100 0\nchannel 8 0x2100 0\n" +
			"record 2024-05-18 09:00:00\n 20 21 -5 85 1234.5 -250 4980 12.5\n";

		// Two-channel logger, model 10.
		internal const string Two =
			"model 10\nserial 567\nrate 4\nclock 2024-05-20 14:30:00\n" +
			"channel 1 0x4000 0xFB0B\nchannel 2 0x4000 0xFB0B\n";

		// Points LOGGER_STANDIN at a fresh file holding text for the time of act, then restores it.
		internal static void WithLogger(string text, Action act)
		{
			// The previous value is kept so that the finally block can put it back for the tests
			// that run afterwards.
			string old = Environment.GetEnvironmentVariable("LOGGER_STANDIN");
			// A GUID in the name gives each call its own file, so tests never share or overwrite
			// one another's logger text.
			string path = Path.Combine(Path.GetTempPath(), "lt8ns1-" + Guid.NewGuid().ToString("N") + ".txt");
			// With null text no file is written, so LOGGER_STANDIN points at a path that does not
			// exist; the last test uses this for the no-logger case.
			if (text != null) File.WriteAllText(path, text);
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", path);
			try {
				act();
			} finally {
				// This runs even when act throws, so a failed assertion does not leave the
				// variable pointing at a deleted file.
				Environment.SetEnvironmentVariable("LOGGER_STANDIN", old);
				// File.Delete does not throw for a missing file, so the null-text case needs no
				// check here.
				File.Delete(path);
			}
		}

		// Answers the next message box with the given button.
		internal static void AnswerMessage(DialogResult r)
		{
			// Forms are matched by type name. The chosen result is set before Close, so the caller
			// decides the answer instead of the box's default.
			Ui.Answer(f => f.GetType().Name == "MessageBoxForm", f => { f.DialogResult = r; f.Close(); });
		}

		[Fact]
		public void EightChannelConditionsChangedInTheDialogAreWrittenToTheLogger()
		{
			WithLogger(Eight, () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					// Values are copied out of the lambdas and asserted only after the click
					// returns.
					int first = 0, rate = 0;
					string cable = null;
					Ui.Answer<SetofCond>(d => {
						first = d.GetsetofcDat(0);
						Ui.Field<ComboBox>(d, "setofccomB1").SelectedIndex = 9;   // 1分
						// Only the second cable box is changed; the read-back list below expects
						// 1.5 in its second place and 0 everywhere else.
						Ui.Field<TextBox[]>(d, "textb2")[1].Text = "1.5";
						Ui.Press(d, "setofcbutOK");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.Equal(1, main.main_sffg[117]);   // the logger acknowledged 0x22
					Ui.Answer<SetofCond>(d => {   // the next status read shows what was written
						rate = d.GetsetofcDat(0);
						cable = d.GetsetofcStr(2);
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.Equal(6, first);   // the file's 5 s
					// The rate is compared as a code, not a combo index: index 9 here and index 7
					// in the two-channel test both come back as 10.
					Assert.Equal(10, rate);
					Assert.Equal("0,1.5,0,0,0,0,0,0", cable);
				}
			});
		}

		[Fact]
		public void CableValuesKeepTheirLastDigitWhenTheDialogIsAcceptedUnchanged()
		{
			WithLogger(Two, () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					string cable = null;
					Ui.Answer<SetofLT2Co>(d => {
						Ui.Field<TextBox>(d, "setlt2texB21").Text = "1.005";   // x1000 is 1004.9999999999999
						Ui.Field<TextBox>(d, "setlt2texB22").Text = "2.01";
						Ui.Press(d, "setlt2butOK");
					});
					Ui.Click(main, "toolB1CondSetBut");
					// Accepting the dialog unchanged writes back what was read from the logger.
					// The assertion expects 1.005 intact, so that second round trip must not turn
					// 1004.999… into 1004.
					Ui.Answer<SetofLT2Co>(d => Ui.Press(d, "setlt2butOK"));   // shown from the logger, unchanged
					Ui.Click(main, "toolB1CondSetBut");
					Ui.Answer<SetofLT2Co>(d => {
						cable = d.Getsetlt2Str(2);
						Ui.Press(d, "setlt2butCancel");
					});
					Ui.Click(main, "toolB1CondSetBut");
					Assert.Equal("1.005,2.01", cable);
				}
			});
		}

		[Fact]
		public void TwoChannelConditionsChangedInTheDialogAreWrittenToTheLogger()
		{
			WithLogger(Two, () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					int first = 0, rate = 0;
					string cable = null;
					Ui.Answer<SetofLT2Co>(d => {
						first = d.Getsetlt2Dat(0);
						Ui.Field<ComboBox>(d, "setlt2comB1").SelectedIndex = 7;   // 1分
						Ui.Field<TextBox>(d, "setlt2texB21").Text = "2.5";
						Ui.Press(d, "setlt2butOK");
					});
					Ui.Click(main, "toolB1CondSetBut");
					Ui.Answer<SetofLT2Co>(d => {
						rate = d.Getsetlt2Dat(0);
						cable = d.Getsetlt2Str(2);
						Ui.Press(d, "setlt2butCancel");
					});
					Ui.Click(main, "toolB1CondSetBut");
					Assert.Equal(4, first);   // the file's 2 s
					Assert.Equal(10, rate);
					// Two comma-separated cable values: channel 1 got 2.5 and channel 2 kept 0.
					Assert.Equal("2.5,0", cable);
				}
			});
		}

		[Fact]
		public void ClockAndMemoryClearButtonsReachTheLogger()
		{
			WithLogger(Eight, () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					// Called here so that the final assertion compares only messages raised after
					// this point.
					Ui.Messages();
					string clock = null;
					bool clearEnabled = true;
					Ui.Answer<SetofCond>(d => {
						// Yes is prepared before the buttons are pressed, for the erase question
						// that setofcbut10 raises. The final assertion expects that question as
						// the only message.
						AnswerMessage(DialogResult.Yes);
						Ui.Field<TextBox>(d, "setofctexB2").Text = "2031/02/03 04:05:06";
						Ui.Press(d, "setofcbut9");           // 時計の設定
						Ui.Press(d, "setofcbut10");          // メモリー初期
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Ui.Answer<SetofCond>(d => {
						clock = d.GetsetofcStr(1);
						clearEnabled = Ui.Field<Button>(d, "setofcbut10").Enabled;
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					// Only the date and the space after it are compared; the time part is left
					// unchecked.
					Assert.StartsWith("2031/02/03 ", clock);
					Assert.False(clearEnabled);   // memory empty
					Assert.Equal(new[] { "記録データを消去しますか？" }, Ui.Messages());   // and no failure message
				}
			});
		}

		[Fact]
		public void SavedDefaultsAreRecalledAfterARestartAndNoDeletesThem()
		{
			// Starting at true means the Assert.False below only passes if the lambda ran and saw
			// a button that was not LawnGreen.
			bool green = true;
			WithLogger(Eight, () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					// Removing defaults file 6 makes the first instance start with nothing saved,
					// so its 記憶 button is expected not to be LawnGreen.
					File.Delete(main.MaiGetFilDef(6));
					Ui.Answer<SetofCond>(d => {
						green = Color(d, "setofcdefbut") == System.Drawing.Color.LawnGreen;
						Ui.Field<ComboBox>(d, "setofccomB1").SelectedIndex = 12;   // 5分
						Ui.Field<TextBox[]>(d, "textb2")[2].Text = "2.25";
						AnswerMessage(DialogResult.Yes);
						Ui.Press(d, "setofcdefbut");         // 記憶
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
				}
				Assert.False(green);
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {   // a restart
					main.Show();
					int first = 0, rate = 0;
					string cable = null;
					Ui.Answer<SetofCond>(d => {
						green = Color(d, "setofcdefbut") == System.Drawing.Color.LawnGreen;
						// Read before 呼出, this is still the logger's own rate (6). After the
						// recall it is 13, which is the stored combo index 12 read back as a code.
						first = d.GetsetofcDat(0);
						Ui.Press(d, "setodefRdbut");         // 呼出
						rate = d.GetsetofcDat(0);
						cable = d.GetsetofcStr(2);
						// No answers the 記憶 question; the test expects file 6 to be gone
						// afterwards.
						AnswerMessage(DialogResult.No);
						Ui.Press(d, "setofcdefbut");         // 記憶 → いいえ: forget them
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.True(green);
					Assert.Equal(6, first);
					Assert.Equal(13, rate);
					Assert.Equal("0,0,2.25,0,0,0,0,0", cable);
					Assert.False(File.Exists(main.MaiGetFilDef(6)));
					Assert.NotEqual(0, main.MaidispReadDef(6));
					Assert.Equal(0, main.main_GetDefint(0));   // nothing left from the last file read
					Assert.Equal("", main.main_Getdefstr(2));
				}
			});
		}

		static System.Drawing.Color Color(Form d, string button)
		{
			return Ui.Field<Button>(d, button).BackColor;
		}

		[Fact]
		public void TheChannelRowsFollowTheLowSixBitsOfTheModelWord()
		{
			WithLogger(Eight.Replace("model 2", "model 0x42"), () => {   // bit 6 set
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					string ch1 = null, ch5 = null;
					Ui.Answer<SetofCond>(d => {
						// 0x42 masked to its low six bits is 2, so the channel rows are expected
						// to look exactly like model 2's.
						ch1 = Ui.Field<TextBox[]>(d, "textb1")[0].Text;
						ch5 = Ui.Field<Label[]>(d, "labelt")[4].Text;
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.Equal("独自ﾃｰﾌﾞﾙ: -50～50℃", ch1);   // model 2: four temperature channels
					Assert.Equal("5: 電圧", ch5);                 // and four voltage channels
				}
			});
		}

		[Fact]
		public void AnInvalidRangeResetsBothHalvesOfTheSensorPair()
		{
			// Channel 1 gets sensor word 0x0001 with range 600 in place of the user-table entry.
			WithLogger(Eight.Replace("channel 1 0x4000 0xFB0B", "channel 1 0x0001 600"), () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					string shown = null;
					int code = 0, range = 0;
					Ui.Answer<SetofCond>(d => {
						shown = Ui.Field<TextBox[]>(d, "textb1")[0].Text;
						Ui.Press(d, "setofcbutOK");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					// Values 12 and 20 are read back together after the first OK. The test expects
					// code 4 and range 7, not the file's 600, matching the 0～120℃ text shown.
					Ui.Answer<SetofCond>(d => {   // what the logger got
						code = d.GetsetofcDat(12);
						range = d.GetsetofcDat(20);
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.Equal("NKｻｰﾓ:３０ＫΩ: 0～120℃", shown);
					Assert.Equal(4, code);
					Assert.Equal(7, range);
				}
			});
		}

		// Layout 4: eight thermocouple channels; layout 5: four thermocouples and four voltages.
		[Fact]
		public void ADifferencePairMayNotMixTemperatureAndVoltage()
		{
			int[] accepted = new int[2];
			Ui.Messages();
			try {
				// Models 4 and 5 run with the same channel pair. The channel words are replaced by
				// "1 0" so that only the layout differs between the two runs.
				for (int kisu = 4; kisu <= 5; kisu++) {
					WithLogger(Eight.Replace("model 2", "model " + kisu).Replace("0x4000 0xFB0B", "1 0"), () => {
						using (LT_8NS1Parent main = new LT_8NS1Parent()) {
							main.Show();
							Ui.Answer<SetofCond>(d => {
								// "1-5" pairs channel 1 with channel 5, which on layout 5 is a
								// voltage channel.
								Ui.Field<TextBox[]>(d, "textb3")[0].Text = "1-5";
								Ui.Press(d, "setofcbutOK");
								// Read after OK: 0 for the accepted pair on model 4, and -1 on
								// model 5 where the pair is refused.
								accepted[kisu - 4] = d.GetsetofcDat(-1);
							});
							// Only model 5 raises the unit message, so only that run prepares an
							// answer for it.
							if (kisu == 5) Ui.AnswerMessage();
							Ui.Click(main, "ltcMeasConSMenuI");
						}
					});
				}
			} finally {
				// In finally so that it runs even when an assertion inside the loop fails.
				Ui.Forget();
			}
			Assert.Equal(new[] { 0, -1 }, accepted);
			Assert.Equal(new[] { "差分は同じ単位同士にしてください。" }, Ui.Messages());
		}

		[Fact]
		public void SensorsPickedInTheCombosOutliveAnIntervalOrSyncChange()
		{
			WithLogger(Eight.Replace("model 2", "model 4").Replace("0x4000 0xFB0B", "1 0"), () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					int ch1 = 0, ch2 = 0;
					Ui.Answer<SetofCond>(d => {
						ComboBox[] combos = Ui.Field<ComboBox[]>(d, "combbo");
						combos[0].SelectedIndex = 6;                              // JIS-E
						Ui.Field<ComboBox>(d, "setofccomB1").SelectedIndex = 9;   // 1分
						combos[1].SelectedIndex = 5;                              // JIS-J
						Ui.Field<CheckBox>(d, "setofcchek2").Checked = true;      // 外部同期計測
						ch1 = d.GetsetofcDat(12);
						ch2 = d.GetsetofcDat(13);
						Ui.Press(d, "setofcbutCancel");
					});
					Ui.Click(main, "ltcMeasConSMenuI");
					// Each read-back code is the combo index plus one: index 6 gives 7 and index 5
					// gives 6. Both are read after the interval and sync changes.
					Assert.Equal(7, ch1);
					Assert.Equal(6, ch2);
				}
			});
		}

		[Fact]
		public void AMeasuringLoggerOrNoneIsRefusedWithTheProgramsMessages()
		{
			// The extra "measuring 1" line makes the logger report that it is measuring, and the
			// dialog is refused with one message.
			WithLogger(Eight + "measuring 1\n", () => {
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					Ui.Messages();
					Ui.AnswerMessage();
					Ui.Click(main, "ltcMeasConSMenuI");
					Assert.Equal(new[] { "計測中で接続できません。" }, Ui.Messages());
				}
			});
			WithLogger(null, () => {   // no file: no logger attached
				using (LT_8NS1Parent main = new LT_8NS1Parent()) {
					main.Show();
					Ui.AnswerMessage();
					Ui.Click(main, "toolB1CondSetBut");
					// With no logger file, the toolbar button gives the connect message and
					// nothing else.
					Assert.Equal(new[] { "ＬＴ－２００Ｓを接続してください。" }, Ui.Messages());
				}
			});
		}
	}
}
