using System;
using System.IO;
using System.Text;
using Xunit;

namespace LT_8NS1.Tests
{
	public class LoggerTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "lt8logger" + Guid.NewGuid().ToString("N"));
		readonly LT_8NS1Parent main = new LT_8NS1Parent();

		public LoggerTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			main.EGCommClose(0, 0);
			main.Dispose();
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", null);
			Directory.Delete(dir, true);
		}

		// An eight-channel logger (model 1) whose recording holds rows readings, value row + ch/10.
		void Attach(string extra, int rows)
		{
			StringBuilder sb = new StringBuilder("model 1\nserial 4321\nversion 1500\nrate 3\n" + extra + "\n");
			for (int ch = 1; ch <= 8; ch++) sb.Append("channel " + ch + " 0x0001 0x0000\n");
			sb.Append("record 2024-05-18 09:00:00\n");
			for (int r = 0; r < rows; r++) {
				// The number is added before the space is appended, so row 2, channel 8 is written
				// as "2.8 ".
				for (int ch = 1; ch <= 8; ch++) sb.Append(r + ch / 10.0 + " ");
				sb.Append("\n");
			}
			string fn = Path.Combine(dir, "logger.txt");
			File.WriteAllText(fn, sb.ToString());
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", fn);
		}

		/// <summary>
		/// Sends the 8-byte frame that SetCommand(0) builds, and returns GetLTCommand's code, which
		/// is 0 on success; the reply lands in ltC3r.
		/// </summary>
		int StatusRead()
		{
			uint w = 0;
			Ui.Call(main, "SetCommand", 0);
			main.myFtdiDevice.Write(main.ltC3t, 8, ref w);
			return (int)Ui.Call(main, "GetLTCommand", 0);
		}

		[Fact]
		public void StatusReadAndConditionWriteRoundTrip()
		{
			Attach("", 2);
			Assert.True(main.EGCommOpen(10));
			Assert.Equal(0, StatusRead());
			Assert.Equal(1, main.ltC3r[86] & 0x3f);
			// Serial 4321 comes back as a little-endian int32 at reply offset 96.
			Assert.Equal(4321, BitConverter.ToInt32(main.ltC3r, 96));

			// 0x22: sampling index at frame byte 20 (status 14), channel 1 word at 38 (status 32).
			Ui.Call(main, "SetCommand", 1);
			main.ltC3t[2] = 110;
			main.ltC3t[20] = 9;
			main.ltC3t[38] = 0x05;
			int sum = 0;
			// The checksum is the plain sum of bytes 0 to 107, stored low byte first at 108 and
			// 109.
			for (int i = 0; i < 108; i++) sum += main.ltC3t[i];
			main.ltC3t[108] = (byte)sum; main.ltC3t[109] = (byte)(sum >> 8);
			uint w = 0;
			main.myFtdiDevice.Write(main.ltC3t, 110, ref w);
			Assert.Equal(0, Ui.Call(main, "GetLTCommand", 0));
			Assert.Equal(0xA3, main.ltC3s[4]);

			Assert.Equal(0, StatusRead());
			// Status offsets sit six below the frame offsets: frame 20 maps to status 14, and
			// frame 38 to 32.
			Assert.Equal(9, main.ltC3r[14]);
			Assert.Equal(0x05, main.ltC3r[32]);
		}

		[Fact]
		public void StreamedPagesStopBeforeTheNextMultipleOf60()
		{
			Attach("", 600);   // header page holds rows 0 and 1, then 8 rows a page: about 75 pages
			Assert.True(main.EGCommOpen(10));
			Ui.Call(main, "GetLTDataSPr", 1);
			for (int p = 1; p <= 59; p++) {
				Assert.Equal(0, Ui.Call(main, "GetLTCommand", 12));
				Assert.Equal(258u, main.getlt_num);
				// Each page starts with channel 1 scaled by 1000: page 1 holds row 2, giving 2100,
				// and page 2 holds row 10, giving 10100.
				Assert.Equal((2 + 8 * (p - 1)) * 1000 + 100, BitConverter.ToInt32(main.ltC3r, 0));
			}
			uint n = 99;
			main.myFtdiDevice.GetRxBytesAvailable(ref n);
			// After 59 pages nothing is waiting in the receive buffer, so the stream pauses until
			// GetLTDataSPr is called with 60.
			Assert.Equal(0u, n);
			Ui.Call(main, "GetLTDataSPr", 60);
			Assert.Equal(0, Ui.Call(main, "GetLTCommand", 12));
			// Page 60 starts at row 2 + 8 × 59 = 474, which gives 474100.
			Assert.Equal((2 + 8 * 59) * 1000 + 100, BitConverter.ToInt32(main.ltC3r, 0));
		}

		[Fact]
		public void ReplyWithABadChecksumIsRejected()
		{
			Attach("garble 1", 2);
			Assert.True(main.EGCommOpen(10));
			// The garble option makes one reply fail with code 6, and the next status read
			// succeeds again.
			Assert.Equal(6, StatusRead());
			Assert.Equal(0, StatusRead());
		}

		[Fact]
		public void WithoutALoggerTheMenuAsksToConnectIt()
		{
			Environment.SetEnvironmentVariable("LOGGER_STANDIN", null);
			main.Show();
			Ui.AnswerMessage();
			Ui.Click(main, "ltcMeasConSMenuI");
			Assert.Contains("接続してください", string.Join("\n", Ui.Messages()));
		}
	}
}
