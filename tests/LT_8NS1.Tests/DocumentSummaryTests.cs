/*
 * Checks the dialogs that show a loaded document rather than a connected logger: the data summary,
 * the recorded measuring conditions, the real-time conditions and the averaging coefficients.
 * Documents come from NewDocument, with channel values from Ch1, Ch2 and Ch5 imported from
 * TextConversionTests. Each test works in its own directory, which Dispose removes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static LT_8NS1.Tests.TextConversionTests;

namespace LT_8NS1.Tests
{
	public class DocumentSummaryTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "i89ds_" + Guid.NewGuid().ToString("N"));

		public DocumentSummaryTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void DataSummaryShowsTheDocumentsStatisticsAndItsMenusNeedADocument()
		{
			using (LT_8NS1Parent main = NewDocument(dir, 100)) {
				// statistics as the download makes them
				Ui.Call(main, "doc_ofmminiset", 0);
				for (int r = 0; r < 100; r++) {
					main.doc_ofmxmi1ds(1, Ch1(r));
					main.doc_ofmxmi1ds(2, Ch2(r));
					main.doc_ofmxmi1ds(5, Ch5(r));
				}
				Ui.Call(main, "doc_ofmxmiens", 20, 0);
				string[] box = new string[12];
				Ui.Answer<DisMDataCon>(d => {
					for (int i = 0; i < 12; i++) box[i] = Ui.Field<TextBox>(d, "dismdctextB" + (i + 1)).Text;
					Ui.Press(d, "dismdcbutOK");
				});
				Ui.Click(main, "graMDataCMenuI");

				// Each box shows two values separated by two ideographic spaces. The expected
				// order is Ch1(99) before Ch1(0) but Ch2(0) before Ch2(99), so the order follows
				// the values, not the row numbers.
				Assert.Equal(Ch1(99).ToString("F3") + "　　" + Ch1(0).ToString("F3"), box[0]);
				Assert.Equal(Ch2(0).ToString("F3") + "　　" + Ch2(99).ToString("F3"), box[1]);
				Assert.Equal("", box[2]);
				Assert.Equal(Ch5(99).ToString("F3") + "　　" + Ch5(0).ToString("F3"), box[4]);
				Assert.Equal(new[] { "１秒", main.main_GetStartDaTi().ToString(), "100", "1234" }, new[] { box[8], box[9], box[10], box[11] });

				// With no document loaded, all four summary menus are expected to be disabled.
				main.filMenuSet(0);
				foreach (string m in new[] { "graMDataCMenuI", "graMeasuCMenuI", "graRealTCMenuI", "graAvergMenuI" })
					Assert.False(Ui.Field<ToolStripMenuItem>(main, m).Enabled);
			}
		}

		[Fact]
		public void RecordedConditionsAreShownFromTheDocumentAndNothingIsSent()
		{
			using (LT_8NS1Parent main = NewDocument(dir, 10)) {
				main.Docum_byte[48] = 0xdc; main.Docum_byte[49] = 0x05;   // ch1 1.5
				main.Docum_byte[22] = 0x12;                               // ch1 pattern 1-2
				for (int i = 36; i < 48; i += 2) {                        // the other channels' sensor words as recorded
					main.Docum_byte[i] = (byte)(i < 40 ? 0x40 : 0xc0);
					main.Docum_byte[i + 1] = (byte)(i < 40 ? 0x60 : 0x20);
				}
				Ui.Messages();
				string[] seen = new string[4];
				Ui.Answer<SetofCond>(d => {
					seen[0] = d.Text;
					seen[1] = Ui.Field<TextBox>(d, "setofctexB2").Text;
					seen[2] = Ui.Field<TextBox[]>(d, "textb2")[0].Text;
					seen[3] = d.GetsetofcStr(3);
					Ui.Press(d, "setofcbutOK");
				});
				Ui.Click(main, "graMeasuCMenuI");

				Assert.EndsWith("SB1234", seen[0]);
				Assert.Equal("2024/05/06 07:08:09", seen[1]);
				Assert.Equal("1.5", seen[2]);
				Assert.StartsWith("1-2,", seen[3]);
				// Nothing is sent to the logger: ltC3t stays all zero and no message appears.
				Assert.All(main.ltC3t, b => Assert.Equal(0, b));
				Assert.Empty(Ui.Messages());
			}
		}

		[Fact]
		public void RealTimeConditionsComeBackFromTheDocumentReadOnly()
		{
			using (LT_8NS1Parent main = NewDocument(dir, 10)) {
				// as LtRealTiStat stores them: ints 0..4 at 206.., colours 17..25 at 211..
				int[] ri = { 0x0104, 0x100, 0x0402, 0x13, 40 };
				for (int i = 0; i < 5; i++) main.Docum_int[206 + i] = ri[i];
				for (int i = 17; i < 26; i++) main.Docum_int[194 + i] = 0x10101 * i;
				string[] rs = { "600", "45", "5", "2000", "-100" };
				for (int i = 0; i < 5; i++) main.doc_Headary[5 + i] = rs[i];
				// The registry scroll value is set beforehand and expected unchanged after OK, as
				// is main_sffg[106].
				Ui.Reg("SetRegData", "RealTi8S", "ScrollDa", 77);
				int[] got = new int[14];
				string[] gots = new string[5];
				Ui.Answer<RealTimeM>(d => {
					for (int i = 0; i < 5; i++) { got[i] = d.GetrealtiDat(i); gots[i] = d.GetrealtiStr(i); }
					for (int i = 17; i < 26; i++) got[i - 12] = d.GetrealtiDat(i);
					Ui.Press(d, "realtimbutOK");
				});
				Ui.Click(main, "graRealTCMenuI");

				Assert.Equal(ri, new[] { got[0], got[1], got[2], got[3], got[4] });
				for (int i = 17; i < 26; i++) Assert.Equal(0x10101 * i, got[i - 12]);
				Assert.Equal(rs, gots);
				Assert.Equal(77, Ui.Reg("GetRegData", "RealTi8S", "ScrollDa", -1));
				Assert.Equal(0, main.main_sffg[106]);
			}
		}

		[Fact]
		public void AverageCoefficientIsSavedAndWeightsTheAverage()
		{
			using (LT_8NS1Parent main = NewDocument(dir, 10)) {
				// All eight coefficient entries are set to "1", but only the first two boxes are
				// expected to be enabled.
				for (int i = 0; i < 8; i++) Ui.Reg("SetRegData", "Averag8S", "AveragT" + i, "1");
				bool[] on = new bool[8];
				Ui.Answer<AvergCoef>(d => {
					TextBox[] tb = Ui.Field<TextBox[]>(d, "avgcotexB");
					for (int i = 0; i < 8; i++) on[i] = tb[i].Enabled;
					tb[1].Text = "3";
					Ui.Press(d, "avgcobutOK");
				});
				Ui.Click(main, "graAvergMenuI");

				Assert.Equal(new[] { true, true, false, false, false, false, false, false }, on);
				main.FReadd(1, 0, 4 * 9, 9, 0);
				// The coefficients 1 and 3 weight the average of row 4: (Ch1 + 3*Ch2) divided by
				// their sum, 4.
				Assert.Equal((Ch1(4) + 3 * Ch2(4)) / 4, main.main_GetAvDat(9, 0), 9);
			}
		}
	}
}
